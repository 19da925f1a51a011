/*
 * Year-and-month value used for dropdown labels. Between produces every month in an inclusive
 * range, and ToString renders the fixed-width label whose length StringLength records.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LordeLor
{
    /// <summary>
    /// プルダウン画面の「YYYY年MM月」表示に利用する
    /// </summary>
    class YearMonth : IEquatable<YearMonth>
    {
        public int Year { get; set; }
        public int Month { get; set; }

        public YearMonth(int year, int month)
        {
            Year = year;
            Month = month;
        }

        public YearMonth(DateTime dateTime)
        {
            Year = dateTime.Year;
            Month = dateTime.Month;
        }

        public bool Equals(YearMonth other)
        {
            return Year == other.Year && Month == other.Month;
        }

        public override string ToString()
        {
            // D4 and D2 zero-pad, so (2020, 3) prints as "2020年03月".
            return $"{Year:D4}年{Month:D2}月";
        }

        public DateTime ToDateTime()
        {
            // The day is fixed to 1; a Month outside 1–12 makes the DateTime constructor throw.
            return new DateTime(Year, Month, 1);
        }

        public static IEnumerable<YearMonth> Between(DateTime from, DateTime to)
        {
            // The count includes both end months. For example, 2019-11 to 2020-02 gives 1*12 + (2
            // - 11 + 1) = 4, producing Nov, Dec, Jan and Feb. If to falls one month before from,
            // span is 0 and the result is empty; an earlier to makes span negative, and Range
            // throws.
            int span = (to.Year - from.Year) * 12 + (to.Month - from.Month + 1);

            return Enumerable.Range(0, span)
                .Select(m => new YearMonth(from.AddMonths(m)));
        }

        // 年数4桁、月数2桁固定
        public static readonly int StringLength = new YearMonth(2000, 1).ToString().Length;
    }
}
