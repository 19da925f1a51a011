namespace BRIVAREN.Models.BRIVAREN
{
    /// <summary>
    /// 共通記名式定期券情報
    /// </summary>
    public interface IPASMOPass
    {
        /// <summary>
        /// IDm
        /// </summary>
        string IDm { get; }

        /// <summary>
        /// CID項目
        /// </summary>
        string Cid { get; }

        /// <summary>
        /// 定期券ポジション
        /// </summary>
        int CardPosition { get; }

        /// <summary>
        /// カード状態
        /// </summary>
        int CardStatus { get; }

        /// <summary>
        /// 再発行可否
        /// </summary>
        bool ReissuePossibility { get; }

        /// <summary>
        /// 定期サービスID
        /// </summary>
        string ServiceId { get; }

        /// <summary>
        /// 定期カードタスク
        /// </summary>
        int Task { get; }

        /// <summary>
        /// Wallet用アプリID
        /// </summary>
        string WalletAppId { get; }
    }
}
