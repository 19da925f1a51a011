/*
 * Confirms a section change for a reserved pass and passes the user on to refund-bank confirmation
 * or section-change confirmation. A TicketSectionChangeContext arrives as JSON in the launching
 * Intent. It is deserialized once to build the pass info shown on screen and again on each
 * next-button click. The view model is created without arguments. The displayed pass info is
 * derived from the context's GetPassInfoResponse and the current global pass mode.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content.PM;
using BRIVAREN.Dependency;
using NorsaRa.ViewModels;
using Newtonsoft.Json;
using BRIVAREN.Models;
using Android.Content;
using Android.Views;
using Android.Graphics;
using ReactiveUI;
using NorsaRa.Services;
using BRIVAREN.Util;
using NorsaRa.ViewBase;
using Debug = System.Diagnostics.Debug;

namespace NorsaRa
{
    /// <summary>
    /// 定期区間変更購入確認画面
    /// </summary>
    [Activity(Label = "TicketPurchaseReservedSectionChangeConfirmActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketPurchaseReservedSectionChangeConfirmActivity : BrivarenReactiveActivityBase<TicketPurchaseReservedSectionChangeConfirmViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public View NextButton { get; set; }
        public Component.PurchaseCommuterPassInfoView PurchaseCommuterPassInfoView { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.BRIVAREN3_activity_purchase_reserved_confirm);

            // インスタンスを取得
            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            NextButton = FindViewById<View>(Resource.Id.next_button);
            PurchaseCommuterPassInfoView = FindViewById<Component.PurchaseCommuterPassInfoView>(Resource.Id.purchase_pass_infomation);

            // dependency injection
            var ticketSectionChangeService = BRIVARENStandardDIContainer.Container;
            this.ViewModel = new ViewModels.TicketPurchaseReservedSectionChangeConfirmViewModel();

            // ナビゲーションバーの設定
            Toolbar.SetNavigationIcon(Resource.Drawable.BRIVAREN3_back_button);
            Toolbar.NavigationOnClick += (sender,e) =>
            {
                Finish();
            };
            Toolbar.SetTitleTextColor(Color.White);

            NextButton.Click += (sender,e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var ticketSectionChangeContext = GetFromIntent_TicketSectionChangeContext(Intent);
                    // When IsNeedBankSelect is true, the refund confirmation opens as a modal.
                    // Otherwise the section-change confirmation opens with false as its third
                    // argument.
                    if (ticketSectionChangeContext.IsNeedBankSelect)
                    {
                        var refundIntent = TicketSectionChangeRefundConfirmActivity.GetTransitionIntent(this, ticketSectionChangeContext);
                        StartActivity(refundIntent);
                        ActivityAnimationService.AnimateModal(this);
                    }
                    else
                    {
                        var intent = TicketSectionChangeConfirmActivity.GetTransitionIntent(this, ticketSectionChangeContext, false);
                        StartActivity(intent);
                    }
                });
            };

            // Computed once when the screen is created, not bound.
            PurchaseCommuterPassInfoView.PassInfo = GetCommuterPass_();
        }

        //定期情報取得(画面表示用)
        private CommuterPassInfo GetCommuterPass_()
        {
            var ticketSectionChangeContext = GetFromIntent_TicketSectionChangeContext(Intent);
            var appState = AppState.GetInstance();

            // The pass mode comes from global AppState, so the same response can be displayed
            // differently in Electric and bus mode.
            var purchaseCommuterPassInfo = GetPassInfoResponseUtil.GetPurchaseCommuterPassInfo(ticketSectionChangeContext.GetPassInfoResponse, appState.CommuterPassMode);
           
            return purchaseCommuterPassInfo;
        }


        public static Intent GetTransitionIntent(Activity activity, TicketSectionChangeContext ticketPurchaseReservedContext)
        {
            var transitionIntent = new Intent(activity, typeof(TicketPurchaseReservedSectionChangeConfirmActivity));

            var ticketSectionChangeContextJsonStr = JsonConvert.SerializeObject(ticketPurchaseReservedContext);
            // The context is stored under TicketSectionChangeContext.Intent_ExtraName, which is
            // what GetFromIntent_TicketSectionChangeContext reads.
            transitionIntent.PutExtra(TicketSectionChangeContext.Intent_ExtraName, ticketSectionChangeContextJsonStr);

            return transitionIntent;
        }

        private TicketSectionChangeContext GetFromIntent_TicketSectionChangeContext(Intent intent)
        {
            var ticketPurchaseSectionChangeJsonStr = intent.GetStringExtra(TicketSectionChangeContext.Intent_ExtraName);
            return JsonConvert.DeserializeObject<TicketSectionChangeContext>(ticketPurchaseSectionChangeJsonStr);
        }
    }
}
