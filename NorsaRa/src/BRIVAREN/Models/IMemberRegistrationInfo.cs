using System;

namespace BRIVAREN.Models
{
    /// <summary>
    /// 初期登録情報入力インターフェース
    /// </summary>
    public interface IMemberRegistrationInfo
    {
        /// <summary>
        /// メールアドレス
        /// </summary>
        string MailAddress { get; set; }

        /// <summary>
        /// PC用メールアドレス
        /// </summary>
        string PcMailAddress { get; set; }

        /// <summary>
        /// 任意パスワード
        /// </summary>
        string Password1 { get; set; }

        /// <summary>
        /// 任意パスワード（確認用）
        /// </summary>
        string Password2 { get; set; }

        /// <summary>
        /// PASMO名
        /// </summary>
        string BrivarenName { get; set; }

        /// <summary>
        /// 姓
        /// </summary>
        string FamillyName { get; set; }

        /// <summary>
        /// 名前
        /// </summary>
        string GivenName { get; set; }

        /// <summary>
        /// 姓カナ
        /// </summary>
        string FamillyNameKana { get; set; }

        /// <summary>
        /// 名カナ
        /// </summary>
        string GivenNameKana { get; set; }

        /// <summary>
        /// 生年月日文字列版
        /// </summary>
        string BirthDayString { get; set; }

        /// <summary>
        /// 生年月日
        /// </summary>
        DateTime? BirthDay { get; set; }

        /// <summary>
        /// 性別
        /// </summary>
        string Gender { get; set; }

        /// <summary>
        /// PASMO通知メール
        /// </summary>
        bool MailDelivery { get; set; }

        /// <summary>
        /// 郵便番号
        /// </summary>
        string PostalCode { get; set; }

        /// <summary>
        /// 携帯電話番号
        /// </summary>
        string PhoneNumber { get; set; }

        /// <summary>
        /// 自宅電話番号
        /// </summary>
        string HomePhoneNumber { get; set; }

        /// <summary>
        /// 秘密の質問
        /// </summary>
        string SecretQuestion { get; set; }

        /// <summary>
        /// 秘密の質問の答え
        /// </summary>
        string SecretQuestionAnswer { get; set; }

        /// <summary>
        /// クレジットカード登録
        /// </summary>
        bool RegistrationCreditCard { get; set; }

        /// <summary>
        /// パスモ媒体変更
        /// </summary>
        bool BrivarenMediaChange { get; set; }

        /// <summary>
        /// ワンタイムキー
        /// </summary>
        string OneTimeKey { get; set; }
    }
}
