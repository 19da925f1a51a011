/*
 * Defines the progress check message. The request carries a button ID and an enable bit that are
 * kept out of JSON and sent as strings instead: the enum member name and "1" or "0". The response
 * reads businessId and derives from it whether processing has finished.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace BRIVAREN.WebAPI.CheckGenerallyProgress
{
    #region リクエストパラメータ
    /// <summary>
    /// リクエストパラメータ
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// ボタンID
        /// </summary>
        [JsonIgnoreAttribute]
        public eButtonId ButtonId;

        /// <summary>
        /// 有効ビット
        /// </summary>
        [JsonIgnoreAttribute]
        public bool EnableBit;

        /// <summary>
        /// ボタンID（リクエスト電文用、列挙型から変換）
        /// </summary>
        [JsonProperty("buttonId")]
        public string _ButtonId => Enum.GetName(typeof(eButtonId), ButtonId);

        /// <summary>
        /// 有効ビット（リクエスト電文用、論理値型から変換）
        /// </summary>
        [JsonProperty("enableBit")]
        public string _EnableBit => EnableBit ? "1" : "0";
    }
    #endregion

    #region レスポンスパラメータ
    public class ResponsePayload
    {
        /// <summary>
        /// 処理事業者ID
        /// </summary>
        [JsonProperty(PropertyName = "businessId")]
        [System.ComponentModel.DefaultValue("0")]
        public string BusinessId;

        /// <summary>
        /// 当該処理の処理完了済み状態
        /// </summary>
        [JsonIgnore]
        public bool IsFinished
        {
            get
            {
                // True only when BusinessId is exactly "0"; any other value, such as "1", gives
                // false.
                if (!string.IsNullOrEmpty(BusinessId))
                {
                    return BusinessId.Equals("0");
                }
                // Reached when BusinessId is null or empty, so a response without businessId
                // counts as unfinished.
                return false;
            }
        }
    }
    #endregion
}
