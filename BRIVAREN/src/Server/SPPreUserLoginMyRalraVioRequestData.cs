/*
 * Two login form payloads whose fields carry FormParam names, each with a fixed action field.
 */
using BRIVAREN.Helper.Form;
using System.ComponentModel.DataAnnotations;

namespace BRIVAREN.Server
{
    public class SPPreUserLoginPassReEntryRequestData
    {
        [FormParam(Name = "baseVariable")] public string baseVariable;
        [FormParam(Name = "PASSRENTRY")] public string PASSRENTRY = "PASSRENTRY";
    }

    public class SPPreUserLoginMyRalraVioRequestData
    {
        [FormParam(Name = "baseVariable")] public string baseVariable;
        [FormParam(Name = "VA_Idm")] public string VA_Idm;
        [FormParam(Name = "VA_MyJID")] public string VA_MyJID;
        [FormParam(Name = "VA_Password")] public string VA_Password;
        /// <summary>
        /// Not sent directly; _VA_UseTouchID sends it as "1" for true and "0" for false.
        /// </summary>
        public bool VA_UseTouchID;
        [FormParam(Name = "VA_AuthTicket")] public string VA_AuthTicket;
        [FormParam(Name = "VA_UseTouchID")] public string _VA_UseTouchID { get { return VA_UseTouchID ? "1" : "0"; } }
        /// <summary>
        /// Defaults to MYJLOGIN, unlike the class above, whose action field holds PASSRENTRY.
        /// </summary>
        [FormParam(Name = "LOGIN")] public string LOGIN = "MYJLOGIN";
    }
}
