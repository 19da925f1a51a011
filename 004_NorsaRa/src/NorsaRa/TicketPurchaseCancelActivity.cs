using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;

namespace NorsaRa
{
    /// <summary>
    /// 定期券購入の中止確認。中止するとメイン画面へ戻り、戻るボタンで購入確認画面へ戻る。
    /// </summary>
    [Activity(Label = "TicketPurchaseCancelActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketPurchaseCancelActivity : BrivarenReactiveActivityBase<EmptyViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public Button CancelButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_ticket_purchase_cancel);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            CancelButton = FindViewById<Button>(Resource.Id.cancel_button);
            ViewModel = new EmptyViewModel();

            Toolbar.SetNavigationIcon(Resource.Drawable.BRIVAREN3_back_button);
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            CancelButton.Click += (s, e) => ViewModel.ExecuteTransitTask(() =>
            {
                var intent = new Intent(this, typeof(MainActivity));
                intent.AddFlags(ActivityFlags.ClearTop);
                intent.PutExtra("isNeedReload", true);
                StartActivity(intent);
                ActivityAnimationService.AnimateGoTop(this);
            });
        }
    }
}
