/*
 * Pulls the authentication ticket out of a TargetDataContents lookup into a single string field,
 * reading only the LG_AuthTicket key.
 */
using BRIVAREN.Response;
using BRIVAREN.Constants;

namespace BRIVAREN.Server
{
    #region －－－－－－－－－－－－－－－－－－－－－－－－ 画面遷移応答情報

    /// <summary>
    /// glt-connectを呼び出す為の情報格納クラスです。
    /// TargetDataContentsクラス　⇒　LGSaveAuthTicketOnDisplayResponseDataクラスへ情報変換
    /// </summary>
    public class LGSaveAuthTicketOnDisplayResponseData
    {
        public string LG_AuthTicket;    // 認証チケット
        /// <summary>
        /// 入力情報格納クラスへ情報を格納する
        /// TargetDataContentsクラス　⇒　LGSaveAuthTicketOnDisplayResponseDataクラスへ情報変換
        /// </summary>
        /// <param name="contents">String型　window.locationから取得した連想配列型情報・WebActionログから取得した連想配列型情報</param>
        /// <returns>LGSaveAuthTicketOnDisplayResponseData型　hiddenの入力情報の格納先</returns>
        public static LGSaveAuthTicketOnDisplayResponseData FromTargetDataContents(TargetDataContents contents)
        {
            // When contents has no LG_AuthTicket entry, the ticket becomes an empty string rather
            // than null, so callers can test it with string.IsNullOrEmpty or a length check
            // without a null guard.
            return new LGSaveAuthTicketOnDisplayResponseData
            {
                LG_AuthTicket = contents["LG_AuthTicket"]?.Text ?? ""
            };
        }
    }
    #endregion
}
