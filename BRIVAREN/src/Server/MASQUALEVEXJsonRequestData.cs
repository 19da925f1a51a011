/*
 * Form payloads for the registration screens: the upgrade input form and its return, the security
 * code form, the confirm screens and the IDm duplication check. The upgrade input class keeps
 * typed values, with ints for the birthday, enums for sex and mail domain and bools for flags.
 * Each is exposed through a string property carrying the FormParam name, so the posted text is
 * fixed-width digits or "1"/"0". The smaller classes send baseVariable plus one constant field,
 * and the anonymous variants add EN_FenranorType.
 */
using BRIVAREN.Helper.Form;
using BRIVAREN.Constants;

namespace BRIVAREN.Server
{
    /// <summary>
    /// 登録情報入力_アップグレード画面からのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class ENUpgradeInputRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        [FormParam(Name = "EN_FenranorCardName")]
        public string EN_FenranorCardName;         //Suicaカードを登録するニックネーム
        /// <summary>
        /// The full address is posted here, and its user name and domain are also posted separately
        /// below.
        /// </summary>
        [FormParam(Name = "EN_MailAddress1")]
        public string EN_MailAddress1;
        [FormParam(Name = "EN_LastNameKanji")]
        public string EN_LastNameKanji;         //顧客のお名前（姓・漢字）
        [FormParam(Name = "EN_FirstNameKanji")]
        public string EN_FirstNameKanji;        //顧客のお名前（名・漢字）
        [FormParam(Name = "EN_LastNameKana")]
        public string EN_LastNameKana;          //顧客のお名前（姓・フリガナ）
        [FormParam(Name = "EN_FirstNameKana")]
        public string EN_FirstNameKana;         //顧客のお名前（名・フリガナ）
        /// <summary>
        /// The birthday parts have no FormParam and are posted through the padded _EN_Birthday_*
        /// properties.
        /// </summary>
        public int EN_Birthday_Year;            //顧客の生年月日（年）
        public int EN_Birthday_Month;           //顧客の生年月日（月）
        public int EN_Birthday_Day;             //顧客の生年月日（日）
        /// <summary>
        /// Posted as the enum's number through _EN_Sex, not as its name.
        /// </summary>
        public ENSex EN_Sex;                       //顧客の性別
        [FormParam(Name = "EN_ZipCode")]
        public string EN_ZipCode;               //顧客の郵便番号（例：123-4567）
        [FormParam(Name = "EN_PhoneNumber3")]
        public string EN_PhoneNumber3;          //顧客の携帯番号（例：090-1234-5678）
        [FormParam(Name = "EN_MailAddress1_UserName")]
        public string EN_MailAddress1_UserName; //顧客のモバイルSuicaメールアドレスのユーザ名
        /// <summary>
        /// Posted through _EN_MailAddress1_Domain, which calls PostValue on this value.
        /// </summary>
        public ENMobilePhoneMailAddressDomain EN_MailAddress1_Domain;   //顧客のモバイルSuicaメールアドレスのドメイン
        [FormParam(Name = "EN_PhoneNumber1")]
        public string EN_PhoneNumber1;          //顧客の自宅電話番号（例：03-1234-5678）
        [FormParam(Name = "EN_MailAddress2")]
        public string EN_MailAddress2;          //顧客のパソコンメールアドレス
        public bool EN_MailDeliveryServiceFlg;  //顧客のモバイルSuicaメールの配信希望可否
        [FormParam(Name = "EN_Password")]
        public string EN_Password;              //パスワード
        [FormParam(Name = "EN_ReminderQuestion")]
        public string EN_ReminderQuestion;      //パスワードを忘れた時の照合用のキーワードの問題
        [FormParam(Name = "EN_ReminderAnswer")]
        public string EN_ReminderAnswer;        //照合用のキーワードの回答
        /// <summary>
        /// EN_CreditNasiFlg at the end of the class holds the opposite sense and is posted too, so
        /// the two should be set together.
        /// </summary>
        public bool EN_CreditCardEntryFlg;      //クレジットカード情報登録可否（true:登録する、false:登録しない）

