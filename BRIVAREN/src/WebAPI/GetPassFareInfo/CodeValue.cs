namespace BRIVAREN.WebAPI.GetPassFareInfo
{
    /// <summary>
    /// 処理区分
    /// </summary>
    public enum eProcessingType
    {
        /// <summary>
        /// 新規予約
        /// </summary>
        New_Reservation = 12,

        /// <summary>
        /// 履歴
        /// </summary>
        History = 13,

        /// <summary>
        /// 継続
        /// </summary>
        Continue = 14,

        /// <summary>
        /// 継続変更予約
        /// </summary>
        Change_Reservation = 32,

        // Other spellings that the app's screens use.
        ContinuePassPurchase = Continue, ReservePurchase = New_Reservation, ReserveRePurchase = Change_Reservation, ReserveSectionChange = Change_Reservation
    }

    /// <summary>
    /// 有効期限
    /// </summary>
    public enum eTermType
    {
        /// <summary>
        /// 1カ月券
        /// </summary>
        OneMonth = 1,
        /// <summary>
        /// 3カ月券
        /// </summary>
        ThreeMonths = 3,
        /// <summary>
        /// 6カ月券
        /// </summary>
        SixMonths = 6,
        /// <summary>
        /// 12カ月券
        /// </summary>
        TwelveMonths = 12,
        /// <summary>
        /// 1年券
        /// </summary>
        Year = 20,
        /// <summary>
        /// 1か月目定期
        /// </summary>
        TheFirstTerm = 21,
        /// <summary>
        /// 2か月目定期
        /// </summary>
        TheSecondTerm = 22,
        /// <summary>
        /// 3か月目定期
        /// </summary>
        TheThirdTerm = 23,
        /// <summary>
        /// 1か月目定期
        /// </summary>
        TheFirstHalfYear = 24,
        /// <summary>
        /// 2か月目定期
        /// </summary>
        TheSecondHalfYear = 25,
        /// <summary>
        /// 金額指定
        /// </summary>
        FixedAmount = 31
    }

    /// <summary>
    /// 定期券種別
    /// </summary>
    public enum eTicketDistinguish
    {
        /// <summary>鉄道</summary>
        Railway = 1,

        /// <summary>バス</summary>
        Bus = 2
    }


}
