/*
 * Security code entry screen whose only behaviour here is a help link: tapping the codeHelp view
 * opens a dialog with code_help_message, and its single positive button closes it without doing
 * anything else.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using System;
using System.Reactive.Linq;

namespace NorsaRa
{
    /// <summary>
    /// 画面：セキュリティコード入力
    /// </summary>
    [Activity(Label = "InputSequrityCodeActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class InputSequrityCodeActivity : Activity
    {
        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_input_sequrity_code);

            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            toolbar.SetTitleTextColor(Color.White);

            // Untyped FindViewById is enough because only the Click event is used.
            var codeHelp = FindViewById(Resource.Id.codeHelp);
            codeHelp.Click += (s, e) =>
            {
                // SetCancelable(false) stops back press and outside taps from closing the dialog,
                // so the positive button is the only way out.
                new AlertDialog.Builder(this)
                    .SetMessage(Resource.String.code_help_message)
                    .SetCancelable(false)
                    .SetPositiveButton(Resource.String.show, delegate (object? s1, DialogClickEventArgs e1)
                    {

                    })
                    .Show();
            };
        }
    }
}
