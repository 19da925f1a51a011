using Newtonsoft.Json;
using BRIVAREN.WebAPI.Converters;

namespace BRIVAREN.WebAPI.ThreeDSAuthenticationPaymentCheck
{
    /// <summary>
    /// ProcessType is not serialized directly; _ProcessType writes it under "processType".
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// 購入種別
        /// </summary>
        [JsonProperty("purchaseType")]
        [JsonConverter(typeof(EnumValueStringConverter<ePurchaseType>))]
        public ePurchaseType PurchaseType;

        /// <summary>
        /// 処理種別
        /// </summary>
        [JsonIgnore]
        public eProcessType ProcessType;

        /// <summary>
        /// 指定金額
        /// </summary>
        [JsonProperty("chargedAmount")]
        [JsonConverter(typeof(IntStringConverter))]
        public int? ChargedAmount;

        /// <summary>
        /// 会計方式
        /// </summary>
        [JsonProperty("accountMethod")]
        public string AccountMethod;

        /// <summary>
        /// SFCharge is sent as the two-digit "01", while every other value is its plain number, for
        /// example New becomes "11" and Change_Reservation "32".
        /// </summary>
        [JsonProperty("processType")]
        public string _ProcessType => ProcessType == eProcessType.SFCharge
                                             ? "01"
                                             : Convert.ToInt32(ProcessType).ToString();
    }

    /// <summary>
    /// Numbers differ from eProcessType: SFCharge is 0 here but 1 there, so the two enums can't be
    /// cast into each other.
    /// </summary>
    public enum ePurchaseType
    {
        /// <summary>
        /// SFサービスチャージ
        /// </summary>
        SFCharge = 0,

        /// <summary>
        /// 鉄道
        /// </summary>
        Railway = 1,

        /// <summary>
        /// バス
        /// </summary>
        Bus = 2,

        // Other spellings that the app's screens use.
        Recharge = SFCharge, Express = Railway, RailwayPass = Railway, _10001 = Railway, BusPass = Bus, _10002 = Bus
    }

    /// <summary>
    /// Mirrors the GetAuthInfoForTokenConv codes plus SFCharge = 1; New_Reservation is 12
    /// implicitly.
    /// </summary>
    public enum eProcessType
    {
        /// <summary>
        /// SF切符購入
        /// </summary>
        SFCharge = 1,

        /// <summary>
        /// 新規
        /// </summary>
        New = 11,

        /// <summary>
        /// 新規(駅前定期予約)
        /// </summary>
        New_Reservation ,

        /// <summary>
        /// 履歴購入
        /// </summary>
        History = 13,

        /// <summary>
        /// 継続購入
        /// </summary>
        Continue = 14,

        /// <summary>
        /// 紛失再発行
        /// </summary>
        Reissue = 21,

        /// <summary>
        /// 紛失再発行(駅前定期予約)
        /// </summary>
        Reissue_Reservation,

        /// <summary>
        /// 区間変更
        /// </summary>
        Change = 31,

        /// <summary>
        /// 区間変更(駅前定期予約)
        /// </summary>
        Change_Reservation,

        // Other spellings that the app's screens use.
        CreditCardPayment = SFCharge, _11 = New, _12 = New_Reservation, HistoryInput = History, ContinueInput = Continue,
        SectionChange = Change, ReserveSectionChange = Change_Reservation
    }

    /// <summary>
    /// ThreeDSAuthFlag is nullable, so a reply without it still deserializes.
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// 取引ID
        /// </summary>
        [JsonProperty("transId")]
        public string TransId;

        /// <summary>
        /// 3D認証利用ありフラグ
        /// </summary>
        [JsonProperty("threeDSAuthFlag")] 
        public string? ThreeDSAuthFlag;
    }
}
