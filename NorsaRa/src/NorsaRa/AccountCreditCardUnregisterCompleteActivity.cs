/*
 * Confirms that a card was unregistered and leads back to the main screen. Finish is overridden,
 * so both the top button and any other call to Finish start MainActivity with ClearTop and
 * isNeedReload set to true, then play the go-to-top animation.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using NorsaRa.Services;
using ReactiveUI;

namespace NorsaRa
{
    [Activity(Label = "AccountCreditCardUnregisterCompleteActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AccountCreditCardUnregisterCompleteActivity : ReactiveActivity
    {
        /// <summary>
        /// ヘッダー
        /// </summary>
        public Toolbar Toolbar { get; private set; }
        public View TopButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.account_credit_card_unregister_complete);

            // ヘッダー
            this.Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            this.TopButton = FindViewById<View>(Resource.Id.topbutton);

            Toolbar.SetTitleTextColor(Color.White);


            TopButton.Click += (s, e) => this.Finish();
        }

        /// <summary>
        /// base.Finish is never called. This screen goes away only when ClearTop closes the
        /// activities above an existing MainActivity in the task.
        /// </summary>
        public override void Finish()
        {
            Intent intent = new Intent(this, typeof(MainActivity));
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.PutExtra("isNeedReload", true);
            StartActivity(intent);
            ActivityAnimationService.AnimateGoTop(this);
        }
    }
}
