namespace NorsaRa.Services
{
    /// <summary>
    /// 定期券予約購入・予約区間変更判定種別
    /// </summary>
    public enum eReservationType
    {
        /// <summary>
        /// なし
        /// </summary>
        None,

        /// <summary>
        /// 定期券予約購入
        /// </summary>
        ReservePurchase,

        /// <summary>
        /// 定期券予約区間変更
        /// </summary>
        ReserveSectionChange,

        /// <summary>
        /// 定期券再発行
        /// </summary>
        Reissue,

        /// <summary>
        /// 再発行→再発行継続
        /// </summary>
        ReissueContinue
    }
}
