/*
 * Defines exceptions that carry a display message and a dialog title out of failed WebAPI, CAFIS
 * and MFI operations. A catch site can read ResultMessage and Title through the base type, or
 * catch a subtype to pick its handling. The three WebAPI subtypes also hold the result code both
 * as a nullable enum and as the raw string. None of the constructors passes a message to
 * System.Exception, so Exception.Message holds its default text, not ResultMessage.
 */
using BRIVAREN.WebAPI.Constants;
using System;

namespace BRIVAREN.Exception
{
    /// <summary>
    /// PASMO処理エラー結果メッセージを提供するExceptionの基底クラス
    /// </summary>
    public class ErrorResultException : System.Exception
    {
        /// <summary>
        /// Webサービス結果メッセージ
        /// NOTE: null可
        /// </summary>
        public string ResultMessage { get; }
        /// <summary>
        /// Dialog title, stored as given. It can be null, because the constructor does not check
        /// it.
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// This implicitly calls the parameterless System.Exception constructor, so Message and
        /// InnerException are not set from these arguments.
        /// </summary>
        public ErrorResultException(string webAPIResultMessage, string title)
        {
            ResultMessage = webAPIResultMessage;
            Title = title;
        }
    }

    /// <summary>
    /// WebAPI(MetaSV)からの結果種別が失敗理由「C」、復旧種別「A」の場合です。
    /// ダイアログ＋アプリ再起動 するケース
    /// </summary>
    public class WebAPIErrorMessageDialogException : ErrorResultException
    {
        /// <summary>
        /// Webサービス結果コード
        /// 2020-08-26 ：今の所NULLにはならない
        /// </summary>
        public WebAPIResultCode? WebAPIResultCode { get; }
        /// <summary>
        /// Webサービス結果コード(3桁)
        /// NOTE: server例外Exceptionで返ってくるコードは、サポートしているものが限られているので、Exceptionで返ってくるものは文字列で持っているというものです
        /// </summary>
        public string WebAPIResultCodeString { get; }
        /// <summary>
        /// 次画面起動先でトップ画面に移行するかどうか
        /// ※true、次の画面にて、トップに戻る用のメソッドを使用する必要あり。
        /// </summary>
        public bool IsNeedMoveTop { get; }

        /// <summary>
        /// Both code forms are stored exactly as passed, and neither is derived from the other. For
        /// example, a null enum can sit beside a non-null three-digit string.
        /// </summary>
        public WebAPIErrorMessageDialogException(WebAPIResultCode? webAPIResultCode, string webAPIResultCodeString, string webAPIResultMessage, string title, bool isNeedMoveTop) : base(webAPIResultMessage, title)
        {
            WebAPIResultCode = webAPIResultCode;
            WebAPIResultCodeString = webAPIResultCodeString;
            IsNeedMoveTop = isNeedMoveTop;
        }
    }
    /// <summary>
    /// WebAPI(MetaSV)からの結果種別が失敗理由「C」復旧種別「B」の場合です。
    /// </summary>
    public class WebAPIErrorNeedRebootException : ErrorResultException
    {
        /// <summary>
        /// Webサービス結果コード
        /// 2020-08-26 ：今の所NULLにはならない
        /// </summary>
        public WebAPIResultCode? WebAPIResultCode { get; }
        /// <summary>
        /// Webサービス結果コード(3桁)
        /// NOTE: server例外Exceptionで返ってくるコードは、サポートしているものが限られているので、Exceptionで返ってくるものは文字列で持っているというものです
        /// </summary>
        public string WebAPIResultCodeString { get; }

        /// <summary>
        /// Defaults to false unless the caller passes true as the optional last argument.
        /// </summary>
        public bool IsShowAnnouncementPopup { get; }

        /// <summary>
        /// Because isShowAnnouncementPopup is optional, four-argument calls compile and get false.
        /// </summary>
        public WebAPIErrorNeedRebootException(WebAPIResultCode? webAPIResultCode, string webAPIResultCodeString, string webAPIResultMessage, string title, bool isShowAnnouncementPopup = false) : base(webAPIResultMessage, title)
        {
            WebAPIResultCode = webAPIResultCode;
            WebAPIResultCodeString = webAPIResultCodeString;
            IsShowAnnouncementPopup = isShowAnnouncementPopup;
        }
    }

    /// <summary>
    /// WebAPI(MetaSV)からの結果種別が失敗理由「R」の場合です、リトライできるエラーです。
    /// </summary>
    public class WebAPIRetryableException : ErrorResultException
    {
        /// <summary>
        /// Webサービス結果コード
        /// 2020-08-26 ：今の所NULLにはならない
        /// </summary>
        public WebAPIResultCode? WebAPIResultCode { get; }
        /// <summary>
        /// Webサービス結果コード(3桁)
        /// NOTE: server例外Exceptionで返ってくるコードは、サポートしているものが限られているので、Exceptionで返ってくるものは文字列で持っているというものです
        /// </summary>
        public string WebAPIResultCodeString { get; }

        /// <summary>
        /// Carries only the codes, message and title. It has no flag like the dialog and reboot
        /// variants.
        /// </summary>
        public WebAPIRetryableException(WebAPIResultCode? webAPIResultCode, string webAPIResultCodeString, string webAPIResultMessage, string title) : base(webAPIResultMessage, title)
        {
            WebAPIResultCode = webAPIResultCode;
            WebAPIResultCodeString = webAPIResultCodeString;
        }
    }

    /// <summary>
    /// CAFISからのエラーです、ダイアログで表示するエラーです。
    /// </summary>
    public class CAFISErrorDialogException : ErrorResultException
    {
        /// <summary>
        /// The CAFIS, MFI and flow-limit subclasses add no members and differ only by type. Their
        /// ResultMessage parameter becomes the base ResultMessage.
        /// </summary>
        public CAFISErrorDialogException(string ResultMessage, string title) : base(ResultMessage, title)
        {
        }
    }

    /// <summary>
    /// CAFISからのエラーです、再起動が必要なエラーです。
    /// </summary>
    public class CAFISErrorNeedRebootException : ErrorResultException
    {
        public CAFISErrorNeedRebootException(string ResultMessage, string title) : base(ResultMessage, title)
        {
        }
    }

    /// <summary>
    /// MFIからのエラーです、ダイアログで表示するエラーです。
    /// </summary>
    public class MFIErrorDialogException : ErrorResultException
    {
        public MFIErrorDialogException(string ResultMessage, string title) : base(ResultMessage, title)
        {
        }
    }
    /// <summary>
    /// WebAPI(MetaSV)からの結果がフロー回数超過エラー(WebAPIResultCode.FLOW_LIMIT_EXCESS)の場合です
    /// ダイアログを表示して最初からやり直す
    /// </summary>
    public class FlowLimitDialogException : ErrorResultException
    {
        /// <summary>
        /// Only the type distinguishes this from CAFISErrorDialogException. The handling therefore
        /// depends on which type a catch clause names.
        /// </summary>
        public FlowLimitDialogException(string ResultMessage, string title) : base(ResultMessage, title)
        {
        }
    }
}
