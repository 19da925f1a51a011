namespace NorsaRa.Platform
{
    /// <summary>
    /// CAFISのdelegateの挙動モード
    /// </summary>
    public enum CafisDelegateMode
    {
        /// <summary>
        /// 通常モード
        /// </summary>
        Normal,
        /// <summary>
        /// オートチャージモード
        /// </summary>
        AutoCharge
    }

    /// <summary>
    /// CAFISのdelegateに渡す情報
    /// </summary>
    public interface ICafisDelegateConfig
    {
        /// <summary>
        /// CAFISのdelegateの挙動モード
        /// </summary>
        CafisDelegateMode Mode { get; set; }

        /// <summary>
        /// 対象IDm
        /// </summary>
        string Idm { get; set; }

        /// <summary>
        /// 会員番号
        /// </summary>
        ulong UserNumber { get; set; }
    }
}
