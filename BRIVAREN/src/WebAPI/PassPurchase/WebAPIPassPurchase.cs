namespace BRIVAREN.WebAPI.PassPurchase
{
    /// <summary>
    /// 精算手段区分
    /// </summary>
    public enum eSettlementMode
    {
        /// <summary>クレジットカード精算</summary>
        CreditCard = 1,

        /// <summary>Pay-精算</summary>
        Pay = 2,
        TokenPayment = 3,
        GooglePay = Pay
    }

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
    /// 処理区分
    /// </summary>
    public enum eProcessingType
    {
        /// <summary>新規発行</summary>
        New = 11,

        /// <summary>新規予約</summary>
        New_Reservation = 12,

        /// <summary>履歴</summary>
        History = 13,

        /// <summary>継続</summary>
        Continue = 14,

        /// <summary>再利用</summary>
        Reissue = 21,

        /// <summary>再利用予約</summary>
        Reissue_Reservation = 22,

        /// <summary>継続変更</summary>
        Change = 31,

        /// <summary>継続変更予約</summary>
        Change_Reservation = 32,

        // Other spellings that the app's screens use.
        ProductsPurchase = New, ProductsReservation = New_Reservation, Normal = Continue, CommuterpassReissue = Reissue,
        CommuterpassReissueContinue = Reissue_Reservation, SectionChange = Change, ReserveSectionChange = Change_Reservation,
        券面購入新規 = New_Reservation, 券面購入更新履歴 = History, 券面購入継続 = Continue, 区間変更精算_トークン決済 = Change_Reservation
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
        Bank = Account
    }
}
