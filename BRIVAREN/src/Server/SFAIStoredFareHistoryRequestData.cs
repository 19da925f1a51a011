/*
 * Form data under FormParam names: SF_IDm, and SF_ButtonID defaulting to SFHistory.
 */
using BRIVAREN.Helper.Form;

namespace BRIVAREN.Server
{
    public class SFAIStoredFareHistoryRequestData
    {
        [FormParam(Name = "SF_IDm")] public string SF_IDm;
        [FormParam(Name = "SF_ButtonID")] public string SF_ButtonID = "SFHistory";
    }
}
