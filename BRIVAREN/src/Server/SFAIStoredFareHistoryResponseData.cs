/*
 * Turns the IR_SFHistory child list of a TargetDataContents into a list of SFHistory rows, each
 * holding seven strings, and lets a row test whether its date text reads as a month and day.
 */
using BRIVAREN.Response;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVAREN.Server
{
    /// <summary>
    /// 利用履歴
    /// </summary>
    public class SFAIStoredFareHistoryResponseData
    {
        /// <summary>
        /// Starts empty, and the factory below also gives an empty list rather than null.
        /// </summary>
        public List<SFHistory> IR_SFHistory = new List<SFHistory>();

        public class SFHistory
        {
            public string IR_Date;
            public string IR_Kind1;
            public string IR_Station1;
            public string IR_Balance;
            public string IR_Kind2;
            public string IR_Station2;
            public string IR_Difference;

            /// <summary>
            /// True only when IR_Date is non-empty and parses exactly as MM/dd in en-US, e.g.
            /// "03/15" is true, while "13/01" or "" is false. With no year in the text, the current
            /// year is used, so "02/29" is true only in leap years.
            /// </summary>
            public bool isError
            {
                get
                {
                    if (!string.IsNullOrEmpty(this.IR_Date))
                    {
                        DateTime sfdate;
                        return DateTime.TryParseExact(
                                this.IR_Date,
                                "MM/dd",
                                new System.Globalization.CultureInfo("en-US"),
                                System.Globalization.DateTimeStyles.None,
                                out sfdate);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// A null child list gives an empty list; otherwise rows keep the source order and missing
        /// fields become empty strings.
        /// </summary>
        public static SFAIStoredFareHistoryResponseData FromTargetDataContents(TargetDataContents contents)
        {
            var result = new SFAIStoredFareHistoryResponseData
            {
                IR_SFHistory = contents.ChildContentsList("IR_SFHistory")?.Select(x => new SFHistory
                {
                    IR_Date = x["IR_Date"]?.Text ?? "",
                    IR_Kind1 = x["IR_Kind1"]?.Text ?? "",
                    IR_Station1 = x["IR_Station1"]?.Text ?? "",
                    IR_Balance = x["IR_Balance"]?.Text ?? "",
                    IR_Kind2 = x["IR_Kind2"]?.Text ?? "",
                    IR_Station2 = x["IR_Station2"]?.Text ?? "",
                    IR_Difference = x["IR_Difference"]?.Text ?? ""
                })?.ToList() ?? new List<SFHistory>()
            };
            return result;
        }
    }
}
