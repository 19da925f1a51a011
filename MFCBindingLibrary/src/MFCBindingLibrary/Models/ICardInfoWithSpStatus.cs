namespace MFCBindingLibrary.Models
{
    /// <summary>
    /// インタフェース定義 - カード情報(SP情報含む)
    /// <see cref="ICardInfo"/>
    /// 旧仕様で取得できない情報を追加取得できるようにしています
    /// 将来的に新仕様に完全移行する場合は本インタフェースは削除されます
    /// </summary>
    public interface ICardInfoWithSpStatus : ICardInfo
    {
        /// <summary>
        /// SPステータス
        /// &lt;br&gt;0:SP未使用
        /// &lt;br&gt;1:一次SP使用中
        /// &lt;br&gt;3:二次SP使用中
        /// </summary>
        int SpStatus { get; }
    }
}
