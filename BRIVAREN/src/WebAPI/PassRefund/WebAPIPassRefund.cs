namespace BRIVAREN.WebAPI.PassRefund
{
    /// <summary>
    /// 口座区分
    /// </summary>
    public enum eAccountType
    {
        /// <summary>ゆうちょ銀行（普通預金）</summary>
        Ordinary = 1,

        /// <summary>ゆうちょ銀行（当座預金）</summary>
        Checking = 2
    }

    /// <summary>
    /// 定期券種別
    /// </summary>
    public enum ePassType
    {
        /// <summary>鉄道</summary>
        Railway = 1,

        /// <summary>バス</summary>
        Bus = 2
    }

    /// <summary>
    /// 払戻区分
    /// </summary>
    public enum eRefundType
    {
        /// <summary>クレジットカード</summary>
        CreditCard = 1,

        /// <summary>預金口座</summary>
        Account = 2,

        // Other spelling that the app uses.
        Bank = Account
    }
}
