/*
 * Shows a completion message from the caller and, when closed, returns to the main screen with a
 * reload request. The message travels under Intent_MESSAGE from GetTransitionIntent. The top
 * button and any other Finish call both go through the override, which starts MainActivity instead
 * of finishing this activity directly.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;

namespace NorsaRa
{
    /// <summary>
    /// リカバリ（処理中断からの再開）の完了画面。呼び出し元が渡したメッセージを表示し、
    /// 閉じるとメイン画面を読み込み直す。
    /// </summary>
    [Activity(Label = "RecoveryCompleteActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class RecoveryCompleteActivity : BrivarenReactiveActivityBase<EmptyViewModel>
    {
        /// <summary>
        /// Key shared by GetTransitionIntent and OnCreate.
        /// </summary>
        public const string Intent_MESSAGE = "MESSAGE";

        public Toolbar Toolbar { get; private set; }
        public TextView MessageText { get; private set; }
        public View TopButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_recovery_complete);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            MessageText = FindViewById<TextView>(Resource.Id.message_text);
            TopButton = FindViewById<View>(Resource.Id.top_button);
            ViewModel = new EmptyViewModel();

            Toolbar.SetTitleTextColor(Color.White);
            // A missing extra gives null, which leaves the text view empty.
            MessageText.Text = Intent.GetStringExtra(Intent_MESSAGE);
            TopButton.Click += (s, e) => Finish();
        }

        /// <summary>
        /// 閉じるとメイン画面を読み込み直して前面に出す（base.Finishは呼ばない）
        /// </summary>
        public override void Finish()
        {
            var intent = new Intent(this, typeof(MainActivity));
            // With ClearTop, if MainActivity is already in the task, every activity above it is
            // finished, this one included; this is how the screen closes without base.Finish.
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.PutExtra("isNeedReload", true);
            StartActivity(intent);
            ActivityAnimationService.AnimateModalBack(this);
        }

        public static Intent GetTransitionIntent(Activity activity, string message)
        {
            var intent = new Intent(activity, typeof(RecoveryCompleteActivity));
            intent.PutExtra(Intent_MESSAGE, message);
            return intent;
        }
    }
}
