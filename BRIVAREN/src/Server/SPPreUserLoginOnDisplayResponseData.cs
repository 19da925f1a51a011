/*
 * Reads a login display response into two flags and two strings.
 */
using BRIVAREN.Response;

namespace BRIVAREN.Server
{
    public class SPPreUserLoginOnDisplayResponseData
    {
        public bool VA_AuthTicketDelFlg;
        public bool VA_MailTransferFlg;
        public string VA_MailTransferUrl;
        public string VA_DefaultIDm;

        public static SPPreUserLoginOnDisplayResponseData FromTargetDataContents(TargetDataContents contents)
        {
            // A flag is true only for the exact text "1"; "0", "true", " 1" or a missing entry all
            // give false.
            var result = new SPPreUserLoginOnDisplayResponseData
            {
                VA_AuthTicketDelFlg = (contents["VA_AuthTicketDelFlg"]?.Text ?? "").Equals("1"),
                VA_MailTransferFlg = (contents["VA_MailTransferFlg"]?.Text ?? "").Equals("1"),
                VA_MailTransferUrl = contents["VA_MailTransferUrl"]?.Text ?? "",
                VA_DefaultIDm = contents["VA_DefaultIDm"]?.Text ?? ""
            };
            return result;
        }
    }
}
