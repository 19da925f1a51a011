using Newtonsoft.Json;
using BRIVAREN.WebAPI.Converters;

namespace BRIVAREN.WebAPI.CheckACDownLoadResult
{
    #region Request

    /// <summary>
    /// リクエストペイロード
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// 処理区分
        /// </summary>
        [JsonProperty("processCode")]
        [JsonConverter(typeof(EnumValueStringConverter<eProcessCodeType>))]
        public eProcessCodeType ProcessCode;
    }

    #endregion

    #region Response

    /// <summary>
    /// レスポンスペイロード
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// 1日の累積チャージ額上限金額の結果
        /// </summary>
        [JsonProperty("totalOfDayResult")]
        [JsonConverter(typeof(EnumValueStringConverter<eChargeResultType>))]
        public eChargeResultType? TotalOfDayResult;

        /// <summary>
        /// 1カ月の累積チャージ額上限金額の結果
        /// </summary>
        [JsonProperty("totalOfMonthResult")]
        [JsonConverter(typeof(EnumValueStringConverter<eChargeResultType>))]
        public eChargeResultType? TotalOfMonthResult;

        /// <summary>
        /// PASMO全国相互利用可能期限
        /// </summary>
        [JsonProperty("goodThru")]
        public string GoodThru;

        /// <summary>
        /// オートチャージ金額
        /// </summary>
        [JsonProperty("autoChargeAmount")]
        public int AutoChargeAmount;

        /// <summary>
        /// オートチャージ実行金額
        /// </summary>
        [JsonProperty("autoChargeExecutionAmount")]
        public int AutoChargeExecutionAmount;
    }

    #endregion
}
