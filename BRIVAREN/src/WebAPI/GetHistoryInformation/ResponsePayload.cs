using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using BRIVAREN.WebAPI.Converters;

namespace BRIVAREN.WebAPI.GetHistoryInformation
{
    #region Request

    /// <summary>
    /// リクエストペイロード
    /// </summary>
    public class RequestPayload
    {
    }

    #endregion

    #region Response

    /// <summary>
    /// 補償情報
    /// </summary>
    public class HistoryInformation
    {
        /// <summary>
        /// 購入日時
        /// </summary>
        [JsonProperty("purchasedDate")]
        [JsonConverter(typeof(DateTimeStringConverter_YYYY_MM_DD_HH_MM_SS))]    // ２バイト指定はC#で対応できないので、直接年月日時分秒を指定する
        public DateTime? PurchasedDate;

        /// <summary>
        /// 乗車駅名
        /// </summary>
        [JsonProperty("departureStationName")]
        public string DepartureStationName;

        /// <summary>
        /// 降車駅名
        /// </summary>
        [JsonProperty("arrivalStationName")]
        public string ArrivalStationNamRRe;
    }

    /// <summary>
    /// レスポンスペイロード
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// 補償情報
        /// </summary>
        [JsonProperty("historyInformation")]
        public List<HistoryInformation> HistoryInformations = new List<HistoryInformation>();
    }

    #endregion
}
