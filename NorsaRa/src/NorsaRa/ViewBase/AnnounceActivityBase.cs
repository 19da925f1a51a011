/*
 * Base for announcement screens. The subclass passes its layout id, OnCreate shows that layout
 * with a white-titled toolbar whose close icon finishes the screen, and Finish adds the modal back
 * animation to every finish.
 */
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using NorsaRa.Services;

namespace NorsaRa.ViewBase
{
    /// <summary>
    /// お知らせ画面の共通部分：レイアウトを表示し、閉じるボタンで戻る（モーダルの戻りアニメーション）
    /// </summary>
    public abstract class AnnounceActivityBase : BrivarenReactiveActivityBase<ViewModels.EmptyViewModel>
    {
        private readonly int LayoutResId_;

        protected AnnounceActivityBase(int layoutResId)
        {
            LayoutResId_ = layoutResId;
        }

        public Toolbar Toolbar { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Every layout passed in must contain Resource.Id.toolbar; without it FindViewById
            // returns null and the toolbar setup below throws.
            SetContentView(LayoutResId_);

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
