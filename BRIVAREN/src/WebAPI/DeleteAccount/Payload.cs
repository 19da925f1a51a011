using Newtonsoft.Json;
using BRIVAREN.WebAPI.Converters;
using System;
using System.ComponentModel.DataAnnotations;

namespace BRIVAREN.WebAPI.DeleteAccount
{
    // 以降削除時のIFペイロードを定義したクラス
    #region リクエストパラメータ

    /// <summary>
    /// リクエストパラメータ
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// 表象利用者番号
        /// </summary>
        [JsonProperty("representUserNumber")]
        public UInt64 RepresentUserNumber;

        /// <summary>
        /// 決済方式
        /// </summary>
        [JsonProperty("accountMethod")]
        public string AccountMethod;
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
