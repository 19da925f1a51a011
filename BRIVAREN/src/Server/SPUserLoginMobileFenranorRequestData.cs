/*
 * Login form fields under FormParam names; loginButton defaults to its own name, and the other
 * three fields start null.
 */
using BRIVAREN.Helper.Form;
using System.ComponentModel.DataAnnotations;

namespace BRIVAREN.Server
{
    public class SPUserLoginMobileFenranorRequestData
    {
        [FormParam(Name = "baseVariable")] public string baseVariable;
        [FormParam(Name = "MailAddress")] public string MailAddress;
        [FormParam(Name = "Password")] public string Password;
        [FormParam(Name = "loginButton")] public string loginButton = "loginButton";
    }
}
