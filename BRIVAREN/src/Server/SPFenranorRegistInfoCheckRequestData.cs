/*
 * Form data where ListIDm is sent as one value, each item trimmed and joined with spaces, e.g. "
 * a" and "b " give "a b".
 */
using BRIVAREN.Helper.Form;
using System.Collections.Generic;
using System.Linq;

namespace BRIVAREN.Server
{
    public class SPFenranorRegistInfoCheckRequestData
    {
        [FormParam(Name = "TYPE")] public string TYPE;
        public List<string> ListIDm = new List<string>();
        [FormParam(Name = "ListIDm")] public string _ListIDm { get => string.Join(" ", ListIDm.Select(x => x.Trim())); }
        [FormParam(Name = "PARAM")] public string PARAM;
    }
}
