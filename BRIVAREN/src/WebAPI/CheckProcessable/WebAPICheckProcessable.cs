namespace BRIVAREN.WebAPI.CheckProcessable
{
    /// <summary>
    /// 処理区分
    /// </summary>
    public enum eProcessingType
    {
        /// <summary>新規</summary>
        New = 0,

        /// <summary>履歴</summary>
        History = 1,

        /// <summary>払い戻し</summary>
        Refund = 2,

        /// <summary>プレゼント</summary>
        Present = 3,

        /// <summary>乗継き駅入力</summary>
        Exchange = 4
    }

    /// <summary>
    /// 払戻区分
    /// </summary>
    public enum eRefundType
    {
        /// <summary>クレジットカード</summary>
        CreditCard = 0,

        /// <summary>預金口座</summary>
        BankAccount = 1
    }
}
