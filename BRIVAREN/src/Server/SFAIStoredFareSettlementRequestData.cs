/*
 * Form data under FormParam names: SF_IDm, and SF_ButtonID defaulting to SFSettlement.
 */
using BRIVAREN.Helper.Form;

namespace BRIVAREN.Server
{
    public class SFAIStoredFareSettlementRequestData
    {
        [FormParam(Name = "SF_IDm")] public string SF_IDm;
        [FormParam(Name = "SF_ButtonID")] public string SF_ButtonID = "SFSettlement";
    }
}
