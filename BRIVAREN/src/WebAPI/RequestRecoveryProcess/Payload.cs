using Newtonsoft.Json;
using BRIVAREN.WebAPI.Converters;
using System;
using System.ComponentModel.DataAnnotations;

namespace BRIVAREN.WebAPI.RequestRecoveryProcess
{
    // カード会員情報回復要求時のIFペイロードを定義したクラス
    #region リクエストパラメータ
    /// <summary>
    /// リクエストパラメータ
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// 処理事業者ID
        /// </summary>
        [JsonProperty("businessId")]
        public string BusinessId;
    }
    #endregion

    #region レスポンスパラメータ
    /// <summary>
    /// レスポンスパラメータ
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// 復旧処理種別( 1：会員停止状態復旧、2：お知らせ表示再表示、3：カード停止状態復旧、4：チャージ完了通知再送)
        /// </summary>
        [JsonProperty("recoveryProcessingType")]
        [JsonConverter(typeof(EnumNameStringConverter<eRecoveryProcessingType>))]
        public eRecoveryProcessingType? RecoveryProcessingType;

        /// <summary>
        /// 処理要求値情報
        /// </summary>
        [JsonProperty("valueType")]
        public string ValueType;

        /// <summary>
        /// 処理要求事業者ID
        /// </summary>
        [JsonProperty("operationBusinessId")]
        public string OperationBusinessId;

        /// <summary>
        /// 処理要求処理ID
        /// </summary>
        [JsonProperty("processInfoId")]
        public string ProcessInfoId;

        /// <summary>
        /// 処理要求連携情報
        /// </summary>
        [JsonProperty("linkageData")]
        public string LinkageData;
    }
    #endregion
}
