/*
 * Defines the JSON request and response bodies of a registration-information check, which Json.NET
 * reads and writes through the JsonProperty keys. The request carries a type and a param, a device
 * flag converted by EnumValueStringConverter, the encrypted UUID and a card list. That list starts
 * empty, so it serializes as [] even when no card is added. On the response, members marked
 * DefaultValueHandling.Populate take their DefaultValue when the key is missing: MaxCardNumber and
 * NowCardNumber become 0 and NotAvailableFlg becomes available, while UserInfoRegisterFlg, which
 * has no default, stays null. Both payload classes keep a public parameterless constructor, which
 * the class, new() constraint of WebAPIRequest and WebAPIResponse requires.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using BRIVAREN.WebAPI.Converters;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BRIVAREN.WebAPI.BRIVARENRegistInfoCheck
{
    /// <summary>リクエスト用 Payload クラス</summary>
    public class RequestPayload
    {
        /// <summary>適応種別</summary>
        [JsonProperty("type")]
        public string Type;

        /// <summary>適応種別毎のパラメータ</summary>
        [JsonProperty("param")]
        public string Param;

        /// <summary>Faver端末利用情報</summary>
        [JsonProperty("faverDeviceFlg")]
        [JsonConverter(typeof(EnumValueStringConverter<eFaverDeviceFlags>))]
        public eFaverDeviceFlags FaverDeviceFlg;

        /// <summary>カード一覧</summary>
        [JsonProperty("cardList")]
        public List<CardInfo> CardList = new List<CardInfo>();

        /// <summary>暗号化した端末UUID</summary>
        [JsonProperty("encryptUUID")]
        public string EncryptUUID;
    }

    /// <summary>カード一覧</summary>
    public class CardInfo
    {
        /// <summary>Idm</summary>
        [JsonProperty("idm")]
        public string IDm;

        /// <summary>Cid</summary>
        [JsonProperty("cid")]
        public string Cid;

        /// <summary>履歴情報</summary>
        [JsonProperty("historyData")]
        public string HistoryData;
    }

    /// <summary>レスポンス用 Payload クラス</summary>
    public class ResponsePayload
    {
        /// <summary>初期表示画面</summary>
        [JsonProperty("initialScreen")]
        public string InitialScreen;

        /// <summary>更新「×」ボタンの遷移画面</summary>
        [JsonProperty("screenWhenUpdateCancelled")]
        public string ScreenWhenUpdateCancelled;

        /// <summary>オフライン利用可否フラグ</summary>
        [JsonProperty("notAvailableFlg", DefaultValueHandling=DefaultValueHandling.Populate)]
        [DefaultValue(eNotAvailableFlg.available)]
        [JsonConverter(typeof(EnumValueStringConverter<eNotAvailableFlg>))]
        public eNotAvailableFlg? NotAvailableFlg;

        /// <summary>アプリアップデート判定コード</summary>
        [JsonProperty("appUpDecisionCode", DefaultValueHandling=DefaultValueHandling.Populate)]
        [DefaultValue(eAppUpDecisionCode.available)]
        [JsonConverter(typeof(EnumValueStringConverter<eAppUpDecisionCode>))]
        public eAppUpDecisionCode? AppUpDecisionCode;

        /// <summary>アプリアップデートURL</summary>
        [JsonProperty("appUpURL")]
        public string AppUpURL;

        /// <summary>ユーザー情報登録有無フラグ</summary>
        [JsonProperty("userInfoRegisterFlg")]
        [JsonConverter(typeof(EnumValueStringConverter<eUserInfoRegisterFlg>))]
        public eUserInfoRegisterFlg? UserInfoRegisterFlg;

        /// <summary>アプリケーション起動URL</summary>
        [JsonProperty("applicationStartUrl")]
        public string ApplicationStartUrl;

        /// <summary>初期選択ポケットSuica番号</summary>
        [JsonProperty("defaultIDm")]
        public string DefaultIDm;

        /// <summary>無記名ポケットSuica登録有無フラグ</summary>
        [JsonProperty("anonymousCardFlg", DefaultValueHandling=DefaultValueHandling.Populate)]
        [DefaultValue(eAnonymousFenranorFlg.anonymous)]
        [JsonConverter(typeof(EnumValueStringConverter<eAnonymousFenranorFlg>))]
        public eAnonymousFenranorFlg? AnonymousCardFlg;

        /// <summary>代表ユーザー番号</summary>
        [JsonProperty("representUserNumber")]
        public string RepresentUserNumber;

        /// <summary>与信完了フラグ</summary>
        [JsonProperty("creditHaveFlg")]
        public string _CreditHaveFlg;
        /// <summary>
        /// True only when the raw creditHaveFlg text equals "1"; null, "", "0", "01" and " 1" all
        /// give false. The raw field has no DefaultValue, so a missing key leaves it null and this
        /// property reads false. Because the property is JsonIgnore, only the raw string field is
        /// read from and written to JSON.
        /// </summary>
        [JsonIgnore]
        public bool CreditHaveFlg => string.Compare(_CreditHaveFlg, "1") == 0;

        /// <summary>最大カード登録枚数</summary>
        [JsonProperty("maxCardNumber", DefaultValueHandling=DefaultValueHandling.Populate)]
        [DefaultValue(0)]
        [JsonConverter(typeof(IntStringConverter))]
        public int MaxCardNumber;

        /// <summary>現在カード枚数</summary>
        [JsonProperty("nowCardNumber", DefaultValueHandling=DefaultValueHandling.Populate)]
        [DefaultValue(0)]
        [JsonConverter(typeof(IntStringConverter))]
        public int NowCardNumber;
    }
}
