/*
 * Builds the bus season-pass menu screen from the layout, a view model and a reservation status
 * that the caller stored in the Intent as JSON. The view model gets services resolved from the DI
 * container plus that status. Taps on the menu views go to view-model commands through
 * BindCommand. The view model answers through transition streams, and each subscription starts the
 * matching screen inside ViewModel.ExecuteTransitTask. The Intent extras also shape the screen:
 * the registration flag disables some purchase items and changes what Finish does, and the
 * reservation status picks which reservation rows appear and their labels. Callers should build
 * the Intent with GetTransitionIntent so that both extras are present.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Content.PM;
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;

using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using NorsaRa.Services;
using NorsaRa.Component;
using BRIVAREN;
using BRIVAREN.Dependency;
using BRIVAREN.Repositorys;
using BRIVAREN.ViewModels;
using BRIVAREN.Interfaces;
using BRIVAREN.Models;

using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.AndroidX;

namespace NorsaRa
{
    /// <summary>
    /// 定期購入・予約状況メニューのバス定期券画面
    /// </summary>
    [Activity(Label = "BusSeasonPassMenuActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class BusSeasonPassMenuActivity : BrivarenReactiveActivityBase<BusSeasonPassMenuViewModel>
    {
        /// <summary>
        /// ツールバー
        /// </summary>
        public Toolbar Toolbar { get; private set; }

        /// <summary>
        /// Purchase-menu items looked up in OnCreate; the history, refund and continue items are
        /// the ones switched off in registration mode.
        /// </summary>
        public SeasonPassMenuItem TicketPurchaseNewButton { get; private set; }       // 新規購入
        public SeasonPassMenuItem TicketReservationButton { get; private set; }       // 学生定期の予約
        public SeasonPassMenuItem TicketPurchaseHistoryButton { get; private set; }   // 購入途中の定期券
        /// <summary>
        /// Found in OnCreate only to be hidden there, with no other use in this screen.
        /// </summary>
        public LinearLayout EditLayout { get; private set; }
        public SeasonPassMenuItem TicketRefundButton { get; private set; }            // 払いもどしする
        public SeasonPassMenuItem TicketPurchaseContinueButton { get; private set; }  // 購入を再開する

        public Button AnnounceButton { get; private set; }                  // お知らせ

        /// <summary>
        /// Container for the two reservation rows; MakeReservationMenu hides it entirely when there
        /// is no reservation, otherwise it shows or hides each row on its own.
        /// </summary>
        public LinearLayout ReservationLayout { get; private set; }
        public IconSingleLineListItem RailwayReservationButton { get; private set; }    // 就学時出校日登録
        public IconSingleLineListItem BusReservationButton { get; private set; }        // 適格確認書再交付申請

        // 画面作成時に1度だけ呼ばれる（画面が破棄されたあと、復帰した場合はもう一度呼ばれる）
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The layout must be set before the FindViewById calls below, or they find no views.
            SetContentView(Resource.Layout.BusSeasonPassMenu);

            Toolbar = FindViewById<Toolbar>(Resource.Id.View_Toolbar);
            TicketPurchaseNewButton = FindViewById<SeasonPassMenuItem>(Resource.Id.TicketPurchaseNewButton);
            TicketReservationButton = FindViewById<SeasonPassMenuItem>(Resource.Id.TicketReservationButton);
            TicketPurchaseHistoryButton = FindViewById<SeasonPassMenuItem>(Resource.Id.TicketPurchaseHistoryButton);
            EditLayout = FindViewById<LinearLayout>(Resource.Id.EditLayout);
            TicketRefundButton = FindViewById<SeasonPassMenuItem>(Resource.Id.TicketRefundButton);
            TicketPurchaseContinueButton = FindViewById<SeasonPassMenuItem>(Resource.Id.TicketPurchaseContinueButton);
            AnnounceButton = FindViewById<Button>(Resource.Id.AnnounceButton);

            ReservationLayout = FindViewById<LinearLayout>(Resource.Id.ReservationLayout);
            RailwayReservationButton = FindViewById<IconSingleLineListItem>(Resource.Id.RailwayReservationButton);
            BusReservationButton = FindViewById<IconSingleLineListItem>(Resource.Id.BusReservationButton);

            // ViewModel制作
            var diContainer = BRIVARENStandardDIContainer.Container;
            // The services are resolved from the shared DI container here and handed to the view
            // model, so the view model does not resolve them itself.
            var brivarenCardListService = diContainer.GetInstance<IPASMOCardListService>();
            var ticketPurchaseService = diContainer.GetInstance<ITicketPurchaseService>();
            var recoveryService = diContainer.GetInstance<IRecoveryService>();
            // Not passed to the view model; it is captured by the student-reservation handler
            // below, which reads the reservation URL from it when that transition fires.
            var apiParams = diContainer.GetInstance<IAPIParams>();
            // Deserializes the JSON that GetTransitionIntent stored under RESERVATION_STATUS; the
            // handlers and MakeReservationMenu later read the same extra again and each gets its
            // own deserialized object.
            var reservationStatus = GetFromIntent_ReservationStatus( Intent );
            var webApi = diContainer.GetInstance<IWebAPI_Repository>();
            ViewModel = new BusSeasonPassMenuViewModel(brivarenCardListService, ticketPurchaseService, recoveryService, reservationStatus, webApi);

            // ツールバーに戻るボタンを設置
            Toolbar.SetNavigationIcon(Resource.Drawable.backArrow);
            // The back arrow goes through ExecuteTransitTask and then calls the overridden Finish
            // below, so in registration mode it restarts MainActivity instead of just closing this
            // screen.
            Toolbar.NavigationOnClick += (object sender, System.EventArgs e) =>
            {
                ViewModel.ExecuteTransitTask(
                    () =>
                    {
                        Finish();
                    });
            };

            Toolbar.SetTitleTextColor(Color.White); //ツールバーのテキスト色の変更
            Toolbar.Title = GetString(Resource.String.SeasonPassMenu_BusTitle);

            //-------------------------ボタンにコマンドをバインドする-------------------------

            this.BindCommand(
                ViewModel,
                vm => vm.TicketPurchaseNewButtonClickCommand,
                v => v.TicketPurchaseNewButton,
                nameof(SeasonPassMenuItem.Click)
                );

            // Each BindCommand links the named event of a view picked from this activity's public
            // properties to a view-model command, which is why the menu views are exposed as
            // properties rather than locals.
            this.BindCommand(
                ViewModel,
                vm => vm.ReservationStudentPassClickCommand,
                v => v.TicketReservationButton,
                nameof(SeasonPassMenuItem.Click)
                );

            this.BindCommand(
                ViewModel,
                vm => vm.TicketPurchaseHistoryButtonClickCommand,
                v => v.TicketPurchaseHistoryButton,
                nameof(SeasonPassMenuItem.Click)
                );

            this.BindCommand(
                ViewModel,
                vm => vm.TicketRefundButtonClickCommand,
                v => v.TicketRefundButton,
                nameof(SeasonPassMenuItem.Click)
                );

            this.BindCommand(
                ViewModel,
                vm => vm.TicketPurchaseContinueButtonClickCommand,
                v => v.TicketPurchaseContinueButton,
                nameof(SeasonPassMenuItem.Click)
                );

            // nameof only supplies the string "Click", and the binding looks up an event of that
            // name on the bound view; the Button type here is just where the name is taken from.
            this.BindCommand(
                ViewModel,
                vm => vm.AnnounceButtonClickCommand,
                v => v.AnnounceButton,
                nameof(Button.Click)
                );

            this.BindCommand(
                ViewModel,
                vm => vm.RailwayReservationButtonClickCommand,
                v => v.RailwayReservationButton,
                nameof(IconSingleLineListItem.Click)
                );

            this.BindCommand(
                ViewModel,
                vm => vm.BusReservationButtonClickCommand,
                v => v.BusReservationButton,
                nameof(IconSingleLineListItem.Click)
                );

            // Set in code after the bindings, replacing whatever text the layout gave the button.
            AnnounceButton.Text = GetString(Resource.String.Announce_Title);

            //-------------------------画面遷移のバインドを行う-------------------------

            // バス定期券の種別選択画面に遷移
            ViewModel.TransitionSeasonPassMenuSelectTypeStream.Subscribe(_ =>
            {
                ViewModel.ExecuteTransitTask(
                    () =>
                    {
                        // Reads the status from the Intent again and forwards it, so the
                        // type-selection screen receives the same reservation state that this
                        // screen was opened with.
                        var status = GetFromIntent_ReservationStatus( Intent );
                        var intent = BusSeasonPassMenuSelectTypeActivity.GetTransitionIntent(this, status);
                        StartActivity(intent);
                    });
            });

            // 学生定期予約画面に遷移
            ViewModel.TransitionReservationStudentPassStream.Subscribe(_ =>
            {
                ViewModel.ExecuteTransitTask(
                    () =>
                    {
                        // The URL comes from the API parameters at the moment of the tap, not at
                        // creation.
                        var studentUrl = apiParams.BusStudentReservation;
                        // The enum is cast to int and sent as its decimal text, so the web view
                        // receives the numeric value of the status rather than its name.
                        var reservationStatus = (int)GetFromIntent_ReservationStatus( Intent ).PurchaseReservationStatus;

                        var intent = new Intent( this, typeof( WebViewActivity ) );
                        intent.PutExtra("URL", studentUrl);
                        intent.PutExtra("X_BRIVAREN_RESERVE_INFO", reservationStatus.ToString());

                        StartActivity( intent );
                        // Runs after StartActivity so the transition animation applies to the
                        // screen that was just started.
                        ActivityAnimationService.AnimateModal(this); // 下から上にViewが出てくる
                    });
            });

            // 払いもどしアナウンス画面に遷移（ICカードでの購入チコレス）
            ViewModel.TransitionRefundCreditViewStream
                     .Subscribe((TicketRefundContext ticketRefundContext) =>
                     {
                         ViewModel.ExecuteTransitTask(
                              () =>
                              {
                                  // Both refund streams carry a TicketRefundContext and open the
                                  // same notes screen; only the stream that fires differs.
                                  var intent = TicketRefundNotesActivity.GetTransitionIntent(this, ticketRefundContext);
                                  StartActivity(intent);
                              });
                     });

            // 払いもどし画面に遷移（あとからクレジット払いもどし）
            ViewModel.TransitionRefundBankViewStream
                     .Subscribe((TicketRefundContext ticketRefundContext) =>
                     {
                         ViewModel.ExecuteTransitTask(
                              () =>
                              {
                                  var intent = TicketRefundNotesActivity.GetTransitionIntent(this, ticketRefundContext);
                                  StartActivity(intent);
                              });
                     });

            // 購入途中の定期券（発券拒否、チコレス続き）を押下
            ViewModel.TransitionTicketContinuePreConfirmStream
                     .Subscribe((TicketPurchaseHistoryContext ticketContinueContext) =>
                     {
                         ViewModel.ExecuteTransitTask(
                              () =>
                              {
                                  // Both purchase-history streams carry a
                                  // TicketPurchaseHistoryContext, but this one opens the continue
                                  // pre-confirm screen while the next opens the purchase-history
                                  // pre-confirm screen.
                                  var intent = TicketContinuePreConfirmActivity.GetTransitionIntent(this, ticketContinueContext);
                                  StartActivity(intent);
                              });
                     });

            // 購入途中の定期券（購入ボタンまで行ったチコレス、チコレス続き）を押下
            ViewModel.TransitionTicketPurchaseHistoryPreConfirmStream
                     .Subscribe((TicketPurchaseHistoryContext ticketPurchaseHistoryContext) =>
                     {
                         ViewModel.ExecuteTransitTask(
                              () =>
                              {
                                  var intent = TicketPurchaseHistoryPreConfirmActivity.GetTransitionIntent(this, ticketPurchaseHistoryContext);
                                  StartActivity(intent);
                              });
                     });

            // お知らせ画面に遷移
            ViewModel.TransitionAnnounceStream.Subscribe(_ =>
            {
                ViewModel.ExecuteTransitTask(
                    () =>
                    {
                        // The announcement screen is started with no extras, so it gets nothing
                        // from this screen's Intent.
                        var intent = new Intent(this, typeof(BusAnnounceActivity));
                        StartActivity(intent);
                        ActivityAnimationService.AnimateModal(this); // 下から上にViewが出てくる
                    });
            });

            // 購入中の定期券
            ViewModel.TransitionTicketPurchaseReservedStream.Subscribe((TicketPurchaseReservedContext reservedContext) =>
            {
                ViewModel.ExecuteTransitTask(
                    () =>
                    {
                        // The reserved-ticket context comes from the view-model stream, not from
                        // this screen's Intent.
                        var intent = TicketPurchaseReservedActivity.GetTransitionIntent( this, reservedContext );
                        StartActivity( intent );
                    } );
            });

            // 再交付申請
            ViewModel.TransitionTicketReissueStream.Subscribe((TicketReissueContext reissueContext) =>
            {
                ViewModel.ExecuteTransitTask(
                    () =>
                    {
                        // Opens the reissue screen with the context emitted by the view model.
                        var intent = TicketReissueActivity.GetTransitionIntent( this, reissueContext );
                        StartActivity( intent );
                    } );
            });
            // もし他画面から遷移で来ているのなら
            if ( GetFromIntent_IsRegistration(Intent) ) {
                 // In registration mode, new purchase is forced on and history, refund and
                 // continue are turned off; the reservation item, the announcement button and the
                 // reservation rows keep their state.
                 TicketPurchaseNewButton.Enabled = true; // 新規購入だけ有効にする
                 TicketPurchaseHistoryButton.Enabled = false;
                 TicketRefundButton.Enabled = false;
                 TicketPurchaseContinueButton.Enabled = false;
            }

            // Always hidden, whatever the Intent holds.
            EditLayout.Visibility = ViewStates.Gone;    // レイアウト編集ボタンを非表示

            // Called after the reservation views have been looked up, because it sets their
            // visibility and labels.
            MakeReservationMenu();  // 予約状況表示

            // Records Bus in the AppState singleton's commuter-pass mode; this runs on every
            // OnCreate, including when the screen is re-created.
            AppState.GetInstance().CommuterPassMode = AppState.CommuterPassModeState.Bus;
        }

        protected override void OnStart() {
            base.OnStart();
        }

        /// <summary>
        /// Every Finish call, the back arrow included, passes through here; in registration mode
        /// base.Finish is not called, and the cleared task removes this screen instead.
        /// </summary>
        public override void Finish() {
            if ( GetFromIntent_IsRegistration(Intent) ) {
                var intent = new Intent( this, typeof( MainActivity ) );
                // ClearTask takes effect only together with NewTask, which is why both flags are
                // set here.
                intent.SetFlags( ActivityFlags.ClearTask | ActivityFlags.NewTask ); // 既存のActivityをすべて削除し、MainActivityを新しく起動する、これによってMainActivityのonCreateされる
                // Tells the fresh MainActivity to reload, since it is being created again rather
                // than resumed.
                intent.PutExtra( "isNeedReload", true );
                StartActivity( intent );
                ActivityAnimationService.AnimateGoTop(this);
            }
            else {
                base.Finish();
            }
        }

        // 必要な予約メニューを作る
        void MakeReservationMenu() {
            // Reads the status from the Intent; no other state is involved, so the menu reflects
            // only what the caller passed in.
            var status = GetFromIntent_ReservationStatus(Intent);

            // 予約なし
            if ( status.PurchaseReservationStatus == CheckPurchaseReservationStatusResult.eReservationStatus.None ) {
                // With no reservation, the whole container is removed from the layout and the
                // labels below are never set.
                ReservationLayout.Visibility = ViewStates.Gone;
                return;
            }
            
            // どちらを予約しているか
            bool isRailwayReserved = status.PurchaseReservationStatus == CheckPurchaseReservationStatusResult.eReservationStatus.RailwayReserved ||
                                     status.PurchaseReservationStatus == CheckPurchaseReservationStatusResult.eReservationStatus.RailwayAndBusReserved || 
                                     status.PurchaseReservationStatus == CheckPurchaseReservationStatusResult.eReservationStatus.ContactPassReserved;
            // Example: RailwayAndBusReserved shows both rows, ContactPassReserved shows only the
            // railway row, BusReserved shows only the bus row; a status in neither list leaves the
            // container visible with both rows gone.
            bool isBusReserved = status.PurchaseReservationStatus == CheckPurchaseReservationStatusResult.eReservationStatus.BusReserved || 
                                 status.PurchaseReservationStatus == CheckPurchaseReservationStatusResult.eReservationStatus.RailwayAndBusReserved;

            RailwayReservationButton.Visibility =  isRailwayReserved ? ViewStates.Visible : ViewStates.Gone;
            BusReservationButton.Visibility = isBusReserved ? ViewStates.Visible : ViewStates.Gone;
            
            // 鉄道定期予約ボタン
            if ( status.RailwayApprovedStatus == CheckPurchaseReservationStatusResult.eApprovedStatus.None ) {
                RailwayReservationButton.MainText = GetString(Resource.String.Menu_StudyCommuterReservationButton);   // 学生定期券の予約をする
            }
            else {
                RailwayReservationButton.MainText = GetString(Resource.String.Menu_StudyCommuterReservationButton2); // 就学時出校日登録
            }

            // バスボタン
            if (status.BusApprovedStatus == CheckPurchaseReservationStatusResult.eApprovedStatus.None) {
                BusReservationButton.MainText = GetString(Resource.String.BusPurchaseReservationButton); // 新規定期券購入の予約
            }
            else {
                BusReservationButton.MainText = GetString(Resource.String.BusPurchaseReservationButton2); // 適格確認書再交付申請
            }
        }

        /// <summary>
        /// Serializes the status to JSON and sets both extras; the keys here must match the ones
        /// read by the GetFromIntent helpers, or the flag silently falls back to false.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, CheckPurchaseReservationStatusResult checkPurchaseReservationStatusResult, bool isRegistration)
        {
            var serialized = JsonConvert.SerializeObject(checkPurchaseReservationStatusResult);
            var intent = new Intent(activity, typeof(BusSeasonPassMenuActivity));
            intent.PutExtra( "IS_REGISTRATION", isRegistration );
            intent.PutExtra( "RESERVATION_STATUS", serialized );
            return intent;
        }

        bool GetFromIntent_IsRegistration( Intent intent ) {
            // Returns false when the extra is absent, so the screen behaves as a normal menu
            // unless a caller asks for registration mode.
            return Intent.GetBooleanExtra( "IS_REGISTRATION", false);
        }

        CheckPurchaseReservationStatusResult GetFromIntent_ReservationStatus( Intent intent ) {
            // The status object is rebuilt from JSON on every call, so changes to a returned
            // object are not seen by later calls.
            var serialized = intent.GetStringExtra("RESERVATION_STATUS");
            return JsonConvert.DeserializeObject<CheckPurchaseReservationStatusResult>(serialized);
        }
    }
}
