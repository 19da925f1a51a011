/*
 * Shows the reservation announcement as a modal screen whose layout depends on the global pass
 * mode: Electric gets the standard layout and any other mode the bus layout. The close icon
 * finishes the activity inside ExecuteTransitTask. Finish is overridden to play the modal-back
 * animation after the platform finish.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using BRIVAREN.Dependency;
using ReactiveUI;
using NorsaRa.ViewBase;
using Android.Runtime;
using Newtonsoft.Json;
using BRIVAREN.Models;
using NorsaRa.Services;
using Android.Content;
using Android.Views;
using Android.Graphics;
using Android.Content.PM;

namespace NorsaRa
{
    /// <summary>
    /// 学生アナウンス
    /// </summary>
    [Activity(Label = "TicketPurchaseReservedStudentAnnounceActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketPurchaseReservedStudentAnnounceActivity : BrivarenReactiveActivityBase<ViewModels.EmptyViewModel>
    {
        public Toolbar Toolbar { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (AppState.GetInstance().CommuterPassMode == AppState.CommuterPassModeState.Electric)
            {
                // The layout is chosen before FindViewById, so both layouts must contain a view
                // with the toolbar id.
                SetContentView(Resource.Layout.BRIVAREN3_activity_reserved_announce);
            } else
            {
                SetContentView(Resource.Layout.BRIVAREN3_activity_reserved_announce_bus);
            }
            
            // インスタンスを取得
            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);

            // dependency injection
            this.ViewModel = new ViewModels.EmptyViewModel();

            // ナビゲーションバーの設定
            Toolbar.SetNavigationIcon(Resource.Drawable.BRIVAREN3_close_button);
            Toolbar.NavigationOnClick += (sender,e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    Finish();
                });
            };
            Toolbar.SetTitleTextColor(Color.White);
        }

        public override void Finish()
        {
            base.Finish();

            // Runs after base.Finish so that the closing transition uses the modal-back animation,
            // mirroring the AnimateModal call made when the reserved screen opens the announcement
            // screens.
            ActivityAnimationService.AnimateModalBack(this);
        }
    }

}
