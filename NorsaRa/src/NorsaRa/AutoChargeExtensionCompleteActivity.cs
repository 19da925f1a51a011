/*
 * Shows the result of an auto-charge extension. GetTransitionIntent serializes an
 * AutoChargeSettingCompleteResult into the intent. OnCreate reads it back, fills in the expiry and
 * amount, and hides whichever of the day and month warnings does not apply. Leaving brings up a
 * reloaded MainActivity instead of the previous screen.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using NorsaRa.Services;
using static NorsaRa.ViewModels.AutoChargeSettingConfirmViewModel;

namespace NorsaRa
{
    /// <summary>
    /// オートチャージ延長の完了画面。新しい有効期限と金額を示し、上限を超えた日・月の警告を出す。
    /// 閉じるとメイン画面へ戻る。
    /// </summary>
    [Activity(Label = "AutoChargeExtensionCompleteActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AutoChargeExtensionCompleteActivity : ReactiveUI.ReactiveActivity
    {
        public Toolbar Toolbar { get; private set; }
        public TextView ExpireText { get; private set; }
        public TextView AmountText { get; private set; }
        public View ErrorLabel1 { get; private set; }
        public View ErrorLabel2 { get; private set; }
        public View TopButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.auto_charge_extension_complete);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolBar);
            ExpireText = FindViewById<TextView>(Resource.Id.expireText);
            AmountText = FindViewById<TextView>(Resource.Id.amountText);
            ErrorLabel1 = FindViewById<View>(Resource.Id.errorLabel1);
            ErrorLabel2 = FindViewById<View>(Resource.Id.errorLabel2);
            TopButton = FindViewById<View>(Resource.Id.topButton);

            Toolbar.SetTitleTextColor(Color.White);
            // The top button closes through the overridden Finish, which goes to the main screen.
            TopButton.Click += (s, e) => Finish();

            // Expects the JSON extra written by GetTransitionIntent, so the activity must be
            // started through that method.
            var result = GetFromIntent_Result(Intent);
            ExpireText.Text = result.Expire;
            // The amount is shown with group separators, no decimals and the yen suffix. For
            // example, 12000 becomes 12,000 followed by scr_yen in a culture that groups with
            // commas.
            AmountText.Text = string.Format("{0:#,0}", result.AutoChargeAmount) + GetString(Resource.String.scr_yen);
            // Each warning is set to Gone, taking no space, unless its over flag is set, so a
            // warning shows only when its limit was passed.
            if (!result.IsTotalOfDayResultOver)
            {
                ErrorLabel1.Visibility = ViewStates.Gone;
            }
            if (!result.IsTotalOfMonthResultOver)
            {
                ErrorLabel2.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// 閉じるとメイン画面を再読み込みして前面に出す（base.Finishは呼ばない）
        /// </summary>
        public override void Finish()
        {
            // When MainActivity is already in the task, ClearTop closes the activities above it,
            // this one included, which is why base.Finish is not called.
            var intent = new Intent(this, typeof(MainActivity));
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.PutExtra("isNeedReload", true);
            StartActivity(intent);
            ActivityAnimationService.AnimateGoTop(this);
        }

        public static Intent GetTransitionIntent(Activity activity, AutoChargeSettingCompleteResult result)
        {
            var intent = new Intent(activity, typeof(AutoChargeExtensionCompleteActivity));
            intent.PutExtra(AutoChargeSettingCompleteResult.Intent_ExtraName, JsonConvert.SerializeObject(result));
            return intent;
        }

        private AutoChargeSettingCompleteResult GetFromIntent_Result(Intent intent)
        {
            return JsonConvert.DeserializeObject<AutoChargeSettingCompleteResult>(intent.GetStringExtra(AutoChargeSettingCompleteResult.Intent_ExtraName));
        }
    }
}
