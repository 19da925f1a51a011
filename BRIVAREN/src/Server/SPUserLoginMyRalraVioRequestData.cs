/*
 * Three login form payloads with FormParam names: an ID and password login, a TOUCHID login with
 * an auth ticket, and a Mobile Fenranor login that also sends a TOUCHID choice.
 */
using BRIVAREN.Helper.Form;
using System.ComponentModel.DataAnnotations;

namespace BRIVAREN.Server
{
    public class SPUserLoginMyRalraVioRequestData
    {
        [FormParam(Name = "baseVariable")] public string baseVariable;
        [FormParam(Name = "RalraVioId")] public string RalraVioId;
        [FormParam(Name = "RalraVioPassword")] public string RalraVioPassword;
        /// <summary>
        /// Defaults to its own name as its value, like the other action fields here.
        /// </summary>
        [FormParam(Name = "jreastloginButton")] public string jreastloginButton = "jreastloginButton";
    }

    public class SPPreUserLoginTouchIDRequestData
    {
        [FormParam(Name = "baseVariable")] public string baseVariable;
        [FormParam(Name = "VA_Idm")] public string VA_Idm;
        [FormParam(Name = "VA_AuthTicket")] public string VA_AuthTicket;
        [FormParam(Name = "TOUCHID")] public string TOUCHID = "TOUCHID";
    }

    public class SPPreUserLoginMobileFenranorRequestData
    {
        [FormParam(Name = "baseVariable")] public string baseVariable;
        [FormParam(Name = "VA_Idm")] public string VA_Idm;
        [FormParam(Name = "VA_Password")] public string VA_Password;
        public bool VA_UseTouchID;
        [FormParam(Name = "VA_AuthTicket")] public string VA_AuthTicket;
        /// <summary>
        /// Sends VA_UseTouchID as "1" or "0"; the bool field has no FormParam of its own.
        /// </summary>
        [FormParam(Name = "VA_UseTouchID")] public string _VA_UseTouchID { get { return VA_UseTouchID ? "1" : "0"; } }
        /// <summary>
        /// This value selects the Mobile Fenranor login on the server.
        /// </summary>
        [FormParam(Name = "LOGIN")] public string LOGIN = "SUICALOGIN";
    }
}
