/*
 * Builds a non-cancelable alert dialog with one, two or three buttons. The static factories put
 * the title, message and button labels in the fragment arguments and leave out absent labels.
 * OnCreateDialog reads them back and adds the negative and neutral buttons only when their labels
 * exist. The positive button runs the hosting activity's MesiaDialogPositiveButtonClickAction,
 * found through MesiaDialogFragmentListener when the fragment attaches; the other buttons only
 * close the dialog.
 */
using AndroidX.Fragment.App;
using Android.OS;
using Android.App;
using Android.Content;

namespace LordeLor
{
    public class MesiaDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
        const string ARG_TITLE = "title";
        const string ARG_MESSAGE = "message";
        const string ARG_YES_TITLE = "yes-title";
        const string ARG_NO_TITLE = "no-title";
        const string ARG_CANCEL_TITLE = "cancel-title";

        MesiaDialogFragmentListener Listener { get; set; }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            // If the activity does not implement the listener, Listener stays null and the
            // positive button only closes the dialog.
            if (Activity is MesiaDialogFragmentListener)
            {
                Listener = Activity as MesiaDialogFragmentListener;
            }
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Reads only from Arguments, so the fragment must be created through one of the
            // factories; absent labels come back as null.
            var title = Arguments.GetString(ARG_TITLE);
            var message = Arguments.GetString(ARG_MESSAGE);
            var yesTitle = Arguments.GetString(ARG_YES_TITLE);
            var noTitle = Arguments.GetString(ARG_NO_TITLE);
            var cancelTitle = Arguments.GetString(ARG_CANCEL_TITLE);

            var builder = new AlertDialog.Builder(Context);
            // Not cancelable, so a back press or a tap outside the dialog does not dismiss it; the
            // user must pick a button.
            builder.SetTitle(title)
                .SetMessage(message)
                .SetCancelable(false)
                .SetPositiveButton(yesTitle, (sender, e) =>
                {
                    // The activity's action is read at click time, so it must be set before the
                    // user taps. If the listener exists but the action is null, nothing runs.
                    Listener?.MesiaDialogPositiveButtonClickAction?.Invoke();
                });
            if (noTitle != null)
            {
                // The handlers are empty because AlertDialog closes itself after any button tap,
                // so these buttons only dismiss.
                builder.SetNegativeButton(noTitle, (sender, e) =>
                {
                });
            }
            if (cancelTitle != null)
            {
                builder.SetNeutralButton(cancelTitle, (sender, e) =>
                {
                });
            }

            return builder.Create();
        }

        public static MesiaDialogFragment InfoDialog(string title, string message, string yesTitle)
        {
            return MesiaDialogFragment.NewInstance(title, message, yesTitle, null, null);
        }

        public static MesiaDialogFragment YesNoDialog(string title, string message, string yesTitle, string noTitle)
        {
            return MesiaDialogFragment.NewInstance(title, message, yesTitle, noTitle, null);
        }

        public static MesiaDialogFragment YesNoCancelDialog(string title, string message, string yesTitle, string noTitle, string cancelTitle)
        {
            return MesiaDialogFragment.NewInstance(title, message, yesTitle, noTitle, cancelTitle);
        }

        /// <summary>
        /// Null labels are not stored, so GetString returns null for them and OnCreateDialog leaves
        /// out those buttons.
        /// </summary>
        static MesiaDialogFragment NewInstance(string title, string message, string yesTitle, string noTitle, string cancelTitle)
        {
            var args = new Bundle();
            args.PutString(ARG_TITLE, title);
            args.PutString(ARG_MESSAGE, message);
            args.PutString(ARG_YES_TITLE, yesTitle);
            if (noTitle != null)
            {
                args.PutString(ARG_NO_TITLE, noTitle);
            }
            if (cancelTitle != null)
            {
                args.PutString(ARG_CANCEL_TITLE, cancelTitle);
            }
            var fragment = new MesiaDialogFragment { Arguments = args };
            return fragment;
        }
    }
}
