using Newtonsoft.Json;
using BRIVAREN.WebAPI.Converters;
using System.ComponentModel.DataAnnotations;

namespace BRIVAREN.WebAPI.DeletePassReservation
{
    // パス予約取消時のIFペイロードを定義したクラス
    #region リクエストパラメータ
    /// <summary>
    /// リクエストパラメータ
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// パス種別
        /// </summary>
        [JsonProperty("passType")]
        [JsonConverter(typeof(EnumValueStringConverter<ePassType>))]
        public ePassType PassType;
    }
    #endregion

    #region レスポンスパラメータ
    /// <summary>
    /// レスポンスパラメータ
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ResponsePayload()
        { }
    }
    #endregion
}
