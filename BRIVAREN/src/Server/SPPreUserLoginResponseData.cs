/*
 * Reads VA_AuthTicket from a response; a missing entry or null Text gives an empty string, never
 * null.
 */
using BRIVAREN.Response;

namespace BRIVAREN.Server
{
    public class SPPreUserLoginResponseData
    {
        public string VA_AuthTicket;

        public static SPPreUserLoginResponseData FromTargetDataContents(TargetDataContents contents)
        {
            var result = new SPPreUserLoginResponseData
            {
                VA_AuthTicket = contents["VA_AuthTicket"]?.Text ?? ""
            };
            return result;
        }
    }
}
