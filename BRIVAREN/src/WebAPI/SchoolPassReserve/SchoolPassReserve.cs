/*
 * Request body for a school pass reservation. Pass type and processing type are sent as strings
 * through EnumValueStringConverter, and the student details travel as a nested object. The
 * response payload has no fields.
 */
using Newtonsoft.Json;
using BRIVAREN.WebAPI.Converters;

namespace BRIVAREN.WebAPI.SchoolPassReserve
{
    /// <summary>
    /// Newtonsoft writes these properties in the order the fields are declared here.
    /// </summary>
    public class RequestPayload
    {
        /// <summary>
        /// 券種
        /// </summary>
        [JsonProperty("passType")]
        [JsonConverter(typeof(EnumValueStringConverter<ePassType>))]
        public ePassType PassType;

        /// <summary>
        /// 処理種別
        /// </summary>
        [JsonProperty("processType")]
        [JsonConverter(typeof(EnumValueStringConverter<eProcessingType>))]
        public eProcessingType ProcessType;

        /// <summary>
        /// 学生証情報
        /// </summary>
        [JsonProperty("studentInformation")]
        public StudentInformation StudentInformation;
    }

    /// <summary>
    /// Bus takes the next value after Railway, so it is 2. These enums are separate types from the
    /// same-named ones in GetAuthInfoForTokenConv, which define more members.
    /// </summary>
    public enum ePassType
    {
        Railway = 1,    // 鉄道
        Bus,            // バス
    }

    /// <summary>
    /// The values skip 12, so only 11, 13, 14 and 15 are defined here.
    /// </summary>
    public enum eProcessingType
    {
        New = 11,
        History = 13,
        Continue = 14,
        PurchaseReservation = 15,
    }

    /// <summary>
    /// Nested under studentInformation. Every field is a plain string, including the front and back
    /// fields for the student card and the school certificate.
    /// </summary>
    public class StudentInformation
    {
        /// <summary>
        /// 卒業予定年月
        /// </summary>
        [JsonProperty("graduationYM")]
        public string GraduationYM;

        /// <summary>
        /// 学校名
        /// </summary>
        [JsonProperty("schoolName")]
        public string SchoolName;

        /// <summary>
        /// 学校所在地
        /// </summary>
        [JsonProperty("schoolAddress")]
        public string SchoolAddress;

        /// <summary>
        /// 学生住所
        /// </summary>
        [JsonProperty("studentAddress")]
        public string StudentAddress;

        /// <summary>
        /// 学生証表面
        /// </summary>
        [JsonProperty("studentCardFront")]
        public string StudentCardFront;

        /// <summary>
        /// 学生証裏面
        /// </summary>
        [JsonProperty("studentCardBack")]
        public string StudentCardBack;

        /// <summary>
        /// 学校証明書表面
        /// </summary>
        [JsonProperty("schoolCertificateFront")]
        public string SchoolCertificateFront;

        /// <summary>
        /// 学校証明書裏面
        /// </summary>
        [JsonProperty("schoolCertificateBack")]
        public string SchoolCertificateBack;

        /// <summary>
        /// 特記事項
        /// </summary>
        [JsonProperty("specialNote")]
        public string SpecialNote;
    }

    public class ResponsePayload
    {
    }
}
