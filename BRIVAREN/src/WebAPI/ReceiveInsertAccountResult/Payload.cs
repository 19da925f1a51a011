using Newtonsoft.Json;
using BRIVAREN.WebAPI.Converters;
using System;
using System.ComponentModel.DataAnnotations;

namespace BRIVAREN.WebAPI.ReceiveInsertAccountResult
{
    // 以降カード情報登録結果受付時のIFペイロードを定義したクラス
    #region リクエストパラメータ

    /// <summary>
    /// リクエストパラメータ
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// ステータスコード
        /// </summary>
        [JsonProperty("statusCode")]
        public string StatusCode;

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        [JsonProperty("errorMessage")]
        public string ErrorMessage;

        /// <summary>
        /// 開発者向けメッセージ
        /// </summary>
        [JsonProperty("developmentMessage")]
        public string DevelopmentMessage;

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

        /// <summary>
        /// カード番号下4桁
        /// </summary>
        [JsonProperty("cardNumberLower4")]
        public string CardNumberLower4;

        /// <summary>
        /// カード期限
        /// </summary>
        [JsonProperty("cardPeriod")]
        public string CardPeriod;

        /// <summary>
        /// カード名義人
        /// </summary>
        [JsonProperty("cardName")]
        public string CardName;

        /// <summary>
        /// クレジットカード継続紐づけ入力フラグ
        /// </summary>
        [JsonIgnore]
        public bool JoinCreditCardEntryFlg;
        /// <summary>
        /// クレジットカード継続紐づけ入力フラグ（リクエスト電文用、数値型に変換）
        /// </summary>
        [JsonProperty("joinCreditCardEntryFlg")]
        public int _JoinCreditCardEntryFlg => JoinCreditCardEntryFlg ? 1 : 0;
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
