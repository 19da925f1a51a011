/*
 * Holds a student pass reservation application while it moves between screens. The two global
 * aliases let other files name the nested enums briefly.
 */
global using InductionType = NorsaRa.Models.TicketReservationStudentPassContext.eInductionType;
global using TicketReservationStudentPassContextProcessType = NorsaRa.Models.TicketReservationStudentPassContext.eProcessType;

namespace NorsaRa.Models
{
    /// <summary>
    /// 学生定期券予約申込の画面間で受け渡すコンテキスト情報（JSONでIntentに載せる）
    /// </summary>
    public class TicketReservationStudentPassContext
    {
        public static string Intent_ExtraName = "TicketReservationStudentPassContext";

        /// <summary>
        /// 申込の導入種別
        /// </summary>
        public enum eInductionType
        {
            //!< 新規
            New = 0,
            //!< 発売予約からの新規
            NewReservation = 1,
            //!< 進学
            Promotion = 2,
            //!< 再開（継続を新規として扱う）
            ReStart = 3,
            //!< 新規（学校情報の入力あり）
            SchoolNew = New,
        }

        /// <summary>
        /// 申込の処理種別
        /// </summary>
        public enum eProcessType
        {
            //!< 新規購入
            New = 0,
            //!< 継続購入
            Continue = 1,
            //!< 購入履歴から
            History = 2,
        }

        /// <summary>
        /// SchoolNew has the same value as New, 0. A stored or serialized 0 therefore cannot tell
        /// the two apart, and a comparison against either one matches both.
        /// </summary>
        public eInductionType InductionType { get; set; }

        public eProcessType ProcessType { get; set; }

        /// <summary>
        /// Both server response payloads are stored whole, so they are serialized with the rest of
        /// the context whenever it goes into an intent.
        /// </summary>
        public BRIVAREN.WebAPI.GetPassInfo.ResponsePayload GetPassInfoResponse { get; set; }

        public BRIVAREN.WebAPI.GetPassFareInfo.ResponsePayload GetPassFareInfoResponse { get; set; }

        public string SchoolName { get; set; }

        public string SchoolAddress { get; set; }

        public string StudentAddress { get; set; }

        /// <summary>
        /// 卒業予定年月（yyyyMM）
        /// </summary>
        public string GraduationYM { get; set; }

        public string SpecialNote { get; set; }

        /// <summary>
        /// 学生証・在学証明書の画像（Base64）
        /// </summary>
        public string StudentCardFrontPicture { get; set; }

        /// <summary>
        /// These picture fields have the same names as the ePictureType values of
        /// TicketPurchaseReservedStudentCameraContext.
        /// </summary>
        public string StudentCardBackPicture { get; set; }

        public string CertificateFrontPicture { get; set; }

        public string CertificateBackPicture { get; set; }
    }
}
