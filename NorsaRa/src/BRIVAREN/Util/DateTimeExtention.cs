/*
 * Extension methods on DateTime: an inclusive range test and shortcuts to DateTimeUtil's Japanese
 * date formatters.
 */
using System;

namespace BRIVAREN.Util;

public static class DateTimeExtention
{
    /// <summary>
    /// Both ends are inclusive; if from is later than to, the result is always false.
    /// </summary>
    public static bool IsBetween(this DateTime self, DateTime from, DateTime to)
    {
        return from <= self && to >= self;
    }

    public static string ToDateStringJapanese(this DateTime self) => DateTimeUtil.ToDateStringJapanese(self);

    public static string ToDateStringJapaneseForPurchaseTicket(this DateTime self) => DateTimeUtil.ToDateStringJapaneseForPurchaseTicket(self);
}