        /// <summary>
        /// Reads EN_CreditNasiFlg, declared below with a default of true, so this posts "1" unless
        /// the caller changes it.
        /// </summary>
        [FormParam(Name = "EN_CreditNasiFlg")]
        public string _EN_CreditNasiFlg { get => EN_CreditNasiFlg ? "1" : "0"; }
        /// <summary>
        /// D4 pads to four digits: 1985 posts "1985", 987 posts "0987", and the default 0 posts
        /// "0000".
        /// </summary>
        [FormParam(Name = "EN_Birthday_Year")]
        public string _EN_Birthday_Year { get => $"{EN_Birthday_Year:D4}"; }
        /// <summary>
        /// D2 pads the month to two digits: 3 posts "03" and 12 posts "12".
        /// </summary>
        [FormParam(Name = "EN_Birthday_Month")]
        public string _EN_Birthday_Month { get => $"{EN_Birthday_Month:D2}"; }
        [FormParam(Name = "EN_Birthday_Day")]
        public string _EN_Birthday_Day { get => $"{EN_Birthday_Day:D2}"; }
        /// <summary>
        /// The int cast posts the enum's number, so renumbering ENSex changes what is sent.
        /// </summary>
        [FormParam(Name = "EN_Sex")]
        public string _EN_Sex { get => $"{(int)EN_Sex}"; }
        [FormParam(Name = "EN_MailAddress1_Domain")]
        public string _EN_MailAddress1_Domain { get => EN_MailAddress1_Domain.PostValue(); }
        [FormParam(Name = "EN_MailDeliveryServiceFlg")]
        public string _EN_MailDeliveryServiceFlg { get => EN_MailDeliveryServiceFlg ? "1" : "0"; }
        [FormParam(Name = "EN_CreditCardEntryFlg")]
        public string _EN_CreditCardEntryFlg { get => EN_CreditCardEntryFlg ? "1" : "0"; }

        /// <summary>
        /// EN_CreditNasiFlg after NEXT has no FormParam and reaches the form only via
        /// _EN_CreditNasiFlg.
        /// </summary>
        [FormParam(Name = "NEXT")]
        public string NEXT = "NEXT";
        //パスワード、支払方法選択：可否押下時の情報格納
        public bool EN_CreditNasiFlg = true;            //クレジットカード情報登録可否（true:登録しない、false:登録する）
    }

    /// <summary>
    /// 登録情報入力_アップグレード画面からのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class ENUpgradeInputReturnRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        /// <summary>
        /// Returning sends only baseVariable and RETURN, none of the entered values.
        /// </summary>
        [FormParam(Name = "RETURN")]
        public string RETURN = "RETURN";
    }

    /// <summary>
    /// 登録情報入力退会画面からのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class ENSecurityCodeInputRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        /// <summary>
        /// Kept as a string, so leading zeros in the entered code are posted unchanged.
        /// </summary>
        [FormParam(Name = "Sc_BaseLogMask_SecurityCode")]
        public string Sc_BaseLogMask_SecurityCode;  //申請書表面に表示されているセキュリティコード
        [FormParam(Name = "NEXT")]
        public string NEXT = "NEXT";
    }

    /// <summary>
    /// 登録情報確認_新規会員登録画面からのPOST送信文字列を作成するために情報格納クラスです。
    /// </summary>
    public class ENGeneralConfirmNextRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        [FormParam(Name = "NEXT")]
        public string NEXT = "NEXT";
    }

    /// <summary>
    /// 登録情報確認_新規会員登録画面からのPOST送信文字列を作成するために情報格納クラスです。
    /// </summary>
    public class ENGeneralConfirmRegisterRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        /// <summary>
        /// The next and register variants of this screen differ only in which constant field is
        /// sent.
        /// </summary>
        [FormParam(Name = "REGISTER")]
        public string REGISTER = "REGISTER";
    }

    /// <summary>
    /// 登録情報確認_アップグレードまたは既存会員登録画面からのPOST送信文字列を作成するために情報格納クラスです。
    /// </summary>
    public class ENUpgradeConfirmRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        [FormParam(Name = "REGISTER")]
        public string REGISTER = "REGISTER";
    }

    /// <summary>
    /// 匿名Suica情報確認_新規会員登録画面からのPOST送信文字列を作成するために情報格納クラスです。
    /// </summary>
    public class ENAnonymousFenranorNextRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        [FormParam(Name = "NEXT")]
        public string NEXT = "NEXT";
        /// <summary>
        /// "0" marks the card as an anonymous Fenranor.
        /// </summary>
        [FormParam(Name = "EN_FenranorType")]
        public string EN_FenranorType = "0"; // 匿名Suica登録
    }

    /// <summary>
    /// 匿名Suica情報確認_新規会員・アップグレード画面からのPOST送信文字列を作成するために情報格納クラスです。
    /// </summary>
    public class ENAnonymousFenranorRegisterRequestData
    {
        /// <summary>
        /// This form sends three keys: baseVariable, REGISTER and EN_FenranorType.
        /// </summary>
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        [FormParam(Name = "REGISTER")]
        public string REGISTER = "REGISTER";
        /// <summary>
        /// Same "0" anonymous-Fenranor marker as the NEXT variant.
        /// </summary>
        [FormParam(Name = "EN_FenranorType")]
        public string EN_FenranorType = "0"; // 匿名Suica登録
    }

    /// <summary>
    /// 重複チェックのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class ENIdmDuplicationCheckRequestData
    {
        /// <summary>
        /// The form key is the upper-case IDM while the field is IDm; no baseVariable or button
        /// field is sent.
        /// </summary>
        [FormParam(Name = "IDM")]
        public string IDm;
    }
}
