/*
 * Shows a date picker dialog and returns the chosen date as a yyyy-MM-dd string through the
 * fragment result API. NewInstance stores the initial date and the optional bounds as strings in
 * the fragment arguments. OnCreateDialog parses them back, builds the Android DatePickerDialog and
 * applies the bounds. A listener registered on the parent fragment manager under RequestKey reads
 * the chosen string under ResultKey.
 */
using AndroidX.Fragment.App;
using Android.OS;
using Android.App;
using Android.Content;

namespace LordeLor
{
    public class DatePickerDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
        public const string RequestKey = "DatePickerDialogFragment.Request";
        public const string ResultKey = "DatePickerDialogFragment.Result";
        public const string ResultFormat = "yyyy-MM-dd";

        private static class ArgumentName
        {
            public const string InitialDate = "InitialDate";
            public const string MinimumDate = "MinimumDate";
            public const string MaximumDate = "MaximumDate";
        }

        /// <summary>
        /// Null bounds are left out of the bundle. OnCreateDialog then reads them back as null and
        /// leaves the picker unbounded on that side.
        /// </summary>
        public static DatePickerDialogFragment NewInstance(DateTime initialDate, DateTime? minimumDate, DateTime? maximumDate)
        {
            var fragment = new DatePickerDialogFragment();
            var args = new Bundle();
            args.PutString(ArgumentName.InitialDate, initialDate.ToString(ResultFormat));
            if (minimumDate != null)
            {
                args.PutString(ArgumentName.MinimumDate, minimumDate.Value.ToString(ResultFormat));
            }
            if (maximumDate != null)
            {
                args.PutString(ArgumentName.MaximumDate, maximumDate.Value.ToString(ResultFormat));
            }
            fragment.Arguments = args;
            return fragment;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Saved state is used only when it holds an initial date; otherwise the arguments
            // written by NewInstance are read.
            var args = savedInstanceState != null && savedInstanceState.ContainsKey(ArgumentName.InitialDate)
                ? savedInstanceState
                : this.Arguments;

            var initialDateString = args.GetString(ArgumentName.InitialDate);
            // Throws FormatException when the stored string does not match yyyy-MM-dd.
            var initialDate = DateTime.ParseExact(initialDateString, ResultFormat, null);

            var minimumDateString = args.GetString(ArgumentName.MinimumDate);
            var maximumDateString = args.GetString(ArgumentName.MaximumDate);

            var dialog = new DatePickerDialog(
                this.Activity!,
                (s, e) =>
                {
                    var dateTime = e.Date;
                    var date = dateTime.ToString(ResultFormat);
                    MesiaLogger.Debug($"DatePickerDialog selected: {date}");
                    var result = new Bundle();
                    result.PutString(ResultKey, date);
                    // The result is posted to the parent fragment manager on each selection, so
                    // the listener must be registered there under RequestKey.
                    this.ParentFragmentManager.SetFragmentResult(RequestKey, result);
                },
                initialDate.Year,
                initialDate.Month - 1,
                initialDate.Day);

            if (!string.IsNullOrEmpty(minimumDateString))
            {
                // The string has no offset, so it is read as local midnight of that day; the
                // DatePicker bounds take epoch milliseconds.
                var minimumDate = DateTimeOffset.ParseExact(minimumDateString, ResultFormat, null);
                dialog.DatePicker!.MinDate = minimumDate.ToUnixTimeMilliseconds();
            }
            if (!string.IsNullOrEmpty(maximumDateString))
            {
                var maximumDate = DateTimeOffset.ParseExact(maximumDateString, ResultFormat, null);
                dialog.DatePicker!.MaxDate = maximumDate.ToUnixTimeMilliseconds();
            }
            return dialog;
        }
    }
}
