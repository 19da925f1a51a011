/*
 * Reads a payment-confirmation response into four strings: screen ID, URL prefix, URL and session.
 */
using BRIVAREN.Response;

namespace BRIVAREN.Server
{
    /// <summary>
    /// 定期券/乗車券購入から遷移する支払い確認ページ
    /// </summary>
    public class TKConfirmPayResponseData
    {
        /// <summary>
        /// 格納先ページ
        /// </summary>
        public string CM_ScreenID;
        /// <summary>
        /// Read from the TK_UrlPrefix entry, and empty when that entry is missing.
        /// </summary>
        public string TK_UrlPrefix;
        /// <summary>
        /// 支払い画面へ遷移するときに必要な情報
        /// </summary>
        public string TK_Url;
        /// <summary>
        /// 支払い画面へ遷移するときに必要な情報
        /// </summary>
        public string TK_Session;

        /// <summary>
        /// Every missing entry or null Text becomes an empty string; contents must be non-null,
        /// since it is indexed directly.
        /// </summary>
        public static TKConfirmPayResponseData FromTargetDataContents(TargetDataContents contents)
        {
            var result = new TKConfirmPayResponseData
            {
                CM_ScreenID = contents["CM_ScreenID"]?.Text ?? "",
                TK_UrlPrefix = contents["TK_UrlPrefix"]?.Text ?? "",
                TK_Url = contents["TK_Url"]?.Text ?? "",
                TK_Session = contents["TK_Session"]?.Text ?? ""
            };
            return result;
        }
    }
}
