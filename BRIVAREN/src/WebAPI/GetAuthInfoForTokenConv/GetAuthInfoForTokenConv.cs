using Newtonsoft.Json;
using BRIVAREN.WebAPI.Converters;

namespace BRIVAREN.WebAPI.GetAuthInfoForTokenConv
{
    public class RequestPayload
    {
        /// <summary>
        /// 券種
        /// </summary>
        [JsonProperty("passType")]
        [JsonConverter(typeof(EnumValueStringConverter<ePassType>))]
        public ePassType PassType;

        /// <summary>
        /// 処理種別
        /// </summary>
        [JsonProperty("processType")]
        [JsonConverter(typeof(EnumValueStringConverter<eProcessingType>))]
        public eProcessingType ProcessType;

        /// <summary>
        /// カード名義者
        /// </summary>
        [JsonProperty("cardholderName")]
        public string CardholderName;

        /// <summary>
        /// 電話番号
        /// </summary>
        [JsonProperty("phoneNumber")]
        public string PhoneNumber;
    }

    /// <summary>
    /// Bus takes 2 implicitly from Railway = 1; inserting a member between them shifts it.
    /// </summary>
    public enum ePassType
    {
        Railway = 1,    // 鉄道
        Bus,            // バス
        Commuter,       // 定期券
        Normal,         // 定期券以外
    }

    /// <summary>
    /// Unnumbered members follow the previous one: New_Reservation is 12, Reissue_Reservation 22,
    /// Change_Reservation 32.
    /// </summary>
    public enum eProcessingType
    {
        /// <summary>
        /// 新規
        /// </summary>
        New = 11,

        /// <summary>
        /// 新規(駅前定期予約)
        /// </summary>
        New_Reservation,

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
        Change=31,

        /// <summary>
        /// 区間変更(駅前定期予約)
        /// </summary>
        Change_Reservation,
        NewReservation = New_Reservation, SectionChangeReservation = Change_Reservation, NewReservation_WithHistory = History, NewReservation_Continue = Continue,
    }
    
    /// <summary>
    /// Token setup data returned by the server; ThreeDSAuthFlag stays a raw string as received.
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// トークン取引識別コード
        /// </summary>
        [JsonProperty("tokenTransId")]
        public string TokenTransId;

        /// <summary>
        /// マーチャント識別ID
        /// </summary>
        [JsonProperty("merchantId")]
        public string MerchantId;

        /// <summary>
        /// トークンキー
        /// </summary>
        [JsonProperty("tokenKey")]
        public string TokenKey;

        /// <summary>
        /// 3D認証利用ありフラグ
        /// </summary>
        [JsonProperty("threeDSAuthFlag")]
        public string ThreeDSAuthFlag;
    }
}
