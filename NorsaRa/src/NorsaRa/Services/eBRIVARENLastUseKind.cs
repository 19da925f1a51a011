namespace NorsaRa.Services
{
    /// <summary>
    /// PASMO最終使用区分
    /// </summary>
    public enum eBRIVARENLastUseKind
    {
        /// <summary>
        /// 履歴
        /// </summary>
        TicketLog = 0,

        /// <summary>
        /// 近距離通信
        /// </summary>
        SFLog = 1,

        /// <summary>
        /// 未使用
        /// </summary>
        NotUsed = 2
    }
}
