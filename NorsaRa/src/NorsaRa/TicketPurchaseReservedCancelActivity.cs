/*
 * Asks the user to confirm cancelling a reserved pass purchase. OnCreate builds the view model
 * with the injected ticket purchase service. The cancel button awaits DeletePassReservationAsync,
 * and a subscription to the view model's TicketPurchaseReservedCancelStream opens the completion
 * screen each time that stream emits. The toolbar's back icon just finishes the activity.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using BRIVAREN.Dependency;
using ReactiveUI;
using Android.Graphics;
using Android.Content.PM;
using Android.Content;
using NorsaRa.Services;
using NorsaRa.ViewBase;

namespace NorsaRa
{
    /// <summary>
    /// 定期券先取り予約キャンセル確認ダイアログ
    /// </summary>
    [Activity(Label = "TicketPurchaseReservedCancelActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketPurchaseReservedCancelActivity : BrivarenReactiveActivityBase<ViewModels.TicketPurchaseReservedCancelViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        /// <summary>
        /// Typed as Button, unlike the generic View buttons on the other reservation screens.
        /// </summary>
        public Button CancelButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.BRIVAREN3_activity_reserved_cancel);

            // インスタンスを取得
            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            CancelButton = FindViewById<Button>(Resource.Id.cancel_button);

            // dependency injection
            var ticketPurchaseService = BRIVARENStandardDIContainer.Container.GetInstance<ITicketPurchaseService>();
            this.ViewModel = new ViewModels.TicketPurchaseReservedCancelViewModel(ticketPurchaseService);

            // ナビゲーションバーの設定
            Toolbar.SetNavigationIcon(Resource.Drawable.BRIVAREN3_back_button);
            Toolbar.NavigationOnClick += (s, e) =>
            {
                this.Finish();
            };
            Toolbar.SetTitleTextColor(Color.White);

            CancelButton.Click += async (sender, e) =>
            {
                // No navigation happens here. The completion screen is started only by the stream
                // subscription below.
                await ViewModel.DeletePassReservationAsync();
            };

            // The subscription is made once in OnCreate, and each emission starts a new completion
            // activity inside ExecuteTransitTask.
            ViewModel.TicketPurchaseReservedCancelStream.Subscribe(_ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    // The completion screen needs no extras.
                    Intent intent = new Intent(this, typeof(TicketPurchaseReservedCancelCompleteActivity));
                    StartActivity(intent);
                });
            });

           
        }
    }
}
