/*
 * Opens the platform time picker and returns the chosen time as an "hh:mm" string to the parent
 * fragment manager. NewInstance formats the initial TimeSpan into the arguments, and
 * OnCreateDialog parses it back with the same format to seed the hour and minute. The dialog uses
 * a 12-hour view (the false argument). Confirming posts the formatted time under
 * RequestKey/ResultKey.
 */
using Android.OS;
using AndroidX.Fragment.App;
using Android.Widget;
using System;

namespace LordeLor
{
    public class TimePickerDialogFragment : DialogFragment
    {
        public const string RequestKey = $"{nameof(TimePickerDialogFragment)}.Request";
        public const string ResultKey = $"{nameof(TimePickerDialogFragment)}.Result";
        /// <summary>
        /// Two-digit hours and minutes with an escaped colon; e.g. 9h 5m becomes "09:05", and days
        /// and seconds are dropped.
        /// </summary>
        public const string ResultFormat = @"hh\:mm";


        private static class ArgumentName
        {
            public const string InitialTime = nameof(InitialTime);
        }

        public static TimePickerDialogFragment NewInstance(TimeSpan initialTime)
        {
            var fragment = new TimePickerDialogFragment();

            var bundle = new Bundle();
            bundle.PutString(ArgumentName.InitialTime, initialTime.ToString(ResultFormat));
            fragment.Arguments = bundle;

            return fragment;
        }


        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var initialTimeStr = savedInstanceState?.GetString(ArgumentName.InitialTime)
                ?? Arguments.GetString(ArgumentName.InitialTime);
            // The string must match ResultFormat exactly, or ParseExact throws.
            var initialTime = TimeSpan.ParseExact(initialTimeStr, ResultFormat, null);

            return new Android.App.TimePickerDialog(Activity, (s, e) =>
                {
                    // HourOfDay is 0–23 even in the 12-hour view, and seconds are zeroed; e.g.
                    // picking 2:30 PM gives "14:30".
                    var time = new TimeSpan(e.HourOfDay, e.Minute, 0);
                    var timeStr = time.ToString(ResultFormat);
                    MesiaLogger.Debug($"TimePickerDialog selected: {timeStr}");
                    var result = new Bundle();
                    result.PutString(ResultKey, timeStr);
                    ParentFragmentManager.SetFragmentResult(RequestKey, result);
                },
                initialTime.Hours,
                initialTime.Minutes,
                false);
        }
    }
}
