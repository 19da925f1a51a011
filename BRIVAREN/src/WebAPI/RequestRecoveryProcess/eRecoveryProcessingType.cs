/*
 * Lists the kinds of recovery processing; no member sets a value, so each one's number is its
 * position, counted from zero.
 */
namespace BRIVAREN.WebAPI.RequestRecoveryProcess
{
    /// <summary>
    /// 復旧処理区分
    /// </summary>
    public enum eRecoveryProcessingType
    {
        /// <summary>購入I/F</summary>
        Purchase,

        /// <summary>払戻I/F</summary>
        Refund,

        /// <summary>【AC】請求</summary>
        ACRequest,

        /// <summary>【AC】延伸</summary>
        ACExtension,

        /// <summary>【AC】変更</summary>
        ACChange,

        /// <summary>【AC】停止</summary>
        ACStop,
        /// <summary>
        /// Inserting or reordering members shifts the numbers of all later ones; PassPurchase, for
        /// example, is 6.
        /// </summary>
        PassPurchase,
        PassRefund,
        ACAnnouncementAndDownload,
        ACAnnouncementAndUpload,
        ACAnnouncementAndRefund,
        ACDownloadAndUpload
    }


}
