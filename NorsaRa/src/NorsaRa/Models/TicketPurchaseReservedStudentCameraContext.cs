/*
 * Tells the camera screen which of the four student document sides to photograph. The only
 * constructor takes the picture type. Intent_ExtraName holds the key string for the intent extra.
 */
namespace NorsaRa.Models
{
    /// <summary>
    /// 学生定期券予約申込で撮影する書類の種別を、カメラ画面へ受け渡すコンテキスト情報
    /// </summary>
    public class TicketPurchaseReservedStudentCameraContext
    {
        public static string Intent_ExtraName = "TicketPurchaseReservedStudentCameraContext";

        public enum ePictureType
        {
            StudentCardFrontPicture = 0,
            StudentCardBackPicture = 1,
            CertificateFrontPicture = 2,
            CertificateBackPicture = 3,
        }

        public ePictureType PictureType { get; set; }

        public TicketPurchaseReservedStudentCameraContext(ePictureType pictureType)
        {
            PictureType = pictureType;
        }
    }
}
