/*
 * Leads into one of two refund paths. OnCreate restores the TicketRefundContext from the intent's
 * JSON extra and gives only that to the view model. Pressing Next runs NextButtonClickCommand. The
 * view model answers by emitting a context on TransitionTicketRefundConfirmStream or on
 * TransitionTicketRefundBankSelectStream, and each stream opens its own screen.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using BRIVAREN.Models;
using BRIVAREN.ViewModels;
using Newtonsoft.Json;
using NorsaRa.ViewBase;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// 定期券の払いもどしの注意事項。次へはビューモデルのコマンドに結ぶ（払いもどし方法で次の画面が決まる：
    /// クレジットカード・Google Payは払いもどしの確認へ、口座振込は払いもどし先の口座の入力へ）。
    /// </summary>
    [Activity(Label = "TicketRefundNotesActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketRefundNotesActivity : BrivarenReactiveActivityBase<TicketRefundNotesViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public TextView NextButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_ticket_refund_notes);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            NextButton = FindViewById<TextView>(Resource.Id.next_button);

            ViewModel = new TicketRefundNotesViewModel(GetFromIntent_TicketRefundContext(Intent));

            Toolbar.SetNavigationIcon(Resource.Drawable.nagvigation_backarrow);
            Toolbar.NavigationOnClick += (sender, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            // Nothing else is wired to Next. Which screen follows is left to the view model's
            // streams below.
            this.BindCommand(ViewModel, vm => vm.NextButtonClickCommand, v => v.NextButton);
            // Both subscriptions are made in OnCreate, before any press can happen, so no emission
            // is missed. The context that is forwarded is the one the stream emits, not the one
            // read from the intent.
            ViewModel.TransitionTicketRefundConfirmStream.Subscribe(context => ViewModel.ExecuteTransitTask(() => StartActivity(TicketRefundConfirmActivity.GetTransitionIntent(this, context))));
            ViewModel.TransitionTicketRefundBankSelectStream.Subscribe(context => ViewModel.ExecuteTransitTask(() => StartActivity(TicketRefundBankSelectActivity.GetTransitionIntent(this, context))));
        }

        public static Intent GetTransitionIntent(Activity activity, TicketRefundContext ticketRefundContext)
        {
            var intent = new Intent(activity, typeof(TicketRefundNotesActivity));
            intent.PutExtra(TicketRefundContext.Intent_ExtraName, JsonConvert.SerializeObject(ticketRefundContext));
            return intent;
        }

        /// <summary>
        /// Pairs with GetTransitionIntent; both use TicketRefundContext.Intent_ExtraName.
        /// </summary>
        private TicketRefundContext GetFromIntent_TicketRefundContext(Intent intent)
        {
            return JsonConvert.DeserializeObject<TicketRefundContext>(intent.GetStringExtra(TicketRefundContext.Intent_ExtraName));
        }
    }
}
