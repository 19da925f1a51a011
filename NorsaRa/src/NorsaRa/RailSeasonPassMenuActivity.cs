/*
 * Builds the rail season-pass menu. It finds the menu items and creates the view model from DI
 * services and the reservation status carried as JSON in the intent. It binds each item's Click to
 * a command and turns each view-model transition stream into starting the matching screen. A
 * registration flag in the same intent disables the history, edit, refund and continue items, and
 * makes Finish open a fresh MainActivity instead of going back. MakeReservationMenu shows the rail
 * and bus reservation items from the status. The app-wide commuter pass mode is set to rail.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Content.PM;
using Android.Content;
using Android.Graphics;
using Android.Views;

using NorsaRa.ViewBase;
using NorsaRa.Services;
using NorsaRa.Component;
using BRIVAREN.Dependency;
using BRIVAREN.Repositorys;
using BRIVAREN.ViewModels;
using BRIVAREN.Interfaces;
using BRIVAREN.Models;

using Newtonsoft.Json;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// 定期購入・予約状況メニューの鉄道定期券画面（バス定期券画面と同じ作り）
    /// </summary>
    [Activity(Label = "RailSeasonPassMenuActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class RailSeasonPassMenuActivity : BrivarenReactiveActivityBase<RailSeasonPassMenuViewModel>
    {
        public Toolbar Toolbar { get; private set; }

        public SeasonPassMenuItem TicketPurchaseNewButton { get; private set; }       // 新規購入
        public SeasonPassMenuItem TicketReservationButton { get; private set; }       // 学生定期の予約
        public SeasonPassMenuItem TicketPurchaseHistoryButton { get; private set; }   // 購入途中の定期券
        public SeasonPassMenuItem EditButton { get; private set; }                    // 区間を変更する
        public SeasonPassMenuItem TicketRefundButton { get; private set; }            // 払いもどしする
        public SeasonPassMenuItem TicketPurchaseContinueButton { get; private set; }  // 購入を再開する

        public LinearLayout ReservationLayout { get; private set; }
        public IconSingleLineListItem RailwayReservationButton { get; private set; }
        public IconSingleLineListItem BusReservationButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.RailSeasonPassMenu);

            Toolbar = FindViewById<Toolbar>(Resource.Id.View_Toolbar);
            TicketPurchaseNewButton = FindViewById<SeasonPassMenuItem>(Resource.Id.TicketPurchaseNewButton);
            TicketReservationButton = FindViewById<SeasonPassMenuItem>(Resource.Id.TicketReservationButton);
            TicketPurchaseHistoryButton = FindViewById<SeasonPassMenuItem>(Resource.Id.TicketPurchaseHistoryButton);
            EditButton = FindViewById<SeasonPassMenuItem>(Resource.Id.EditButton);
            TicketRefundButton = FindViewById<SeasonPassMenuItem>(Resource.Id.TicketRefundButton);
            TicketPurchaseContinueButton = FindViewById<SeasonPassMenuItem>(Resource.Id.TicketPurchaseContinueButton);
            ReservationLayout = FindViewById<LinearLayout>(Resource.Id.ReservationLayout);
            RailwayReservationButton = FindViewById<IconSingleLineListItem>(Resource.Id.RailwayReservationButton);
            BusReservationButton = FindViewById<IconSingleLineListItem>(Resource.Id.BusReservationButton);

            var diContainer = BRIVARENStandardDIContainer.Container;
            // Kept in a local so the student reservation handler below can read the URL when it
            // runs.
            var apiParams = diContainer.GetInstance<IAPIParams>();
            ViewModel = new RailSeasonPassMenuViewModel(
                diContainer.GetInstance<IPASMOCardListService>(),
                diContainer.GetInstance<ITicketPurchaseService>(),
                diContainer.GetInstance<IRecoveryService>(),
                GetFromIntent_ReservationStatus(Intent),
                diContainer.GetInstance<IWebAPI_Repository>());

            Toolbar.SetNavigationIcon(Resource.Drawable.backArrow);
            // The toolbar's back arrow goes through the overridden Finish, so in registration mode
            // it opens MainActivity instead of returning.
            Toolbar.NavigationOnClick += (sender, e) => ViewModel.ExecuteTransitTask(() => Finish());
            Toolbar.SetTitleTextColor(Color.White);
            Toolbar.Title = GetString(Resource.String.scr_rail_season_pass_menu_title);

            // The event name comes from nameof on the item type, so renaming that event breaks the
            // build rather than silently breaking the binding.
            this.BindCommand(ViewModel, vm => vm.TicketPurchaseNewButtonClickCommand, v => v.TicketPurchaseNewButton, nameof(SeasonPassMenuItem.Click));
            this.BindCommand(ViewModel, vm => vm.ReservationStudentPassClickCommand, v => v.TicketReservationButton, nameof(SeasonPassMenuItem.Click));
            this.BindCommand(ViewModel, vm => vm.TicketPurchaseHistoryButtonClickCommand, v => v.TicketPurchaseHistoryButton, nameof(SeasonPassMenuItem.Click));
            this.BindCommand(ViewModel, vm => vm.EditButtonClickCommand, v => v.EditButton, nameof(SeasonPassMenuItem.Click));
            this.BindCommand(ViewModel, vm => vm.TicketRefundButtonClickCommand, v => v.TicketRefundButton, nameof(SeasonPassMenuItem.Click));
            this.BindCommand(ViewModel, vm => vm.TicketPurchaseContinueButtonClickCommand, v => v.TicketPurchaseContinueButton, nameof(SeasonPassMenuItem.Click));
            this.BindCommand(ViewModel, vm => vm.RailwayReservationButtonClickCommand, v => v.RailwayReservationButton, nameof(IconSingleLineListItem.Click));
            this.BindCommand(ViewModel, vm => vm.BusReservationButtonClickCommand, v => v.BusReservationButton, nameof(IconSingleLineListItem.Click));

            // 新規購入・区間変更は種別選択画面へ（購入条件を確かめてから事業者の購入サイトで行う）
            ViewModel.TransitionSeasonPassMenuSelectTypeStream.Subscribe(type => ViewModel.ExecuteTransitTask(() =>
                StartActivity(RailSeasonPassMenuSelectTypeActivity.GetTransitionIntent(this, GetFromIntent_ReservationStatus(Intent),
                    type == TransitionSeasonPassMenuSelectTypeStream_TransitionType.SectionChange))));

            // 学生定期予約画面に遷移
            ViewModel.TransitionReservationStudentPassStream.Subscribe(_ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    // The status enum is sent as its underlying integer in text form; for example,
                    // underlying value 3 is sent as the string 3.
                    var reservationStatus = (int)GetFromIntent_ReservationStatus(Intent).PurchaseReservationStatus;
                    var intent = new Intent(this, typeof(WebViewActivity));
                    intent.PutExtra("URL", apiParams.RailwayStudentReservation);
                    intent.PutExtra("X_BRIVAREN_RESERVE_INFO", reservationStatus.ToString());
                    StartActivity(intent);
                    // The modal animation is applied right after StartActivity, so it governs the
                    // move into the WebView screen.
                    ActivityAnimationService.AnimateModal(this);
                });
            });

            // Credit and bank refunds open the same refund notes screen and differ only in the
            // context they pass.
            ViewModel.TransitionRefundCreditViewStream.Subscribe(context => ViewModel.ExecuteTransitTask(() => StartActivity(TicketRefundNotesActivity.GetTransitionIntent(this, context))));
            ViewModel.TransitionRefundBankViewStream.Subscribe(context => ViewModel.ExecuteTransitTask(() => StartActivity(TicketRefundNotesActivity.GetTransitionIntent(this, context))));
            ViewModel.TransitionTicketContinuePreConfirmStream.Subscribe(context => ViewModel.ExecuteTransitTask(() => StartActivity(TicketContinuePreConfirmActivity.GetTransitionIntent(this, context))));
            ViewModel.TransitionTicketPurchaseHistoryPreConfirmStream.Subscribe(context => ViewModel.ExecuteTransitTask(() => StartActivity(TicketPurchaseHistoryPreConfirmActivity.GetTransitionIntent(this, context))));
            ViewModel.TransitionTicketPurchaseReservedStream.Subscribe(context => ViewModel.ExecuteTransitTask(() => StartActivity(TicketPurchaseReservedActivity.GetTransitionIntent(this, context))));
            // None of these transitions finish the menu, so Back from any of those screens returns
            // here.
            ViewModel.TransitionTicketReissueStream.Subscribe(context => ViewModel.ExecuteTransitTask(() => StartActivity(TicketReissueConfirmActivity.GetTransitionIntent(this, context))));

            // 登録完了画面から来た場合は新規購入だけ有効にする
            if (GetFromIntent_IsRegistration(Intent))
            {
                // Only these four items are disabled. New purchase, student reservation and the
                // rail and bus reservation items stay enabled in registration mode.
                TicketPurchaseHistoryButton.Enabled = false;
                EditButton.Enabled = false;
                TicketRefundButton.Enabled = false;
                TicketPurchaseContinueButton.Enabled = false;
            }

            // Runs after the bindings, so hiding items changes only their visibility, not their
            // commands.
            MakeReservationMenu();

            // Each time this screen is created, it records rail as the commuter pass mode in the
            // shared AppState instance.
            AppState.GetInstance().CommuterPassMode = AppState.CommuterPassModeState.RailWay;
        }

        /// <summary>
        /// 登録完了画面から来た場合、戻るとメイン画面を新しく開く（登録の画面へは戻らない）。
        /// </summary>
        public override void Finish()
        {
            if (GetFromIntent_IsRegistration(Intent))
            {
                var intent = new Intent(this, typeof(MainActivity));
                // ClearTask with NewTask empties the task and starts MainActivity as its only
                // screen. No registration screen remains to go back to, and this activity goes
                // away with the cleared task, without base.Finish.
                intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                intent.PutExtra("isNeedReload", true);
                StartActivity(intent);
                ActivityAnimationService.AnimateGoTop(this);
            }
            else
            {
                base.Finish();
            }
        }

        // 必要な予約メニューを作る
        void MakeReservationMenu()
        {
            var status = GetFromIntent_ReservationStatus(Intent);
            // With no reservation, the whole section is hidden and the item visibility and labels
            // are left untouched.
            if (status.PurchaseReservationStatus == CheckPurchaseReservationStatusResult.eReservationStatus.None)
            {
                ReservationLayout.Visibility = ViewStates.Gone;
                return;
            }

            // ContactPassReserved counts as a rail reservation only, and RailwayAndBusReserved
            // shows both items. For example, BusReserved shows just the bus item.
            bool isRailwayReserved = status.PurchaseReservationStatus == CheckPurchaseReservationStatusResult.eReservationStatus.RailwayReserved ||
                                     status.PurchaseReservationStatus == CheckPurchaseReservationStatusResult.eReservationStatus.RailwayAndBusReserved ||
                                     status.PurchaseReservationStatus == CheckPurchaseReservationStatusResult.eReservationStatus.ContactPassReserved;
            bool isBusReserved = status.PurchaseReservationStatus == CheckPurchaseReservationStatusResult.eReservationStatus.BusReserved ||
                                 status.PurchaseReservationStatus == CheckPurchaseReservationStatusResult.eReservationStatus.RailwayAndBusReserved;

            RailwayReservationButton.Visibility = isRailwayReserved ? ViewStates.Visible : ViewStates.Gone;
            BusReservationButton.Visibility = isBusReserved ? ViewStates.Visible : ViewStates.Gone;

            // Each label uses the first string when the approval status is None and the second
            // string for any other approval status.
            RailwayReservationButton.MainText = GetString(status.RailwayApprovedStatus == CheckPurchaseReservationStatusResult.eApprovedStatus.None
                ? Resource.String.Menu_StudyCommuterReservationButton : Resource.String.Menu_StudyCommuterReservationButton2);
            BusReservationButton.MainText = GetString(status.BusApprovedStatus == CheckPurchaseReservationStatusResult.eApprovedStatus.None
                ? Resource.String.BusPurchaseReservationButton : Resource.String.BusPurchaseReservationButton2);
        }

        /// <summary>
        /// Both flags come from the registration-complete screens (member registration and card
        /// media change); either one opens the menu in registration mode.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, CheckPurchaseReservationStatusResult checkPurchaseReservationStatusResult, bool ignoreCurrentBrivarenCard = false, bool isFirstSeasonPass = false)
        {
            var intent = new Intent(activity, typeof(RailSeasonPassMenuActivity));
            // Either flag being true stores one IS_REGISTRATION value, so the two cases can't be
            // told apart afterwards.
            intent.PutExtra("IS_REGISTRATION", ignoreCurrentBrivarenCard || isFirstSeasonPass);
            // Serialized as JSON under RESERVATION_STATUS, the key GetFromIntent_ReservationStatus
            // reads back.
            intent.PutExtra("RESERVATION_STATUS", JsonConvert.SerializeObject(checkPurchaseReservationStatusResult));
            return intent;
        }

        bool GetFromIntent_IsRegistration(Intent intent)
        {
            // Defaults to false, so an intent built without this flag opens the normal menu.
            return intent.GetBooleanExtra("IS_REGISTRATION", false);
        }

        CheckPurchaseReservationStatusResult GetFromIntent_ReservationStatus(Intent intent)
        {
            // Returns a new status object from the intent's JSON on each call; nothing is cached
            // between calls.
            return JsonConvert.DeserializeObject<CheckPurchaseReservationStatusResult>(intent.GetStringExtra("RESERVATION_STATUS"));
        }
    }
}
