/*
 * Builds a year-and-month picker dialog whose range, initial selection and result all go through
 * the hosting Activity, which must implement IYearMonthSelectDialogFragmentListener or the cast
 * throws. The year and month NumberPickers get labelled display values, and the current value is
 * applied if the listener supplies one. Confirming sends the choice back as a year followed by a
 * two-digit month.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using System;

namespace NorsaRa.Component
{
    /// <summary>
    /// Dialog表示用クラス
    /// 年月選択ダイアログとして使用する
    /// </summary>
    public class YearMonthSelectDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(Activity);

            // レイアウトの取得とダイアログへの設定
            View layout = Activity.LayoutInflater.Inflate(Resource.Layout.yearmonth_select_dialog, null);
            NumberPicker monthPicker = (NumberPicker)layout.FindViewById(Resource.Id.yearmonthpicker_month);
            NumberPicker yearPicker = (NumberPicker)layout.FindViewById(Resource.Id.yearmonthpicker_year);

            // IYearMonthSelectDialogFragmentListenerの最小/最大年を取得して選択範囲の設定を行う
            var listener = (IYearMonthSelectDialogFragmentListener)Activity;
            // Picker values are the years themselves, so MinValue and MaxValue come straight from
            // the listener, and each label is a number plus a localised suffix.
            var fromYear = listener.GetFromYear();
            var toYear = listener.GetToYear();
            List<string> dispYears = new List<string>();
            List<string> dispMonths = new List<string>();
            foreach (var i in Enumerable.Range(fromYear, toYear))
            {
                dispYears.Add(i + GetString(Resource.String.year));
            }
            foreach (var i in Enumerable.Range(1, 12))
            {
                dispMonths.Add(i + GetString(Resource.String.month));
            }
            yearPicker.MinValue = fromYear;
            yearPicker.MaxValue = toYear;
            // Defaults to the first year and month 1 before SetCurrentValue may override them.
            yearPicker.Value = fromYear;
            yearPicker.SetDisplayedValues(dispYears.ToArray());
            monthPicker.MinValue = 1;
            monthPicker.MaxValue = 12;
            monthPicker.Value = 1;
            monthPicker.SetDisplayedValues(dispMonths.ToArray());

            SetCurrentValue(listener, yearPicker, monthPicker);

            // ダイアログのイベントハンドリング
            builder.SetView(layout)                                 // ダイアログのレイアウトと各ボタンの押下時の処理を登録
                   .SetPositiveButton(GetString(Resource.String.yes), (s1, e1) =>
                   {
                       // The :00 format pads the month to two digits, so month 3 becomes "03".
                       // This gives the six-character shape that SetCurrentValue parses for
                       // four-digit years.
                       string yearMonth = $"{yearPicker.Value}{monthPicker.Value:00}";
                       listener.YearMonthSelectDialogFragmentOnDateSet(yearMonth);
                   })
                   .SetNegativeButton(GetString(Resource.String.no), (sender, e) => { });

            return builder.Create();
        }

        /// <summary>
        /// 現在対象年月の値を編集する
        /// </summary>
        /// <param name="listener"></param>
        /// <param name="yearPicker"></param>
        /// <param name="monthPicker"></param>
        private void SetCurrentValue(IYearMonthSelectDialogFragmentListener listener, NumberPicker yearPicker, NumberPicker monthPicker)
        {
            // A null or empty value keeps the defaults set by the caller.
            var currentValue = listener.GetCurrentYearMonth();
            if (string.IsNullOrEmpty(currentValue))
            {
                return;
            }

            try
            {
                // Exactly six characters are required: the first four are the year and the last
                // two the month. A wrong length throws, and that exception, like any other here,
                // is swallowed below, so the pickers keep their defaults.
                if (currentValue.Length != 6)
                {
                    throw new ArgumentException("invalid CurrentYearMonth");
                }
                var year = currentValue.Substring(0, 4);
                var month = currentValue.Substring(4, 2);
                // Values are applied only when both parts parse as integers.
                if (int.TryParse(year, out int yearNum) && int.TryParse(month, out int monthNum))
                {
                    yearPicker.Value = yearNum;
                    monthPicker.Value = monthNum;
                }
            }
#pragma warning disable CA1031 // Do not catch general exception types
            catch (Exception)
            {
            }
#pragma warning restore CA1031
        }
    }
}
