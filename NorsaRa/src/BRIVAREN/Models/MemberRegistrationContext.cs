using System;
using Newtonsoft.Json;

namespace BRIVAREN.Models
{
    /// <summary>
    /// 会員登録にて使用するコンテキスト.
    /// </summary>
    public class MemberRegistrationContext
    {
        /// <summary>
        /// The member registration mode. It has one more value, Anonymous, than the credit-card
        /// mode, so its numeric values do not line up with
        /// CreditCardRegistrationContext.eRegistrationMode.
        /// </summary>
        public enum eRegistrationMode
        {
            /// <summary>
            /// Normal comes first, so it is the default when RegistrationMode is never assigned.
            /// </summary>
            Normal,
            /// <summary>
            /// Anonymous has no counterpart in CreditCardRegistrationContext.eRegistrationMode, so
            /// it cannot be mapped to that enum by name.
            /// </summary>
            Anonymous,
            /// <summary>
            /// Railway and Bus are the third and fourth values here, but the second and third in
            /// the credit-card enum.
            /// </summary>
            Railway,
            Bus
        }
 
        /// <summary>
        /// ATOC登録モード.
        /// </summary>
        public eRegistrationMode RegistrationMode { get; set; }

        /// <summary>
        /// PASMO追加登録予定フラグ.
        /// </summary>
        public bool IsBrivarenAdd { get; set; }

        /// <summary>
        /// [都度申込][登録/変更共通] メールアドレス
        /// </summary>
        [JsonProperty(PropertyName = "MailAddress")]
        public string MailAddress { get; set; } = null!;  

        /// <summary>
        /// [都度申込][登録/変更共通] PC用メールアドレス
        /// </summary>
        [JsonProperty(PropertyName = "PcMailAddress")]
        public string PcMailAddress { get; set; } = null!; 

        /// <summary>
        /// [都度申込][登録/変更共通] パスワード1
        /// </summary>
        [JsonProperty(PropertyName = "Password1")]
        public string Password1 { get; set; } = null!; 

        /// <summary>
        /// [都度申込][登録/変更共通] パスワード2
        /// </summary>
        [JsonProperty(PropertyName = "Password2")]
        public string Password2 { get; set; } = null!; 

        /// <summary>
        /// [都度申込][登録/変更共通] PASMOお名前（ひらがな）
        /// </summary>
        [JsonProperty(PropertyName = "BrivarenName")]
        public string BrivarenName { get; set; } = null!; 

        /// <summary>
        /// [都度申込][登録/変更共通] 姓
        /// </summary>
        [JsonProperty(PropertyName = "FamillyName")]
        public string FamillyName { get; set; } = null!; 

        /// <summary>
        /// [都度申込][登録/変更共通] 名
        /// </summary>
        [JsonProperty(PropertyName = "GivenName")]
        public string GivenName { get; set; } = null!; 

        /// <summary>
        /// [都度申込][登録/変更共通] 姓（カナ）
        /// </summary>
        [JsonProperty(PropertyName = "FamillyNameKana")]
        public string FamillyNameKana { get; set; } = null!;

        /// <summary>
        /// [都度申込][登録/変更共通] 名（カナ）
        /// </summary>
        [JsonProperty(PropertyName = "GivenNameKana")]
        public string GivenNameKana { get; set; } = null!;
        
        /// <summary>
        /// [都度申込][登録/変更共通] 生年月日
        /// </summary>
        [JsonProperty(PropertyName = "BirthDay")]
        public DateTime? BirthDay { get; set; }

        /// <summary>
        /// [都度申込][登録/変更共通] 性別
        /// </summary>
        [JsonProperty(PropertyName = "Gender")]
        public string Gender { get; set; } = null!; 

        /// <summary>
        /// [都度申込][登録/変更共通] 郵便番号
        /// </summary>
        [JsonProperty(PropertyName = "PostalCode")]
        public string PostalCode { get; set; } = null!;

        /// <summary>
        /// [都度申込][登録/変更共通] 携帯番号
        /// </summary>
        [JsonProperty(PropertyName = "PhoneNumber")]
        public string PhoneNumber { get; set; } = null!;
        
        /// <summary>
        /// [都度申込][登録/変更共通] 自宅電話番号
        /// </summary>
        [JsonProperty(PropertyName = "HomePhoneNumber")]
        public string HomePhoneNumber { get; set; } = null!;
        
        /// <summary>
        /// [都度申込][登録/変更共通] メールマガジン配信可否
        /// 登録:false, 変更:true
        /// </summary>
        [JsonProperty(PropertyName = "MailDelivery")]
        public bool MailDelivery { get; set; }
        
        /// <summary>
        /// [都度申込][登録/変更共通] 秘密の質問
        /// </summary>
        [JsonProperty(PropertyName = "SecretQuestion")]
        public string SecretQuestion { get; set; } = null!;

        /// <summary>
        /// [都度申込][登録/変更共通] 秘密の質問の答え
        /// </summary>
        [JsonProperty(PropertyName = "SecretQuestionAnswer")]
        public string SecretQuestionAnswer { get; set; } = null!;

        /// <summary>
        /// [登録/変更共通] カード情報赤外線にての登録有無
        /// </summary>
        [JsonProperty(PropertyName = "RegistrationCreditCardRegistration")]
        public bool RegistrationCreditCardRegistration { get; set; }

        /// <summary>
        /// [登録/変更共通]機種変登録の有無
        /// </summary>
        [JsonProperty(PropertyName = "BrivarenMediaChange")]
        public bool BrivarenMediaChange { get; set; }

        /// <summary>
        /// [変更時] 機種変ワンタイムキー
        /// </summary>
        [JsonProperty(PropertyName = "OneTimeKey")]
        public string OneTimeKey { get; set; } = null!;
        
        /// <summary>
        /// MemberRegistrationContextの引数名.
        /// </summary>
        public static String Intent_EXTRA_NAME = "MemberRegistrationContext";
    }
}
