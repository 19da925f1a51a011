/*
 * Converts screen data from TargetDataContents into typed holders for the registration screens,
 * and declares holders that pair a next-screen ID with preset contents. Most string fields fall
 * back to empty text when a key is missing. The upgrade input screen parses its mode and sex
 * through TextUtil.EnumOrDefault with explicit fallbacks and reads its credit flag by comparing
 * with "1". The confirm screen passes its birthday text to TextUtil.FromYYYYMMDD and its mail flag
 * to TextUtil.IntegerOrDefault.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Linq;
using BRIVAREN.Helper.Text;
using BRIVAREN.Response;
using BRIVAREN.Constants;

namespace BRIVAREN.Server
{
    #region －－－－－－－－－－－－－－－－－－－－－－－－ 画面遷移応答情報

    /// <summary>
    /// 登録情報入力_アップグレード画面からのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class ENInputErrorResponseData
    {
        public string EN_ErrorInputNumber;          //エラー項目番号
        public string EN_ReplacedLastNameKanji;     //全角ザを半角アルファベットに置き換えした顧客のお名前（姓・漢字）
        public string EN_ReplacedFirstNameKanji;    //全角ザを半角アルファベットに置き換えした顧客のお名前（名・漢字）
        public string EN_ReplacedReminderAnswer;    //全角ザを半角アルファベットに置き換えした照合用のキーワードの回答
        public string EN_ReplacedFenranorCardName;     //Suicaカードを登録するニックネーム(設定画面表示時の、入力値全角ザ置き換え情報)

        /// <summary>
        /// Only EN_ErrorInputNumber falls back to an empty string. The four replaced-text fields
        /// have no ?? and stay null when their key is absent, so null there means no value was
        /// sent.
        /// </summary>
        public static ENInputErrorResponseData FromTargetDataContents(TargetDataContents contents)
        {
            return new ENInputErrorResponseData()
            {
                EN_ErrorInputNumber = contents["EN_ErrorInputNumber"]?.Text ?? "",
                EN_ReplacedLastNameKanji = contents["EN_ReplacedLastNameKanji"]?.Text,
                EN_ReplacedFirstNameKanji = contents["EN_ReplacedFirstNameKanji"]?.Text,
                EN_ReplacedReminderAnswer = contents["EN_ReplacedReminderAnswer"]?.Text,
                EN_ReplacedFenranorCardName = contents["EN_ReplacedFenranorCardName"]?.Text
            };
        }
    }

    /// <summary>
    /// セキュリティコード入力かを判別するクラスです。
    /// </summary>
    public class ENSecurityCodeInputOnDisplayResponseData
    {
        public string CM_ScreenID;      // 現在遷移している画面情報
        /// <summary>
        /// Reads just CM_ScreenID, empty when missing, for a caller to compare against the expected
        /// screen.
        /// </summary>
        public static ENSecurityCodeInputOnDisplayResponseData FromTargetDataContents(TargetDataContents contents)
        {
            return new ENSecurityCodeInputOnDisplayResponseData()
            {
                CM_ScreenID = contents["CM_ScreenID"]?.Text ?? "",
            };
        }
    }

    /// <summary>
    /// 登録情報入力_アップグレード画面の情報格納クラスです。
    /// </summary>
    public class ENUpgradeInputOnDisplayResponseData
    {
        /// <summary>
        /// アップグレード時の入力モードです。
        /// </summary>
        public enum InputMode
        {
            all,            //全項目入力可 = 0
            part,           //一部項目入力可 = 1
            partWithNameKana,//一部項目入力可（フリガナ含む項目） = 2
            /// <summary>
            /// The aliases share values with the first three members (DEFAULT == all == 0, NEWMEDIA
            /// == part == 1, CHARGE == partWithNameKana == 2), so turning a value back into a name
            /// may give either spelling.
            /// </summary>
            DEFAULT = all, NEWMEDIA = part, CHARGE = partWithNameKana // other spellings that the app's screens use
        }
        public enum Sex
        {
            male,   //男 = 0
            female, //女 = 1
            unselected =-1,  //未選択 = -1
            /// <summary>
            /// The explicit 2 is needed here: left implicit, this member would follow -1 and become
            /// 0, the same value as male.
            /// </summary>
            UNDEFINED = 2,  //その他 = 2
            /// <summary>
            /// Each alias equals a lower-case member (UNKNOWN is -1, MALE 0, FEMALE 1), so
            /// comparing values cannot tell the spellings apart.
            /// </summary>
            UNKNOWN = unselected, MALE = male, FEMALE = female // other spellings that the app's screens use
        }

        /// <summary>
        /// A new instance starts at all (0), the same value as the parse fallback below.
        /// </summary>
        public InputMode EN_InputMode;          //アップグレード時の入力モード：初回顧客情報入力画面の一部項目変更処理にて利用
        public string EN_FenranorCardName;         //Suicaカードを登録するニックネーム
        public string EN_LastNameKanji;         //顧客のお名前（姓・漢字）
        public string EN_FirstNameKanji;        //顧客のお名前（名・漢字）
        public string EN_LastNameKana;          //顧客のお名前（姓・フリガナ）
        public string EN_FirstNameKana;         //顧客のお名前（名・フリガナ）
        /// <summary>
        /// The birthday parts are kept as raw text from contents, not parsed, unlike the int fields
        /// on ENUpgradeInputRequestData.
        /// </summary>
        public string EN_Birthday_Year;         //顧客のお名前（生年月日（年））
        public string EN_Birthday_Month;        //顧客のお名前（生年月日（月））
        public string EN_Birthday_Day;          //顧客のお名前（生年月日（日））
        public Sex EN_Sex;                      //顧客のお名前（性別）
        public string EN_PhoneNumber3;          //顧客のお名前（携帯番号）
        public bool EN_CreditCardEntryFlg;      //クレジットカード情報登録可否（"1"：可、"0"：不可）

        /// <summary>
        /// Mode and sex go through TextUtil.EnumOrDefault with all and unselected as the fallback
        /// arguments. The credit flag is true only when the text equals "1", so a missing key (an
        /// empty string) or "0" both give false. Every plain string falls back to empty.
        /// </summary>
        public static ENUpgradeInputOnDisplayResponseData FromTargetDataContents(TargetDataContents contents)
        {
            return new ENUpgradeInputOnDisplayResponseData()
            {
                EN_InputMode = TextUtil.EnumOrDefault(contents["EN_InputMode"]?.Text ?? "", InputMode.all),
                EN_FenranorCardName = contents["EN_FenranorCardName"]?.Text ?? "",
                EN_LastNameKanji = contents["EN_LastNameKanji"]?.Text ?? "",
                EN_FirstNameKanji = contents["EN_FirstNameKanji"]?.Text ?? "",
                EN_LastNameKana = contents["EN_LastNameKana"]?.Text ?? "",
                EN_FirstNameKana = contents["EN_FirstNameKana"]?.Text ?? "",
                EN_Birthday_Year = contents["EN_Birthday_Year"]?.Text ?? "",
                EN_Birthday_Month = contents["EN_Birthday_Month"]?.Text ?? "",
                EN_Birthday_Day = contents["EN_Birthday_Day"]?.Text ?? "",
                EN_Sex = TextUtil.EnumOrDefault(contents["EN_Sex"]?.Text ?? "", Sex.unselected),
                EN_PhoneNumber3 = contents["EN_PhoneNumber3"]?.Text ?? "",
                EN_CreditCardEntryFlg = 0 == string.Compare("1", contents["EN_CreditCardEntryFlg"]?.Text ?? "")
            };
        }
    }

    /// <summary>
    /// 登録情報確認_新規会員登録画面の情報格納クラスです。
    /// </summary>
    public class ENConfirmOnDisplayResponseData
    {
        public string EN_FenranorCardName;         //Suicaカードを登録するニックネーム
        public string EN_LastNameKanji;         //顧客のお名前（姓・漢字）
        public string EN_FirstNameKanji;        //顧客のお名前（名・漢字）
        public string EN_LastNameKana;          //顧客のお名前（姓・フリガナ）
        public string EN_FirstNameKana;         //顧客のお名前（名・フリガナ）
        /// <summary>
        /// Nullable; filled from TextUtil.FromYYYYMMDD applied to the EN_Birthday text.
        /// </summary>
        public DateTime? EN_Birthday;           //顧客のお名前（生年月日）
        /// <summary>
        /// Sex stays as text here, unlike the Sex enum on ENUpgradeInputOnDisplayResponseData.
        /// </summary>
        public string EN_Sex;                   //顧客のお名前（性別）
        public string EN_ZipCode;               //顧客の郵便番号（例：123-4567）
        public string EN_PhoneNumber3;          //顧客のお名前（携帯番号）
        public string EN_MailAddress1;          //顧客のモバイルSuicaメールアドレス
        public string EN_PhoneNumber1;          //顧客のお名前（自宅電話番号）
        public string EN_MailAddress2;          //顧客のお名前（フリーメールアドレス）
        /// <summary>
        /// The raw text, which may be null since it has no ?? fallback, goes to IntegerOrDefault
        /// with 0 as the fallback argument; only a result of 1 gives true, so 2 gives false.
        /// </summary>
        public bool EN_MailDeliveryServiceFlg;  //モバイルSuicaメールの配信希望可否(true:希望する、false：希望しない)
        public string EN_Password;              //パスワード
        public string EN_ReminderQuestion;      //パスワードを忘れた時の照合用のキーワードの問題
        public string EN_ReminderAnswer;        //パスワードを忘れた時の照合用のキーワードの回答
        public string EN_CardNumber;            //EFTf登録済みのカードの番号
        public string EN_CardPeriod;            //EFTf登録済みのカードの有効期限

        /// <summary>
        /// Every string defaults to empty when its key is missing. EN_Birthday and the mail flag
        /// are the only fields that are converted rather than copied.
        /// </summary>
        public static ENConfirmOnDisplayResponseData FromTargetDataContents(TargetDataContents contents)
        {
            return new ENConfirmOnDisplayResponseData()
            {
                EN_FenranorCardName = contents["EN_FenranorCardName"]?.Text ?? "",
                EN_LastNameKanji = contents["EN_LastNameKanji"]?.Text ?? "",
                EN_FirstNameKanji = contents["EN_FirstNameKanji"]?.Text ?? "",
                EN_LastNameKana = contents["EN_LastNameKana"]?.Text ?? "",
                EN_FirstNameKana = contents["EN_FirstNameKana"]?.Text ?? "",
                EN_Birthday = TextUtil.FromYYYYMMDD(contents["EN_Birthday"]?.Text ?? ""),
                EN_Sex = contents["EN_Sex"]?.Text ?? "",
                EN_ZipCode = contents["EN_ZipCode"]?.Text ?? "",
                EN_PhoneNumber3 = contents["EN_PhoneNumber3"]?.Text ?? "",
                EN_MailAddress1 = contents["EN_MailAddress1"]?.Text ?? "",
                EN_PhoneNumber1 = contents["EN_PhoneNumber1"]?.Text ?? "",
                EN_MailAddress2 = contents["EN_MailAddress2"]?.Text ?? "",
                EN_MailDeliveryServiceFlg = TextUtil.IntegerOrDefault(contents["EN_MailDeliveryServiceFlg"]?.Text, 0) == 1,
                EN_Password = contents["EN_Password"]?.Text ?? "",
                EN_ReminderQuestion = contents["EN_ReminderQuestion"]?.Text ?? "",
                EN_ReminderAnswer = contents["EN_ReminderAnswer"]?.Text ?? "",
                EN_CardNumber = contents["EN_CardNumber"]?.Text ?? "",
                EN_CardPeriod = contents["EN_CardPeriod"]?.Text ?? ""
            };
        }
    }

    /// <summary>
    /// 登録情報入力ダイアログ表示のための情報格納クラスです。
    /// </summary>
    public class ENGeneralInputResponseData
    {
        public ScreenID EN_ScreenID;                    // 次画面ID
        /// <summary>
        /// Holds a TargetDataContents reference rather than copied strings, so later changes to
        /// that object are visible through this field.
        /// </summary>
        public TargetDataContents EN_Contents;          // プリセット値
    }

    /// <summary>
    /// 登録情報入力ダイアログ表示のための情報格納クラスです。
    /// </summary>
    public class ENUpgradeInputResponseData
    {
        public ScreenID EN_ScreenID;                    // 次画面ID
        public TargetDataContents EN_Contents;          // プリセット値
    }

    /// <summary>
    /// セキュリティコード入力画面表示のための情報格納クラスです。
    /// </summary>
    public class ENSecurityCodeInputResponseData
    {
        /// <summary>
        /// Same two-field shape as ENGeneralInputResponseData, with no conversion method, so
        /// callers fill both fields directly.
        /// </summary>
        public ScreenID EN_ScreenID;                    // 次画面ID
        public TargetDataContents EN_Contents;          // プリセット値
    }

    /// <summary>
    /// 登録情報確認_新規会員登録画面表示のための情報格納クラスです。
    /// </summary>
    public class ENGeneralConfirmNextResponseData
    {
        /// <summary>
        /// Unlike the other holders here, this one has no EN_Contents, so only the next screen ID
        /// is carried.
        /// </summary>
        public ScreenID EN_ScreenID;                    // 次画面ID
    }

    /// <summary>
    /// 登録情報確認_アップグレードまたは登録済会員画面表示のための情報格納クラスです。
    /// </summary>
    public class ENUpgradeConfirmResponseData
    {
        public ScreenID EN_ScreenID;                    // 次画面ID
        public TargetDataContents EN_Contents;          // プリセット値
    }

    #endregion
}
