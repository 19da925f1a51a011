using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using NorsaRa.Services;
using NorsaRa.ViewBase;

namespace NorsaRa
{
    /// <summary>
    /// 鉄道定期券の予約についてのお知らせ（閉じるボタンで戻る）
    /// </summary>
    [Activity(Label = "AnnounceReservedActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AnnounceReservedActivity : BrivarenReactiveActivityBase<ViewModels.EmptyViewModel>
    {
        public Toolbar Toolbar { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_announce_reserved);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            this.ViewModel = new ViewModels.EmptyViewModel();

            Toolbar.SetNavigationIcon(Resource.Drawable.BRIVAREN3_close_button);
            Toolbar.NavigationOnClick += (sender, e) => ViewModel.ExecuteTransitTask(() => Finish());
            Toolbar.SetTitleTextColor(Color.White);
        }

        public override void Finish()
        {
            base.Finish();
            ActivityAnimationService.AnimateModalBack(this);
        }
    }
}
