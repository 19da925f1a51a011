namespace BRIVAREN.WebAPI.GetRefundInformation
{
    /// <summary>
    /// 払戻区分
    /// </summary>
    public enum eRefundType
    {
        /// <summary>クレジットカード</summary>
        CreditCard = 0,

        /// <summary>預金口座</summary>
        BankAccount = 1,

    }

    /// <summary>
    /// グリーン券区分
    /// </summary>
    public enum eGreenFareType
    {
         /// <summary>平日</summary>
        weekday = 0,

        /// <summary>休日</summary>
        holiday = 1,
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
    
    /// <summary>
    /// 払戻区分名称
    /// </summary>
    public enum eRefundTypeName
    {
        /// <summary>
        /// These values are 0 to 2, while eRefundType in this namespace has only 0 and 1, so the
        /// two enums cannot be cast into each other.
        /// </summary>
        creditCard = 0, // クレジットカード
        /// <summary>
        /// Apple Pay sits at 1 here, where eRefundType uses 1 for bank account.
        /// </summary>
        applePay = 1, // Apple Pay
        bankAccount = 2, // 預金口座
    }
}
