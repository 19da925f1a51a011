/*
 * Shows the pass about to be renewed before any term is chosen, with its fare marked as undecided,
 * and leads on to the term and end-date selection screen. The context comes in as JSON and is
 * handed to the view model. On Next, the view model's transition stream passes that context on,
 * serialized again, to TicketContinueDateSelectActivity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using BRIVAREN.Models;
using BRIVAREN.ViewModels;
using NorsaRa.ViewBase;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// 継続購入する定期券の確認（運賃は未定と表示）。次へで継続終了日の選択へ進む。
    /// </summary>
    [Activity(Label = "TicketContinuePreConfirmActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketContinuePreConfirmActivity : BrivarenReactiveActivityBase<TicketContinuePreConfirmViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public TextView NextButton { get; private set; }
        public Component.PurchaseCommuterPassInfoView PurchaseCommuterPassInfoView { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_ticket_continue_pre_confirm);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            NextButton = FindViewById<TextView>(Resource.Id.next_button);
            PurchaseCommuterPassInfoView = FindViewById<Component.PurchaseCommuterPassInfoView>(Resource.Id.purchase_commuter_pass_info_view);

            // Unlike the date-select screen, this view model takes only the context and no
            // purchase service.
            ViewModel = new TicketContinuePreConfirmViewModel(GetFromIntent_TicketContinueContext(Intent));

            Toolbar.SetNavigationIcon(Resource.Drawable.nagvigation_backarrow);
            // Back closes the screen directly, without ExecuteTransitTask, unlike the forward
            // transition below.
            Toolbar.NavigationOnClick += (sender, e) => Finish();
            Toolbar.SetTitleTextColor(Android.Graphics.Color.White);

            this.BindCommand(ViewModel, vm => vm.NextButtonClickCommand, v => v.NextButton);

            // The stream carries the context to pass forward. Because it is serialized again, the
            // next screen works on its own deserialized copy.
            ViewModel.TransitionTicketContinueDateSelectStream.Subscribe(ticketContinueContext =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    StartActivity(TicketContinueDateSelectActivity.GetTransitionIntent(this, ticketContinueContext));
                });
            });

            // Fare -1 shows the fare as undecided; it is set before the view gets the pass.
            var passInfo = ViewModel.CommuterPassInfo;
            passInfo.Fare = -1;
            PurchaseCommuterPassInfoView.PassInfo = passInfo;
        }

        /// <summary>
        /// Writes the context as JSON under the extra name that GetFromIntent_TicketContinueContext
        /// reads back.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, TicketPurchaseHistoryContext ticketContinueContext)
        {
            var intent = new Intent(activity, typeof(TicketContinuePreConfirmActivity));
            intent.PutExtra(TicketPurchaseHistoryContext.Intent_ExtraName, Newtonsoft.Json.JsonConvert.SerializeObject(ticketContinueContext));
            return intent;
        }

        private TicketPurchaseHistoryContext GetFromIntent_TicketContinueContext(Intent intent)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<TicketPurchaseHistoryContext>(intent.GetStringExtra(TicketPurchaseHistoryContext.Intent_ExtraName));
        }
    }
}
