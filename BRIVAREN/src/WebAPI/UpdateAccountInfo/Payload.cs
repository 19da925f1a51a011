using System;
using System.Collections.Generic;
using Newtonsoft.Json;

/// <summary>
/// 入出力パラメータ定義（決済情報/アカウント情報更新）
/// </summary>
namespace BRIVAREN.WebAPI.UpdateAccountInfo
{
    /// <summary>
    /// リクエストパラメータ（決済情報/アカウント情報更新）
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// 表象利用者番号
        /// </summary>
        [JsonProperty("representUserNumber")]
        public UInt64 RepresentUserNumber;

        /// <summary>
        /// アカウント情報
        /// </summary>
        [JsonProperty("accountInfo")]
        public List<RequestAccountInfo> AccountInfos = new List<RequestAccountInfo>();
    }

    /// <summary>
    /// アカウント情報(リクエスト)
    /// </summary>
    public class RequestAccountInfo
    {
        /// <summary>
        /// 決済方式
        /// </summary>
        [JsonProperty("accountMethod")]
        public string AccountMethod;

        /// <summary>
        /// 期限日
        /// </summary>
        [JsonProperty("expiryDate")]
        public string ExpiryDate;

        [JsonProperty("cardNumberLower4")]
        public string CardNumberLower4;
    }

    /// <summary>
    /// レスポンスパラメータ（決済情報/アカウント情報更新）
    /// </summary>
    public class ResponsePayload
    {
        /// <summary>
        /// アカウント情報
        /// </summary>
        [JsonProperty("accountInfo")]
        public List<ResponseAccountInfo> AccountInfos = new List<ResponseAccountInfo>();
    }

    /// <summary>
    /// アカウント情報(レスポンス)
    /// </summary>
    public class ResponseAccountInfo
    {
        /// <summary>
        /// 決済方式
        /// </summary>
        [JsonProperty("accountMethod")]
        public string AccountMethod;

        /// <summary>
        /// 引落カード会社名
        /// </summary>
        [JsonProperty("cardName")]
        public string CardName;

        /// <summary>
        /// カード名義人
        /// </summary>
        [JsonProperty("cardHolderName")]
        public string CardHolderName;
    }
}
