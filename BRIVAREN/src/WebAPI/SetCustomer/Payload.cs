using Newtonsoft.Json;
using BRIVAREN.WebAPI.Converters;
using System;
using System.ComponentModel.DataAnnotations;

namespace BRIVAREN.WebAPI.SetCustomer
{
    // 以下カード会員情報取得時のIFペイロードを定義したクラス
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
    }
    #endregion

    #region レスポンスパラメータ
    /// <summary>
    /// レスポンスパラメータ
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// コネクトのアクセストークン
        /// </summary>
        [JsonProperty("cAccessToken")]
        public string CAccessToken;
    }
    #endregion
}
