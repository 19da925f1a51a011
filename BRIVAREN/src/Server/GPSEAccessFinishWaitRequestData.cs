/*
 * Form fields named by FormParam: baseVariable, and NEXT, whose default value is the text NEXT.
 */
using BRIVAREN.Helper.Form;

namespace BRIVAREN.Server
{
    public class GPSEAccessFinishWaitRequestData
    {
        [FormParam(Name = "baseVariable")] public string baseVariable;
        [FormParam(Name = "NEXT")] public string NEXT = "NEXT";
    }
}
