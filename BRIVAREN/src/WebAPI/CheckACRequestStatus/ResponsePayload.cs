using System.Collections.Generic;
using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.CheckACRequestStatus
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
    /// レスポンスペイロード
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// 登録状況
        /// </summary>
        [JsonProperty("requestStatus")]
        public string RequestStatus;

        /// <summary>
        /// オートチャージ情報
        /// </summary>
        [JsonProperty("autoChargeInfo")]
        public List<AutoChargeInfo> AutoChargeInfos;

        /// <summary>
        /// 制御情報
        /// </summary>
        [JsonProperty("controlInfo")]
        public List<ControlInfo> ControlInfos;
    }

    /// <summary>
    /// オートチャージ情報
    /// </summary>
    public class AutoChargeInfo
    {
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

        /// <summary>
        /// 有効期限(年月:YYYYMM)
        /// </summary>
        [JsonProperty("goodThru")]
        public string GoodThru;
    }

    /// <summary>
    /// 制御情報
    /// </summary>
    public class ControlInfo
    {
        /// <summary>
        /// オートチャージ実行金額の制約判断金額From
        /// </summary>
        [JsonProperty("execJudgeAmountFrom")]
        public int ExecJudgeAmountFrom;

        /// <summary>
        /// オートチャージ実行金額の制約判断金額To
        /// </summary>
        [JsonProperty("execJudgeAmountTo")]
        public int ExecJudgeAmountTo;

        /// <summary>
        /// オートチャージ金額の制約判断金額From
        /// </summary>
        [JsonProperty("autoChargeAmountFrom")]
        public int AutoChargeAmountFrom;

        /// <summary>
        /// オートチャージ金額の制約判断金額To
        /// </summary>
        [JsonProperty("autoChargeAmountTo")]
        public int AutoChargeAmountTo;

        /// <summary>
        /// 金額制御単位
        /// </summary>
        [JsonProperty("unit")]
        public int Unit;

        /// <summary>
        /// 加盟店フARE利用上限額
        /// </summary>
        [JsonProperty("storesFareMax")]
        public int StoresFareMax;
    }

    #endregion
}
