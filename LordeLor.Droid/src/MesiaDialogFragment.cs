/*
 * Builds non-cancellable alert dialogs with one, two or three buttons. The static factories pack
 * the title, message and button labels into the fragment's arguments Bundle. OnCreateDialog reads
 * them back and adds the negative and neutral buttons only when their labels were stored. Only the
 * positive button acts: it runs the action held by the hosting activity when that activity
 * implements MesiaDialogFragmentListener. The other buttons just close the dialog.
 */
using Android.Content;
using Android.Support.V4.App;
using Android.OS;
using Android.App;
using Xamarin.Forms;

namespace LordeLor.Droid {
  public class MesiaDialogFragment : Android.Support.V4.App.DialogFragment {

    private const string ARG_TITLE = "title";
    private const string ARG_MESSAGE = "message";
    private const string ARG_YES_TITLE = "yes-title";
    private const string ARG_NO_TITLE = "no-title";
    private const string ARG_CANCEL_TITLE = "cancel-title";

    private MesiaDialogFragmentListener Listener { get; set; }

    public override void OnAttach(Context context) {
      base.OnAttach(context);
      // Listener stays null if the activity doesn't implement the interface, and the positive
      // button then only dismisses the dialog.
      if (Activity is MesiaDialogFragmentListener) Listener = Activity as MesiaDialogFragmentListener;
    }

    public override Dialog OnCreateDialog(Bundle savedInstanceState) {
      var title = Arguments.GetString(ARG_TITLE);
      var message = Arguments.GetString(ARG_MESSAGE);
      var yesTitle = Arguments.GetString(ARG_YES_TITLE);
      var noTitle = Arguments.GetString(ARG_NO_TITLE);
      var cancelTitle = Arguments.GetString(ARG_CANCEL_TITLE);

      var builder = new AlertDialog.Builder(Context);
      builder.SetTitle(title)
          .SetMessage(message)
          .SetCancelable(false)
          .SetPositiveButton(yesTitle, (sender, e) => {
            // Runs whatever action the activity holds when the button is clicked, not when the
            // dialog was made; a null action runs nothing.
            Listener?.MesiaDialogPositiveButtonClickAction?.Invoke();
          });
      // A key that was never stored reads back as null, so an InfoDialog gets only the positive
      // button.
      if (noTitle != null) builder.SetNegativeButton(noTitle, (sender, e) => { });
      if (cancelTitle != null) builder.SetNeutralButton(cancelTitle, (sender, e) => { });
      return builder.Create();
    }

    public static MesiaDialogFragment InfoDialog(string title, string message, string yesTitle) {
      return NewInstance(title, message, yesTitle, null, null);
    }

    public static MesiaDialogFragment YesNoDialog(string title, string message, string yesTitle, string noTitle) {
      return NewInstance(title, message, yesTitle, noTitle, null);
    }

    public static MesiaDialogFragment YesNoCancelDialog(string title, string message, string yesTitle, string noTitle, string cancelTitle) {
      return NewInstance(title, message, yesTitle, noTitle, cancelTitle);
    }

    private static MesiaDialogFragment NewInstance(string title, string message, string yesTitle, string noTitle, string cancelTitle) {
      // The labels go into Arguments, not fields, so the system can restore them when it recreates
      // the fragment.
      Bundle args = new Bundle();
      args.PutString(ARG_TITLE, title);
      args.PutString(ARG_MESSAGE, message);
      args.PutString(ARG_YES_TITLE, yesTitle);
      if (noTitle != null) args.PutString(ARG_NO_TITLE, noTitle);
      if (cancelTitle != null) args.PutString(ARG_CANCEL_TITLE, cancelTitle);
      return new MesiaDialogFragment { Arguments = args };
    }
  }
}
