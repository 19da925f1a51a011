/*
 * Ends the reissue flow on the purchase-complete layout. The reissued CommuterPassInfo arrives as
 * JSON in the intent. The view model gets it together with the account-settings service and the
 * IPASMOProvider from the DI container. The complete button and the view model's
 * TransitionMainStream both end in Finish, which this class replaces with a jump to MainActivity.
 * OnResume refreshes the SF use setting each time the screen returns to the front.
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
using NorsaRa.Component;
using NorsaRa.Platform;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// 定期券の再発行の完了（購入完了と同じ作り）：再発行した定期券とSF利用設定。完了・戻るでカードを読み直したトップ画面へ。
    /// </summary>
    [Activity(Label = "TicketReissueCompleteActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketReissueCompleteActivity : BrivarenReactiveActivityBase<TicketReissueCompleteViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public TwoColumnListItem TicketPurchaseSfSettingItem { get; private set; }
        public SingleLineListItem SfSettingButton { get; private set; }
        public TextView CompleteButton { get; private set; }
        public PurchaseCommuterPassInfoView PurchaseCommuterPassInfoView { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The layout is the purchase-complete one, so the view IDs below must exist in that
            // layout.
            SetContentView(Resource.Layout.ticket_purchase_complete_activity);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            TicketPurchaseSfSettingItem = FindViewById<TwoColumnListItem>(Resource.Id.ticket_purchase_sf_setting_item);
            SfSettingButton = FindViewById<SingleLineListItem>(Resource.Id.sf_setting_button);
            CompleteButton = FindViewById<TextView>(Resource.Id.complete_button);
            PurchaseCommuterPassInfoView = FindViewById<PurchaseCommuterPassInfoView>(Resource.Id.purchase_commuter_pass_info_view);

            var container = BRIVARENStandardDIContainer.Container;
            ViewModel = new TicketReissueCompleteViewModel(JsonConvert.DeserializeObject<CommuterPassInfo>(Intent.GetStringExtra(CommuterPassInfo.Intent_ExtraName)),
                container.GetInstance<IAccountSettingsService>(), container.GetInstance<IPASMOProvider>());

            // No navigation icon is set, so the toolbar shows no back arrow on this screen.
            Toolbar.SetTitleTextColor(Color.White);

            this.BindCommand(ViewModel, vm => vm.CompleteButtonClickCommand, v => v.CompleteButton);
            // The command is attached to the SingleLineListItem through the Click event named
            // here.
            this.BindCommand(ViewModel, vm => vm.SFSettingButtonClickCommand, v => v.SfSettingButton, nameof(SingleLineListItem.Click));
            this.OneWayBind(ViewModel, vm => vm.SfUseSettingText, v => v.TicketPurchaseSfSettingItem.SubText);
            // Finish is passed as the transition action, so leaving goes through the override
            // below rather than just closing this activity.
            ViewModel.TransitionMainStream.Subscribe(_ => ViewModel.ExecuteTransitTask(Finish));

            PurchaseCommuterPassInfoView.PassInfo = ViewModel.PurchaseCommuterPassInfo;
        }

        protected override void OnResume()
        {
            // The task is discarded, not awaited, so OnResume returns before the setting has been
            // read. OnResume also runs right after OnCreate, so the first read happens here as
            // well.
            base.OnResume();
            // SF利用設定の画面から戻るたびに読み直す
            _ = ViewModel.GetPurchaseSfSettingAsync();
        }

        /// <summary>
        /// 再発行の画面へは戻らない：カードを読み直したトップ画面を新しく開く。
        /// </summary>
        public override void Finish()
        {
            // base.Finish is not called. When MainActivity starts, ClearTask with NewTask removes
            // this activity along with the rest of the task.
            var intent = new Intent(this, typeof(MainActivity));
            intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
            intent.PutExtra("isNeedReload", true);
            StartActivity(intent);
            ActivityAnimationService.AnimateGoTop(this);
        }

        /// <summary>
        /// Called with the reissued pass from TicketReissueConfirmActivity. The pass is stored as
        /// JSON under CommuterPassInfo.Intent_ExtraName.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, CommuterPassInfo commuterPassInfo)
        {
            var intent = new Intent(activity, typeof(TicketReissueCompleteActivity));
            intent.PutExtra(CommuterPassInfo.Intent_ExtraName, JsonConvert.SerializeObject(commuterPassInfo));
            return intent;
        }
    }
}
