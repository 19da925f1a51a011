/*
 * Shows the completion screen after a credit card setting change. The only way out leads to
 * MainActivity. The top button runs Finish inside the view model's transit task, and the Finish
 * override starts MainActivity instead of calling the base Finish.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using BRIVAREN.Dependency;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;

namespace NorsaRa
{
    [Activity(Label = "AccountCreditCardSettingChangeCompleteActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class AccountCreditCardSettingChangeCompleteActivity : BrivarenReactiveActivityBase<EmptyViewModel>
    {
        public Toolbar Toolbar { get; private set; }

        // トップ画面へ戻るボタン
        public Android.Views.View TopButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.m020_01_account_credit_card_setting_cmp_dia);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            TopButton = FindViewById<Android.Views.View>(Resource.Id.topProgressButton);

            Toolbar.SetTitleTextColor(Color.White);

            // An empty view model is created only so that ExecuteTransitTask is available for the
            // button handler.
            ViewModel = new EmptyViewModel();

            TopButton.Click += TopButton_Click;
        }

        private void TopButton_Click(Object sender, EventArgs e)
        {
            ViewModel.ExecuteTransitTask(() =>
            {
                Finish();
            });
        }

        // 終了時はトップ画面へ戻る
        public override void Finish()
        {
            var intent = new Intent(this, typeof(MainActivity));
            // ClearTop makes an existing MainActivity in the task come forward, and the screens
            // above it are removed.
            intent.AddFlags(ActivityFlags.ClearTop);
            // MainActivity receives true under the isNeedReload key.
            intent.PutExtra("isNeedReload", true);
            StartActivity(intent);
            ActivityAnimationService.AnimateGoTop(this);
        }
    }
}
