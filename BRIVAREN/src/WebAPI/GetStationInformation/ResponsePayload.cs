using System.Collections.Generic;
using Newtonsoft.Json;
using BRIVAREN.WebAPI.Converters;

namespace BRIVAREN.WebAPI.GetStationInformation
{
    #region Request

    /// <summary>
    /// リクエストペイロード
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// 払戻し・フリーゾーン拡張対象処理の種別
        /// </summary>
        [JsonProperty("processingType")]
        [JsonConverter(typeof(EnumNameStringConverter<eProcessingType>))]
        public eProcessingType ProcessingType;

        /// <summary>
        /// 駅情報の取得対象
        /// </summary>
        [JsonProperty("stationType")]
        [JsonConverter(typeof(EnumNameStringConverter<eStationType>))]
        public eStationType StationType;

        /// <summary>
        /// 入場駅_前方一致名
        /// </summary>
        [JsonProperty("searchStationName")]
        public string SearchStationName;

        /// <summary>
        /// 入場駅名
        /// </summary>
        [JsonProperty("departureStationName")]
        public string DepartureStationName;

        /// <summary>
        /// プレゼント(予定)の申込券
        /// </summary>
        [JsonProperty("presentNumber")]
        public string PresentNumber;
    }

    #endregion

    #region Response

    /// <summary>
    /// 駅情報
    /// </summary>
    public class StationInfo
    {
        /// <summary>
        /// 駅名
        /// </summary>
        [JsonProperty(PropertyName = "stationName")]
        public string StationName;
    }

    /// <summary>
    /// レスポンスペイロード
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// 駅情報情報
        /// </summary>
        [JsonProperty("stationInformation")]
        public List<StationInfo> StationInformation = new List<StationInfo>();
    }

    #endregion
}
