namespace NorsaRa.Models
{
    /// <summary>
    /// ポイントチャージの画面間で受け渡すコンテキスト情報
    /// </summary>
    public class PointChargeContext
    {
        /// <summary>
        /// ポイントを交換する事業者
        /// </summary>
        public enum ServiceProviderType
        {
            Odakyu,
            Tobu,
            Keikyu,
            Seibu,
            Metro,
            Keio,
        }

        /// <summary>
        /// カード残高
        /// </summary>
        public int Balance { get; set; }

        /// <summary>
        /// カードID
        /// </summary>
        public string Idi { get; set; }

        public ServiceProviderType ServiceProvider { get; set; }

        /// <summary>
        /// 事業者サイトへ渡す法人トークン
        /// </summary>
        public string Token { get; set; }
    }
}
