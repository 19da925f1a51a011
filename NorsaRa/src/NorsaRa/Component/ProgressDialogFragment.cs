/*
 * A dialog fragment that shows a spinner with a loading message. The user cannot dismiss it by
 * pressing back or tapping outside, so the code that shows it must dismiss it.
 */
using AndroidX.Fragment.App;
using Android.App;
using Android.Content;
using Android.OS;
using System;
using System.Text;

namespace NorsaRa.Component
{
    public class ProgressDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The fragment's Cancelable and the dialog's own settings both block dismissal by the
            // user.
            Cancelable = false;
            ProgressDialog dialog = new ProgressDialog(Activity);
            dialog.SetMessage(Application.Context.GetString(Resource.String.loading_check));
            dialog.SetCancelable(false);
            dialog.SetCanceledOnTouchOutside(false);
            dialog.SetProgressStyle(ProgressDialogStyle.Spinner);

            return dialog;
        }
    }
}
