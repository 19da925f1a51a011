namespace BRIVAREN.WebAPI.RequestRefundProcess
{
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

    /// <summary>
    /// 口座区分
    /// </summary>
    public enum eAccountType
    {
        /// <summary>ゆうちょ銀行（普通預金）</summary>
        ordinary = 1,

        /// <summary>ゆうちょ銀行（当座預金）</summary>
        checking = 2
    }
}
