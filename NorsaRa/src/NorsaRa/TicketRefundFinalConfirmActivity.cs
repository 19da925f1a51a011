/*
 * Performs the refund and then leaves the refund flow. OnCreate restores the TicketRefundContext
 * from the intent's JSON extra and gives it to the view model, together with the ticket purchase
 * service from the DI container. The refund button starts the view model's refund. The screen
 * reacts only when RefundCompleteStream emits: it shows a dialog, and the dialog's OK button opens
 * MainActivity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using Newtonsoft.Json;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;

namespace NorsaRa
{
    /// <summary>
    /// 払いもどしの最終確認。払いもどすボタンで払いもどし（定期券をカードから消す）、完了を知らせてトップへ戻る。
    /// </summary>
    [Activity(Label = "TicketRefundFinalConfirmActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketRefundFinalConfirmActivity : BrivarenReactiveActivityBase<TicketRefundFinalConfirmViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public Button RefundButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_ticket_refund_final_confirm);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            RefundButton = FindViewById<Button>(Resource.Id.refund_button);

            var context = JsonConvert.DeserializeObject<TicketRefundContext>(Intent.GetStringExtra(TicketRefundContext.Intent_ExtraName));
            ViewModel = new TicketRefundFinalConfirmViewModel(context, BRIVARENStandardDIContainer.Container.GetInstance<ITicketPurchaseService>());

            Toolbar.SetNavigationIcon(Resource.Drawable.nagvigation_backarrow);
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            // The refund is awaited inside this handler. Completion is reported through
            // RefundCompleteStream below, not by this handler.
            RefundButton.Click += async (s, e) => await ViewModel.ExecuteTicketRefund();
            // 払いもどし完了：知らせてから、カードを読み直したトップ画面へ
            ViewModel.RefundCompleteStream.Subscribe(_ => new AlertDialog.Builder(this)
                .SetMessage(GetString(Resource.String.scr_ticket_refund_complete_text))
                .SetCancelable(false)
                .SetPositiveButton(Resource.String.ok, (s, e) => ViewModel.ExecuteTransitTask(() =>
                {
                    // ClearTask with NewTask removes every activity of the current task, including
                    // the refund screens, so Back cannot lead into the finished refund. The
                    // isNeedReload extra is set to true for MainActivity.
                    var intent = new Intent(this, typeof(MainActivity));
                    intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                    intent.PutExtra("isNeedReload", true);
                    StartActivity(intent);
                    ActivityAnimationService.AnimateGoTop(this);
                }))
                .Show());
        }

        /// <summary>
        /// Called from TicketRefundConfirmActivity with the context that screen received. The
        /// context is serialized as JSON under the shared extra name.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, TicketRefundContext ticketRefundContext)
        {
            var intent = new Intent(activity, typeof(TicketRefundFinalConfirmActivity));
            intent.PutExtra(TicketRefundContext.Intent_ExtraName, JsonConvert.SerializeObject(ticketRefundContext));
            return intent;
        }
    }
}
