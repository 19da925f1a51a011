namespace BRIVAREN.WebAPI.GetPassInfo
{
    /// <summary>
    /// カード区分業務項目
    /// </summary>
    public enum eCardMode
    {
        /// <summary>クレジットカード</summary>
        credit = 1,

        /// <summary>Apple Pay</summary>
        applePay = 2,

        /// <summary>Google Pay</summary>
        GooglePay = 3,

        /// <summary>クレジットカード(トークン決済)</summary>
        CreditCardToken = 4,

        // Other spellings that the app's screens use.
        Credit = credit, CreditCardASM = credit, CardMode1_クレジット = credit,
        Payment = GooglePay, CardMode3_GooglePay = GooglePay,
        credittkn = CreditCardToken, CardMode4_トークン = CreditCardToken
    }

    /// <summary>
    /// 処理区分
    /// </summary>
    public enum eProcessingType
    {
        /// <summary>新規</summary>
        New = 11,

        /// <summary>履歴</summary>
        History = 13,

        /// <summary>継続</summary>
        Continue = 14,

        /// <summary>継続変更</summary>
        Change = 31,

        /// <summary>払戻処理</summary>
        Refund = 41,

        /// <summary>予約</summary>
        Reserve = 51,
        HistorySearch = History, TicketPurchase = New, TicketSectionChange = Change, TicketPurchaseStudentReservation = Reserve, Reservation = Reserve
    }

    /// <summary>
    /// 区間切り替え判定フラグ
    /// </summary>
    public enum eSectionChangeJuge
    {
        /// <summary>可能</summary>
        enable = 0,

        /// <summary>不可</summary>
        disable = 1,

        /// <summary>学生年度をまたぐ継続購入</summary>
        ChangeContinuousPurchaseAcrossSchoolYear = 2,

        // Other spellings that the app's screens use.
        CannotChange = disable
    }

    /// <summary>
    /// 定期券種別
    /// </summary>
    public enum eTicketDistinguish
    {
        /// <summary>鉄道</summary>
        Railway = 1,

        /// <summary>バス</summary>
        Bus = 2,

        // Other spellings that the app's screens use.
        Rail = Railway, TicketDistinguish1_鉄道 = Railway, TicketDistinguish2_バス = Bus,
        PassNormal = 3,
        PassStudent = 4
    }

    /// <summary>
    /// レスポンス処理区分
    /// </summary>
    public enum eResponseProcessingType
    {
        /// <summary>新規</summary>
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

        /// <summary>払戻処理</summary>
        Refund = 41,

        /// <summary>払戻処理予約</summary>
        Refund_Reservation = 42,

        // Other spellings that the app's screens use.
        ReservePurchase = New_Reservation, ReserveSectionChange = Change_Reservation, ReissueContinue = Reissue_Reservation,
        TicketPurchase = New, TicketSectionChange = Change, TicketPurchaseStudentReservation = 51, RailwayCommuteBusPurchase = Reissue_Reservation
    }
}
