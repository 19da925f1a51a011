using System;
using Newtonsoft.Json;
using BRIVAREN.WebAPI.Converters;

namespace BRIVAREN.WebAPI.RequestPurchaseProcess
{
    #region Request

    /// <summary>
    /// リクエストペイロード
    /// </summary>
    public class RequestPaylod
    {
        /// <summary>
        /// 払戻し・フリーゾーン拡張対象処理の種別
        /// </summary>
        [JsonProperty("processingType")]
        [JsonConverter(typeof(EnumNameStringConverter<eProcessingType>))]
        public eProcessingType ProcessingType;

        /// <summary>
        /// 入場駅駅
        /// </summary>
        [JsonProperty("departureStationName")]
        public string DepartureStationName;

        /// <summary>
        /// 出場駅名
        /// </summary>
        [JsonProperty("arrivalStationName")]
        public string ArrivalStationName;

        /// <summary>
        /// 購入日時
        /// </summary>
        [JsonProperty("purchasedDate")]
        [JsonConverter(typeof(DateTimeStringConverter_YYYY_MM_DD_HH_MM_SS))]
        public DateTime? PurchasedDate;

        /// <summary>
        /// グリーン料金
        /// </summary>
        [JsonProperty("greenFare")]
        public int GreenFare;

        /// <summary>
        /// 決済方式
        /// </summary>
        [JsonProperty("settlementMode")]
        [JsonConverter(typeof(EnumNameStringConverter<eSettlementMode>))]
        public eSettlementMode SettlementMode;

        /// <summary>
        /// 決済トークン
        /// </summary>
        [JsonProperty("settlementToken")]
        [JsonConverter(typeof(ByteArrayStringConverter))]
        public byte[] SettlementToken;
    }

    #endregion

    #region Response

    /// <summary>
    /// レスポンスペイロード
    /// </summary>
    public class ResponsePaylod
    {
    }

    #endregion
}
