/*
 * Form payloads for the member screens. One is a display request that sends only DISPLAY. Two menu
 * requests through IMMAIMemberMenuRequestData share the MM_IDm key and differ only in their
 * default MM_ButtonID.
 */
using BRIVAREN.Helper.Form;
using BRIVAREN.Constants;

namespace BRIVAREN.Server
{
    /// <summary>
    /// Suica利用者情報入力_入力1画面のPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class MEUserCardInfoInputRequestData
    {
        /// <summary>
        /// No baseVariable is sent with this request, unlike most other forms in this namespace.
        /// </summary>
        [FormParam(Name = "DISPLAY")]
        public string DISPLAY { get; set; } = "DISPLAY";    // 初期値：表示処理
    }

    /// <summary>
    /// (匿名)個人情報_新規会員一覧画面からのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class MMAIMemberMenuPersonalInformationRequestData : IMMAIMemberMenuRequestData
    {
        [FormParam(Name = "MM_IDm")]
        public string MM_IDm { get; set; }  // 表示画面中に表示させる対象カードIDｍ
        [FormParam(Name = "MM_ButtonID")]
        public string MM_ButtonID { get; set; } = "MMPersonalInformation";
    }

    /// <summary>
    /// (匿名)端末情報_新規会員一覧画面からのPOST送信文字列を作成するための情報格納クラスです。
    /// </summary>
    public class MMAIMemberMenuDeviceInformationRequestData : IMMAIMemberMenuRequestData
    {
        [FormParam(Name = "MM_IDm")]
        public string MM_IDm { get; set; }  // 表示画面中に表示させる対象カードIDｍ
        /// <summary>
        /// Starts as MMDeviceInformation; assigning through the interface changes the button value
        /// that is posted.
        /// </summary>
        [FormParam(Name = "MM_ButtonID")]
        public string MM_ButtonID { get; set; } = "MMDeviceInformation";
    }
}
