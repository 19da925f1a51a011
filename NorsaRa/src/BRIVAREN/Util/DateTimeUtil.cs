/*
 * Static helpers that format DateTime values as strings, several of them with year, month and day
 * suffixes read from Android string resources. One more converts a nullable DateTime to a UTC
 * DateTimeOffset.
 */
using Android.App;
using System;

namespace BRIVAREN.Util;

public class DateTimeUtil
{
    private DateTimeUtil()
    {

    }
    /// <summary>
    /// Month and day below 10 get a "0" prefix, so 2024-03-07 becomes "2024.03.07".
    /// </summary>
    public static string ToDateString(DateTime dateTime)
    {
        var dateTimeString = "";

        dateTimeString = dateTimeString + dateTime.Year.ToString() + ".";
        if (dateTime.Month < 10)
        {
            dateTimeString += "0";
        }
        dateTimeString = dateTimeString + dateTime.Month.ToString() + ".";
        if (dateTime.Day < 10)
        {
            dateTimeString += "0";
        }
        dateTimeString += dateTime.Day.ToString();
        return dateTimeString;
    }

    /// <summary>
    /// Month and day are padded to two digits and followed by the current culture's abbreviated
    /// weekday in parentheses. Application.Context must be available for the suffix lookups.
    /// </summary>
    public static string ToDateStringJapanese(DateTime dateTime)
    {
        return "" +
            dateTime.Year.ToString() + Application.Context.GetString(Resource.String.date_year_text) +
            string.Format("{0:00}", dateTime.Month) + Application.Context.GetString(Resource.String.date_month_text) +
            string.Format("{0:00}", dateTime.Day) + Application.Context.GetString(Resource.String.text_date) +
            "(" +
            dateTime.ToString("ddd") +
            ")";
    }

    public static string ToDateStringYYYY_MM_DDJapanese(DateTime dateTime)
    {
        return "" +
            dateTime.Year.ToString() + Application.Context.GetString(Resource.String.date_year_text) +
            string.Format("{0:00}", dateTime.Month) + Application.Context.GetString(Resource.String.date_month_text) +
            string.Format("{0:00}", dateTime.Day) + Application.Context.GetString(Resource.String.text_date);
    }

    /// <summary>
    /// Unlike ToDateStringJapanese, month and day are not padded and no weekday is added, so 7
    /// March gives the year and its suffix, then 3 and 7, each with its suffix.
    /// </summary>
    public static string ToDateStringJapaneseForPurchaseTicket(DateTime dateTime)
    {
        return "" +
            dateTime.Year.ToString() + Application.Context.GetString(Resource.String.date_year_text) +
            dateTime.Month.ToString() + Application.Context.GetString(Resource.String.date_month_text) +
            dateTime.Day.ToString() + Application.Context.GetString(Resource.String.text_date);
    }

    public static string ToDateStringYYYY_MM_DD(DateTime dateTime)
    {
        // The invariant culture keeps the output fixed regardless of device settings, e.g.
        // 2024-03-07.
        return dateTime.ToString("yyyy-MM-dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
    }


    public static string ToDateStringYYYY_MM_DDSlash(DateTime dateTime)
    {
        // No culture is given, so the current culture applies and the slash in the format becomes
        // that culture's date separator.
        return dateTime.ToString("yyyy/MM/dd");
    }

    /// <summary>
    /// A null input becomes DateTime.MinValue. SpecifyKind only relabels the value as UTC without
    /// shifting it, and the implicit conversion then gives an offset of zero.
    /// </summary>
    public static DateTimeOffset ToDateTimeOffset(DateTime? dateTime)
    {
        return DateTime.SpecifyKind(dateTime.GetValueOrDefault(), DateTimeKind.Utc);
    }
}
