/*
 * Copies the payment screen's hand-off values (the current screen ID, the URL and the session) out
 * of a TargetDataContents lookup into three plain string fields.
 */
using BRIVAREN.Response;
using BRIVAREN.Constants;

namespace BRIVAREN.Server
{
    /// <summary>
    /// ETAIエクスプレスチケット支払い情報格納クラスです。
    /// </summary>
    public class ETTicketPayResponseData
    {
        public string CM_ScreenID;      // 現在遷移している画面情報
        public string ET_Url;           // 決済画面連携用URL情報
        public string ET_Session;       // 決済画面連携用セッション情報

        /// <summary>
        /// hiddenの入力情報格納クラスです。
        /// TargetDataContentsクラス　⇒　ETTicketPayResponseDataクラスへ情報変換
        /// </summary>
        /// <param name="contents">String型　window.locationから取得した連想配列型情報・WebActionログから取得した連想配列型情報</param>
        /// <returns>ETTicketPayResponseData型　hiddenの入力情報の格納先</returns>
        public static ETTicketPayResponseData FromTargetDataContents(TargetDataContents contents)
        {
            // Any key for which the contents indexer gives null becomes an empty string through ?.
            // and ??, so none of the three fields is null after this call.
            return new ETTicketPayResponseData
            {
                CM_ScreenID = contents["CM_ScreenID"]?.Text ?? "",
                ET_Url = contents["ET_Url"]?.Text ?? "",
                ET_Session = contents["ET_Session"]?.Text ?? "",
            };
        }
    }
}
