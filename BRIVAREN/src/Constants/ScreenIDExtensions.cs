/*
 * Translates between ScreenID members and the screen codes exchanged as strings, using one static
 * dictionary as the single source for both directions. RawValue reads the dictionary by key, and
 * FromRawValue scans its entries for a matching code string. Because the aliases MsMessage and
 * SEAccessStart share the numeric values of commonMessage and seAccessStart, they are the same
 * dictionary keys, so they need no entries of their own and round-trip to the primary members.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVAREN.Constants
{
    /// <summary>
    /// Extension methods on ScreenID and string, so callers can write screenID.RawValue() or
    /// code.FromRawValue(); both depend on TABLE being fully built when the class is first used.
    /// </summary>
    public static class ScreenIDExtensions
    {
        /// <summary>
        /// Screen codes in the "ADSC-nnn" form, plus a few plain-name entries. Both RawValue and
        /// FromRawValue depend on every ScreenID member being present here exactly once.
        /// </summary>
        private static Dictionary<ScreenID, string> TABLE = new Dictionary<ScreenID, string>
        {
            {ScreenID.login, "ADSC-000"},
            {ScreenID.saveAuthTicket, "ADSC-009"},
            {ScreenID.initConfirm, "ADSC-010"},
            {ScreenID.userLogin, "ADSC-011"},
            {ScreenID.fenranorSelect, "ADSC-014"},
            {ScreenID.newInitPre, "ADSC-015"},
            {ScreenID.preUserLogin, "ADSC-017"},
            {ScreenID.generalInput, "ADSC-021"},
            {ScreenID.generalConfirm, "ADSC-023"},
            {ScreenID.addFenranorAnonymous, "ADSC-024"},
            {ScreenID.sfChargeCommuterPass, "ADSC-110"},
            {ScreenID.sfCharge, "ADSC-111"},
            {ScreenID.upgradeInput, "ADSC-031"},
            {ScreenID.upgradeConfirm, "ADSC-032"},
            {ScreenID.upgradeComplete, "ADSC-033"},
            {ScreenID.addFenranorInput, "ADSC-041"},
            {ScreenID.addFenranorConfirm, "ADSC-042"},
            {ScreenID.sf, "ADSC-100"},
            {ScreenID.seAccessStart, "ADSC-101"},
            {ScreenID.sfChargeComplete, "ADSC-102"},
            {ScreenID.sfHistory, "ADSC-103"},
            {ScreenID.teiki, "ADSC-200"},
            {ScreenID.teikiPurchaseCompleted, "ADSC-201"},
            {ScreenID.teikiPurchaseCompletedToMesia, "ADSC-202"},
            {ScreenID.green, "ADSC-300"},
            {ScreenID.greenPurchaseCompleted, "ADSC-301"},
            {ScreenID.mobatoku, "ADSC-400"},
            {ScreenID.mobatokuComplete, "ADSC-401"},
            {ScreenID.commonMessage, "ADSC-510"},
            {ScreenID.IssueNewCard, "IssueNewCard"},
            {ScreenID.BeforeScreen, "BeforeScreen"},
            {ScreenID.NextDaySF, "NextDaySF"},
            {ScreenID.NextDaySFMediaChange, "NextDaySFMediaChange"},
            {ScreenID.ADSC999, "ADSC-999"},
            {ScreenID.MMA001_Init_Start, "MMA001_Init_Start"},
            {ScreenID.CNR006_WriteStoredFareLockWhileETC, "CNR006_WriteStoredFareLockWhileETC"},
            {ScreenID.CNR006_WriteTeikiSessionLock, "CNR006_WriteTeikiSessionLock"},
            {ScreenID.CNR006_WriteStoredFareCardLock, "CNR006_WriteStoredFareCardLock"},
            {ScreenID.CNR006_WriteSfRest, "CNR006_WriteSfRest"},
            {ScreenID.CNR006_WriteSfCharge, "CNR006_WriteSfCharge"},
            {ScreenID.CNR006_INIT1, "CNR006_INIT1"},
            {ScreenID.CNR006_ISO, "CNR006_ISO"},
            {ScreenID.CNR006_LockJudge, "CNR006_LockJudge"},
            {ScreenID.CNR006_TndEmy, "CNR006_TndEmy"},
            {ScreenID.CNR006_TndTrk, "CNR006_TndTrk"},
            {ScreenID.CNR006_TeikiHistoryLimit, "CNR006_TeikiHistoryLimit"},
            {ScreenID.CNR006_TndSuc, "CNR006_TndSuc"},
            {ScreenID.CNR006_SFAreaUnderControl, "CNR006_SFAreaUnderControl"},
            {ScreenID.CNR006_WriteMemberCard, "CNR006_WriteMemberCard"},
            {ScreenID.CNR006_WriteSfAccessCard, "CNR006_WriteSfAccessCard"},
            {ScreenID.CNR006_Back, "CNR006_Back"},
            {ScreenID.SPP004_AgreementRefusal, "SPP004_AgreementRefusal"},
            {ScreenID.SPP004_WriteTeikiPurchase, "SPP004_WriteTeikiPurchase"},
            {ScreenID.SPP004_Quit, "SPP004_Quit"},
            {ScreenID.SPP004_WriteBasicInfoChange, "SPP004_WriteBasicInfoChange"},
            {ScreenID.SPP003_SPNewInitPre, "SPP003_SPNewInitPre"},
            {ScreenID.SPP003_PreUserLoginOnDisplay, "SPP003_PreUserLoginOnDisplay"},
            {ScreenID.NextDaySFComplete, "NextDaySFComplete"},
            {ScreenID.NextDaySFCompleteWithCreditCard, "NextDaySFCompleteWithCreditCard"},
            {ScreenID.ENGeneralConfirmConfirmRequest, "ENGeneralConfirmConfirmRequest"},
            {ScreenID.ENGeneralConfirmDupMailRequest, "ENGeneralConfirmDupMailRequest"},
            {ScreenID.MEUserCardInfoGetFromFobNoticeOnDisplay, "MEUserCardInfoGetFromFobNoticeOnDisplay"},
        };

        /// <summary>
        /// Reverse lookup by code with an exact string match. If two entries ever shared a code,
        /// the first one in enumeration order would win.
        /// </summary>
        public static ScreenID? FromRawValue(this string value)
        {
            // The cast to ScreenID? makes FirstOrDefault return null for an unknown code; without
            // it the default would be member value 0, login, and an unknown code would pass as the
            // login screen. Matching uses string.Equals, which is ordinal and case-sensitive, so
            // "ADSC-100" gives sf while "adsc-100" gives null. A null argument also gives null,
            // because Equals(null) is false for every entry. Each call walks all entries, up to
            // about 60 comparisons.
            return TABLE.Where(kvp => kvp.Value.Equals(value)).Select(kvp => (ScreenID?)kvp.Key).FirstOrDefault();
        }

        /// <summary>
        /// Indexer lookup, so a ScreenID member that is not in TABLE throws KeyNotFoundException.
        /// </summary>
        public static string RawValue(this ScreenID screenID)
        {
            // Example: ScreenID.sf gives "ADSC-100", and ScreenID.MsMessage gives "ADSC-510"
            // because it is the same key as commonMessage. Unlike FromRawValue, this never returns
            // null.
            return TABLE[screenID];
        }
    }
}
