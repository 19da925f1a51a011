/*
 * Defines the form payloads for the login screens: the progress check, the touch-ID login, two
 * password logins, password re-entry and the auth-ticket auto post. Each class is a plain holder
 * whose fields carry FormParam names. Most send baseVariable plus one constant field whose value
 * equals its own key. The bool remember-login flag has no FormParam and reaches the form only
 * through a string property that does.
 */
using BRIVAREN.Helper.Form;
using BRIVAREN.Constants;

namespace BRIVAREN.Server
{
    /// <summary>
    /// ハードウェア認証有無判定処理のためのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class LGCheckGenerallyProgressRequestData
    {
        [FormParam(Name = "idm")]
        public string idm;
        [FormParam(Name = "Status")]
        public string Status;
        /// <summary>
        /// InitializeStatus and Status have no defaults here, so they stay null until the caller
        /// sets them.
        /// </summary>
        [FormParam(Name = "InitializeStatus")]
        public string InitializeStatus;
        [FormParam(Name = "LG_AutoLogin")]
        public string LG_AutoLogin;
    }

    /// <summary>
    /// ログイン画面からのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class LGLoginFormTouchIDRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        [FormParam(Name = "LG_Idm")]
        public string LG_Idm;           // 表示画面中に表示させる対象カードIDｍ
        [FormParam(Name = "LG_AuthTicket")]
        public string LG_AuthTicket;    // 認証チケット
        [FormParam(Name = "LG_CardID")]
        public string LG_CardID;        // ログインID
        /// <summary>
        /// TOUCHID always carries its own name as its value. This form sends no password, only the
        /// IDm, the login ID and the stored LG_AuthTicket.
        /// </summary>
        [FormParam(Name = "TOUCHID")]
        public string TOUCHID = "TOUCHID";
    }

    /// <summary>
    /// ログイン画面からのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class LGLoginFormMobileFenranorRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        [FormParam(Name = "LG_Idm")]
        public string LG_Idm;          // ログイン認証対象ＩＤｍ
        [FormParam(Name = "LG_MSPassword")]
        public string LG_MSPassword;      // モバイルSuica_ログインパスワード
        [FormParam(Name = "LG_CardID")]
        public string LG_CardID;       // 表示画面中に表示させる対象ログインID
        /// <summary>
        /// Plain bool with no FormParam; its value reaches the form only through _LG_UseTouchID
        /// below.
        /// </summary>
        public bool LG_UseTouchID;  // ログイン状態を保存する（true：保存する、false：保存しない）
        [FormParam(Name = "LG_UseTouchID")]
        public string _LG_UseTouchID { get => LG_UseTouchID ? "1" : "0"; }
        [FormParam(Name = "LOGIN")]
        public string LOGIN = "LOGIN";
    }

    public class LGLoginFormMyRalraVioRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        [FormParam(Name = "LG_Idm")]
        public string LG_Idm;          // ログイン認証対象ＩＤｍ
        /// <summary>
        /// Same post shape as LGLoginFormMobileFenranorRequestData, but with the MyJ password key and
        /// the MYJLOGIN button.
        /// </summary>
        [FormParam(Name = "LG_MyJPassword")]
        public string LG_MyJPassword;     // MyJR-East_ログインパスワード
        [FormParam(Name = "LG_CardID")]
        public string LG_CardID;       // 表示画面中に表示させる対象ログインID
        /// <summary>
        /// Defaults to false, so this form posts "0" unless the caller sets it.
        /// </summary>
        public bool LG_UseTouchID;  // ログイン状態を保存する（true：保存する、false：保存しない）
        /// <summary>
        /// Posted as "1" or "0", matching the Mobile Fenranor login form.
        /// </summary>
        [FormParam(Name = "LG_UseTouchID")]
        public string _LG_UseTouchID { get => LG_UseTouchID ? "1" : "0"; }
        /// <summary>
        /// The constant MYJLOGIN field, together with the LG_MyJPassword key, is all that separates
        /// this post from the Mobile Fenranor login.
        /// </summary>
        [FormParam(Name = "MYJLOGIN")]
        public string MYJLOGIN = "MYJLOGIN";
    }

    /// <summary>
    /// パスワード再入力画面から送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class LGLoginFormPassReEntryRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        [FormParam(Name = "LG_Idm")]
        public string LG_Idm;    // 処理対象ＩＤｍ
        /// <summary>
        /// The re-entry post sends only baseVariable, the IDm and this constant field, with no
        /// password.
        /// </summary>
        [FormParam(Name = "PASSRENTRY")]
        public string PASSRENTRY = "PASSRENTRY";
    }


    /// <summary>
    /// 認証チケットを返却する処理を行うための情報格納クラスです。
    /// </summary>
    public class LGSaveAuthTicketAutoPostRequestData
    {
        [FormParam(Name = "baseVariable")]
        public string baseVariable;
        /// <summary>
        /// Only baseVariable and NEXT are sent; the ticket itself is not part of this payload.
        /// </summary>
        [FormParam(Name = "NEXT")]
        public string NEXT = "NEXT";
    }

}
