/*
 * Shows the commuter pass from the TicketPurchaseHistoryContext in the launching intent, with the
 * fare not yet fixed, before the user picks dates. The next button runs the view model's command.
 * The view model then emits a context on TransitionTicketPurchaseHistoryDateSelectStream, which
 * opens TicketPurchaseHistoryDateSelectActivity with that context. Both activities serialize the
 * context as JSON under the same extra key, so it passes between screens in one form.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BRIVAREN.Models;
using NorsaRa.ViewModels;
using NorsaRa.ViewBase;
using ReactiveUI;
using System;

namespace NorsaRa
{
    [Activity(Label = "TicketPurchaseHistoryPreConfirmActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketPurchaseHistoryPreConfirmActivity : BrivarenReactiveActivityBase<TicketPurchaseHistoryPreConfirmViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public TextView NextButton { get; private set; }
        public Component.PurchaseCommuterPassInfoView PurchaseCommuterPassInfoView { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_ticket_purchase_history_pre_confirm);

            Toolbar  = FindViewById<Toolbar>(Resource.Id.toolbar);
            NextButton = FindViewById<TextView>(Resource.Id.next_button);
            PurchaseCommuterPassInfoView = FindViewById<Component.PurchaseCommuterPassInfoView>(Resource.Id.purchase_commuter_pass_info_view);

            var paramsCreator = BRIVAREN.Dependency.BRIVARENStandardDIContainer.Container;

            // The view model is built only from the context stored as JSON in the launching
            // intent.
            ViewModel           = new TicketPurchaseHistoryPreConfirmViewModel(
                                    GetFromIntent_TicketContinueContext(Intent)
                                    );

            Toolbar.SetNavigationIcon(Resource.Drawable.nagvigation_backarrow);
            Toolbar.NavigationOnClick += (sender, e) => {

                Finish();

            };

            Toolbar.SetTitleTextColor(Android.Graphics.Color.White);

            this.BindCommand(ViewModel, 
                vm => vm.NextButtonClickCommand, 
                v => v.NextButton);

            // Each emitted context is forwarded unchanged as the JSON payload for the date select
            // screen.
            ViewModel.TransitionTicketPurchaseHistoryDateSelectStream.Subscribe(
                ticketPurchaseHistoryContext => {

                    ViewModel.ExecuteTransitTask(()=>{

                        var intent = TicketPurchaseHistoryDateSelectActivity.GetTransitionIntent(this, ticketPurchaseHistoryContext);
                        StartActivity(intent);

                    });

                }
            );

            //運賃に「未定」を表示したいので-1に設定する。
            var passInfo = this.ViewModel.CommuterPassInfo;
            // Fare is set on the object taken from CommuterPassInfo before it is handed to the
            // view, so the view already sees -1 when it gets PassInfo.
            passInfo.Fare = -1;

            this.PurchaseCommuterPassInfoView.PassInfo = passInfo;
 
        }

        /// <summary>
        /// Writes the context under Intent_ExtraName, the key that
        /// GetFromIntent_TicketContinueContext reads back in OnCreate.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, TicketPurchaseHistoryContext ticketPurchaseHistoryContext){

            var intent = new Intent(activity, typeof(TicketPurchaseHistoryPreConfirmActivity));

            var jsonStr = Newtonsoft.Json.JsonConvert.SerializeObject(ticketPurchaseHistoryContext);
            intent.PutExtra(TicketPurchaseHistoryContext.Intent_ExtraName, jsonStr);

            return intent;

        }

        private TicketPurchaseHistoryContext GetFromIntent_TicketContinueContext(Intent intent){

            var jsonStr = intent.GetStringExtra(TicketPurchaseHistoryContext.Intent_ExtraName);
            return Newtonsoft.Json.JsonConvert.DeserializeObject<TicketPurchaseHistoryContext>(jsonStr);

        }


    }

}
