namespace BRIVAREN.WebAPI.RequestPurchaseProcess
{
    /// <summary>
    /// 精算手段区分
    /// </summary>
    public enum eSettlementMode
    {
        /// <summary>クレジットカード精算</summary>
        CreditCard = 0,

        /// <summary>Pay-精算</summary>
        Pay = 1
    }

    /// <summary>
    /// 処理区分
    /// </summary>
    public enum eProcessingType
    {
        /// <summary>新規発行</summary>
        New = 0,

        /// <summary>履歴</summary>
        History = 1,
    }
}
