/*
 * Base for cancel-confirmation screens. It shows the subclass's layout, which must hold toolbar
 * and cancel_button. The back icon simply finishes, and the cancel button starts MainActivity with
 * the reload extra and the go-top animation.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using NorsaRa.Services;
using NorsaRa.ViewModels;

namespace NorsaRa.ViewBase
{
    /// <summary>
    /// 中止確認画面の共通部分：中止するとメイン画面へ戻り（再読み込み）、戻るボタンで前の画面へ戻る。
    /// </summary>
    public abstract class TicketCancelActivityBase : BrivarenReactiveActivityBase<EmptyViewModel>
    {
        private readonly int LayoutResId_;

        protected TicketCancelActivityBase(int layoutResId)
        {
            LayoutResId_ = layoutResId;
        }

        public Toolbar Toolbar { get; private set; }
        public Button CancelButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(LayoutResId_);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            CancelButton = FindViewById<Button>(Resource.Id.cancel_button);
            ViewModel = new EmptyViewModel();

            Toolbar.SetNavigationIcon(Resource.Drawable.BRIVAREN3_back_button);
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            CancelButton.Click += (s, e) => ViewModel.ExecuteTransitTask(() =>
            {
                var intent = new Intent(this, typeof(MainActivity));
                // ClearTop finishes every activity above an existing MainActivity in the task, so
                // this screen closes too and no second main screen is stacked on top.
                intent.AddFlags(ActivityFlags.ClearTop);
                intent.PutExtra("isNeedReload", true);
                StartActivity(intent);
                ActivityAnimationService.AnimateGoTop(this);
            });
        }
    }
}
