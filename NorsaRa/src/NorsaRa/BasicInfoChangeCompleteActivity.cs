/*
 * Completion screen after basic info changes. Its only action, the top button, calls the
 * overridden Finish, which starts MainActivity as a fresh task instead of returning to the
 * previous screen.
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
    /// 基本情報（会員情報）変更の完了画面。トップへボタンでメイン画面を読み込み直す。
    /// </summary>
    [Activity(Label = "BasicInfoChangeCompleteActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class BasicInfoChangeCompleteActivity : BrivarenReactiveActivityBase<EmptyViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public View TopButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_basic_info_change_complete);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            TopButton = FindViewById<View>(Resource.Id.top_button);
            // Finish calls ExecuteTransitTask on this EmptyViewModel, so it has to be set before
            // any tap.
            ViewModel = new EmptyViewModel();

            Toolbar.SetTitleTextColor(Color.White);
            TopButton.Click += (s, e) => Finish();
        }

        /// <summary>
        /// 閉じるとメイン画面へ戻る（変更した会員情報を読み込み直す）
        /// </summary>
        public override void Finish()
        {
            ViewModel.ExecuteTransitTask(() =>
            {
                var intent = new Intent(this, typeof(MainActivity));
                // ClearTask together with NewTask ends every activity in the task, this screen
                // included, and makes MainActivity the new root, so base.Finish is not called.
                intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                intent.PutExtra("isNeedReload", true);
                StartActivity(intent);
                ActivityAnimationService.AnimateGoTop(this);
            });
        }
    }
}
