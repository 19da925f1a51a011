/*
 * Runs the main card screen. OnCreate finds the views, builds a MainViewModel from services in the
 * shared DI container, then wires the view model's commands, bindings and Transition* streams to
 * buttons and activity launches. Cards are shown in a ViewPager; its adapter and radio-button page
 * indicator are rebuilt from ViewModel.BRIVARENDisplayInformationList whenever
 * CompleteReloadStream fires, and PageChangeListener writes each swipe back to the view model and
 * restyles the screen. The amount buttons are re-enabled against MainViewModel.balanceLimit after
 * each balance or card change. OnResume reloads when a flag from an intent or from AppState asks
 * for it, and a marquee clock animation is restarted on resume and stopped on pause once a first
 * draw has started it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BRIVAREN.ViewModels;
using AndroidX.ViewPager.Widget;
using BRIVAREN.Models;
using Newtonsoft.Json;
using Android.Graphics;
using ReactiveUI;
using Android.Content;
using System.Reactive.Subjects;
using SimpleInjector;
using NorsaRa.Constants;
using NorsaRa.Services;
using BRIVAREN.Interfaces;
using BRIVAREN.Dependency;
using BRIVAREN.Util;
using Android.Nfc;
using Android.Util;
using BRIVAREN.WebAPI.FlowLimit;
using System.Reactive;
using System.Reactive.Linq;
using NorsaRa.Utils;
using Android.Net;

namespace NorsaRa
{
    /// <summary>
    /// Locked to portrait. The base class is typed on MainViewModel and supplies the ViewModel
    /// property that every binding and subscription in OnCreate reads. ViewModel is assigned in
    /// OnCreate before any of them are made.
    /// </summary>
    [Activity(Label = "MainActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait , Icon = "@mipmap/icon")]


    public class MainActivity : NorsaRa.ViewBase.BrivarenReactiveActivityBase<MainViewModel>
    {
        #region bind
        /// <summary>
        /// View references are filled in OnCreate. They are properties rather than fields because
        /// the ReactiveUI binding expressions reach them by property path, as in v =&gt;
        /// v.ViewPager.
        /// </summary>
        public ViewPager ViewPager { get; private set; }
        public RadioGroup PageControl { get; private set; }

        /// <summary>
        /// The button is the click target for AccountSettingButtonClickCommand, while the image is
        /// only tinted by ProcessCardAvailable_.
        /// </summary>
        public View AccountSettingsButton { get; private set; }
        public ImageView AccountSettingsButtonImage { get; private set; }

        /// <summary>
        /// BadgeLayout follows card availability. Badge and BadgeText are shown only while
        /// UpdateInformationBadgeCount_ finds unread notices.
        /// </summary>
        public View BadgeLayout { get; private set; }
        public ImageView Badge { get; private set; }
        public TextView BadgeText { get; private set; }

        public LinearLayout ReloadButton { get; private set; }
        public LinearLayout SupportPortalButton { get; private set; }
        public LinearLayout TicketPurchaseButton { get; private set; }
        public ImageView TicketPurchaseButtonImage { get; private set; }
        public TextView TicketPurchaseButtonText { get; private set; }
        /// <summary>
        /// When the selected card is unavailable, ProcessCardAvailable_ turns off clickability on
        /// this button and the ticket purchase button and tints their image and text gray.
        /// </summary>
        public LinearLayout SfHistoryButton { get; private set; }
        public ImageView SfHistoryButtonImage { get; private set; }
        public TextView SfHistoryButtonText { get; private set; }

        /// <summary>
        /// Shows the view model's VersionText and also triggers VersionTextClickCommand when
        /// tapped.
        /// </summary>
        public TextView VersionText { get; private set; }

        /// <summary>
        /// Both balance texts are hidden, not collapsed, when the current card is unavailable.
        /// </summary>
        public TextView BalanceTitleText { get; private set; }
        public TextView BalanceText { get; private set; }

        /// <summary>
        /// Bound to CardIdText. A long press copies ViewModel.CardId to the clipboard.
        /// </summary>
        public TextView CardIdText { get; private set; }

        /// <summary>
        /// A custom view that holds the charge, close, point-charge and amount buttons plus the
        /// amount field. Its state changes arrive through ChargeViewStateChangeStream.
        /// </summary>
        public NorsaRa.Component.MainActivityChargeView ChargeLayout { get; private set; }

        public ImageView HelpButton { get; private set; }

        public ImageView BrivarenCardInfoButton { get; private set; }

        /// <summary>
        /// The wrapper is hidden with the balance when the card is unavailable, while the button
        /// inside follows IsCanCardAdd.
        /// </summary>
        public LinearLayout BrivarenAddButtonWrapper { get; private set; }

        public ImageView BrivarenAddButton { get; private set; }

        /// <summary>
        /// TextClock whose format and marquee animation are set up by SetUpClockAnimation.
        /// </summary>
        public TextClock Clock { get; private set; }

        #endregion


        #region constant

        /// <summary>
        /// Boolean extra read by CheckIntent_. When it is true, the next OnResume reloads the view
        /// model.
        /// </summary>
        public const string Intent_IS_NEED_RELOAD = "isNeedReload";

        /// <summary>
        /// Int extra carrying a new balance. The default of -1 means the extra is absent, and any
        /// other value, e.g. 3200, replaces ViewModel.Balance.
        /// </summary>
        public const string Intent_CHANGE_BALANCE = "ChangeBalance";

        #endregion


        /// <summary>
        /// Holds one radio button per card, in the same order as BRIVARENDisplayInformationList, so
        /// a ViewPager position indexes both. MakePageControl_ rebuilds it.
        /// </summary>
        private List<RadioButton> PageControlButtonList_;


        /// <summary>
        /// ViewPagerのAdapter
        /// </summary>
        private NorsaRa.Adapter.BRIVARENCardPagerAdapter BRIVARENCardPagerAdapter_;

        /// <summary>
        /// Set from each incoming intent by CheckIntent_, then read and cleared by OnResume.
        /// </summary>
        private bool isNeedReload;
        /// <summary>
        /// Becomes true on the first ViewTreeObserver_Draw call, so the clock animation is prepared
        /// only once. RestartClockAnimation does nothing until it is true.
        /// </summary>
        private bool animationStarted;
        
        /// <summary>
        /// 時計のマーキーアニメーション制御のためのコンテキスト
        /// </summary>
        private MarqueeClockAnimationUtil.MarqueeClockAnimationContext marqueeClockAnimationContext;

        /// <summary>
        /// Order matters here. Views are found before the bindings name them, ViewModel is built
        /// before anything binds or subscribes to it, and the page indicator list exists before
        /// MakePageControl_ and the page listener use it. The CompleteReloadStream handler uses
        /// BRIVARENCardPagerAdapter_, which is only assigned further down this method.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // If the memory check fails, the app state is recovered and OnCreate returns before
            // any view is found or ViewModel is created.
            if (!LowMemoryKillerChecker.CheckInvalidMemoryState())
            {
                // アプリを殺すし、タスクをクリアする
                LowMemoryKillerChecker.RecoveryApplicationState();
                return;
            }

            // setup activity
            SetContentView(Resource.Layout.activity_main);

            #region setup binding properties


            // Each id must exist in activity_main. FindViewById returns null for a missing id, and
            // the first use of that property would then throw.
            ViewPager = FindViewById<ViewPager>(Resource.Id.mainViewPager);

            PageControl = FindViewById<RadioGroup>(Resource.Id.pageControl);

            AccountSettingsButton = FindViewById<View>(Resource.Id.accountSettingsButton);
            AccountSettingsButtonImage = FindViewById<ImageView>(Resource.Id.accountSettingsButton_image);

            BadgeLayout = FindViewById<View>(Resource.Id.badgeLayout);
            Badge = FindViewById<ImageView>(Resource.Id.badge);
            BadgeText = FindViewById<TextView>(Resource.Id.badgeText);

            ReloadButton = FindViewById<LinearLayout>(Resource.Id.reloadButton);

            SupportPortalButton = FindViewById<LinearLayout>(Resource.Id.supportPortalButton);

            TicketPurchaseButton = FindViewById<LinearLayout>(Resource.Id.ticketPurchaseButton);
            TicketPurchaseButtonImage = FindViewById<ImageView>(Resource.Id.ticketPurchaseButton_image);
            TicketPurchaseButtonText = FindViewById<TextView>(Resource.Id.ticketPurchaseButton_text);

            SfHistoryButton = FindViewById<LinearLayout>(Resource.Id.sfHistoryButton);
            SfHistoryButtonImage = FindViewById<ImageView>(Resource.Id.sfHistoryButton_image);
            SfHistoryButtonText = FindViewById<TextView>(Resource.Id.sfHistoryButton_text);

            VersionText = FindViewById<TextView>(Resource.Id.versionText);

            BalanceTitleText = FindViewById<TextView>(Resource.Id.balanceTitleText);
            BalanceText = FindViewById<TextView>(Resource.Id.balanceText);

            CardIdText = FindViewById<TextView>(Resource.Id.cardIdText);

            // The charge buttons bound below are children of this component, so it must be found
            // before those bindings run.
            ChargeLayout = FindViewById<NorsaRa.Component.MainActivityChargeView>(Resource.Id.ChargeViewGroup);

            HelpButton = FindViewById<ImageView>(Resource.Id.helpButton);

            BrivarenCardInfoButton = FindViewById<ImageView>(Resource.Id.brivarenCardInfoButton);

            BrivarenAddButtonWrapper = FindViewById<LinearLayout>(Resource.Id.brivarenAddButton_wrapper);
            BrivarenAddButton = FindViewById<ImageView>(Resource.Id.brivarenAddButton);

            Clock = FindViewById<TextClock>(Resource.Id.clock);


            #endregion


            #region Dependency

            // Services come from the static container. The SF history handler captures the same
            // container and resolves the web API repository only when it runs.
            var container = BRIVAREN.Dependency.BRIVARENStandardDIContainer.Container;
            var VersionInfoService = container.GetInstance<BRIVAREN.Services.IVersionInfoService>();
            var BrivarenCardListService = container.GetInstance<NorsaRa.Services.IPASMOCardListService>();
            var CreditCardService = container.GetInstance<NorsaRa.Services.ICreditCardService>();
            var RecoveryService = container.GetInstance<NorsaRa.Services.IRecoveryService>();
            var NoticeListService = container.GetInstance<NorsaRa.Services.INoticeListService>();
            var UpdatePnsIdService = container.GetInstance<NorsaRa.Services.IUpdatePnsIdService>();

            // The view model is built here with its six services rather than taken from the
            // container.
            ViewModel = new MainViewModel(VersionInfoService, BrivarenCardListService, CreditCardService, RecoveryService, NoticeListService, UpdatePnsIdService);

            #endregion

            #region bind event
            // Each BindCommand ties a view model command to the named event of the selected view.
            this.BindCommand(ViewModel, vm => vm.AccountSettingButtonClickCommand, v => v.AccountSettingsButton, "Click");
            this.BindCommand(ViewModel, vm => vm.TicketPurchaseButtonClickCommand, v => v.TicketPurchaseButton, "Click");
            this.BindCommand(ViewModel, vm => vm.SfHistoryButtonClickCommand, v => v.SfHistoryButton, "Click");
            this.BindCommand(ViewModel, vm => vm.BrivarenImageClickCommand, v => v.BrivarenCardInfoButton, "Click");


            this.OneWayBind(ViewModel, vm => vm.VersionText, v => v.VersionText.Text);
            this.OneWayBind(ViewModel, vm => vm.BalanceText, v => v.BalanceText.Text);
            this.OneWayBind(ViewModel, vm => vm.CardIdText, v => v.CardIdText.Text);

            // A false IsCanCardAdd gives Invisible rather than Gone, so the add button keeps its
            // place in the layout.
            this.OneWayBind(ViewModel, vm => vm.IsCanCardAdd, v => v.BrivarenAddButton.Visibility, arg =>
            {
                return arg ? ViewStates.Visible : ViewStates.Invisible;
             });


            this.BindCommand(ViewModel, vm => vm.VersionTextClickCommand, v => v.VersionText, "Click");

            this.BindCommand(ViewModel, vm => vm.ReloadButtonClickCommand, v => v.ReloadButton, "Click");

            this.BindCommand(ViewModel, vm => vm.BRIVARENAddButtonClickCommand, v => v.BrivarenAddButton, "Click");

            // One CloseButtonClickCommand serves all three close buttons, and one
            // PointChargeButtonClickCommand serves all three point-charge buttons.
            this.BindCommand(ViewModel, vm => vm.ChargeButtonClickCommand, v => v.ChargeLayout.ChargeButton, "Click");
            this.BindCommand(ViewModel, vm => vm.CloseButtonClickCommand, v => v.ChargeLayout.CloseButton1, "Click");
            this.BindCommand(ViewModel, vm => vm.CloseButtonClickCommand, v => v.ChargeLayout.CloseButton2, "Click");
            this.BindCommand(ViewModel, vm => vm.CloseButtonClickCommand, v => v.ChargeLayout.CloseButton3, "Click");
            this.BindCommand(ViewModel, vm => vm.PointChargeButtonClickCommand, v => v.ChargeLayout.PointChargeButton1, "Click");
            this.BindCommand(ViewModel, vm => vm.PointChargeButtonClickCommand, v => v.ChargeLayout.PointChargeButton2, "Click");
            this.BindCommand(ViewModel, vm => vm.PointChargeButtonClickCommand, v => v.ChargeLayout.PointChargeButton3, "Click");
            // This is a two-way Bind, so text typed into the charge amount field flows back to
            // ChargeAmountText. ShowCreditCardChargeConfirmDialog_ later prints that value.
            this.Bind(ViewModel, vm => vm.ChargeAmountText, v => v.ChargeLayout.ChargeAmountText.Text);


            this.BindCommand(ViewModel, vm => vm.ChargeAmountChangeButtonClickCommand, v => v.ChargeLayout.ChargeAmountChangeButton, "Click");
            // These four amount buttons are enabled or disabled by JudgeBalanceButton_ according
            // to how much room is left under the balance limit.
            this.BindCommand(ViewModel, vm => vm.Amount1000ButtonClickCommand, v => v.ChargeLayout.Amount1000Button, "Click");
            this.BindCommand(ViewModel, vm => vm.Amount3000ButtonClickCommand, v => v.ChargeLayout.Amount3000Button, "Click");
            this.BindCommand(ViewModel, vm => vm.Amount5000ButtonClickCommand, v => v.ChargeLayout.Amount5000Button, "Click");
            this.BindCommand(ViewModel, vm => vm.AmountOtherButtonClickCommand, v => v.ChargeLayout.AmountOtherButton, "Click");
            // No event name is given, so ReactiveUI picks the default event for this control.
            this.BindCommand(ViewModel, vm => vm.CreditCardChargeButtonClickCommand, v => v.ChargeLayout.CreditCardChargeButton);


            // Each Transition* subscription turns a view model signal into an activity launch,
            // mostly inside ViewModel.ExecuteTransitTask. Where AnimateModal is used, it is called
            // right after StartActivity so it applies to the activity just started.
            ViewModel.TransitionAccountSettingStream.Subscribe(
            _ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(AccountSettingsActivity));
                    StartActivity(intent);
                    NorsaRa.Services.ActivityAnimationService.AnimateModal(this);
                });
            }
            );

            ViewModel.TransitionBrivarenDetailStream.Subscribe(
            _ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(BrivarenDetailActivity));
                    StartActivity(intent);
                });
            }
            );
            ViewModel.TransitionBrivarenManagementStream.Subscribe(
            _ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(BrivarenManagementActivity));
                    StartActivity(intent);
                    NorsaRa.Services.ActivityAnimationService.AnimateModal(this);
                });
            }
            );

            // The handler waits for ExecuteBusyBackGroundTask, passing true as its second
            // argument. Inside, it calls the repository's SF history flow-limit check and
            // navigates once that call has returned.
            ViewModel.TransitionSFHistoryStream.Subscribe(
            async _ =>
            {

                await ViewModel.ExecuteBusyBackGroundTask(async () =>
                {
                    var repository = container.GetInstance<BRIVAREN.Repositorys.IWebAPI_Repository>();
                    CheckFlowLimitResult judge = await repository.CheckFlowLimitForSFHistoryAsync();

                    ViewModel.ExecuteTransitTask(() =>
                    {
                        var intent = new Intent(this, typeof(SFHistoryActivity));
                        // ReorderToFront brings an existing SFHistoryActivity instance forward
                        // instead of stacking a new one.
                        intent.AddFlags(ActivityFlags.ReorderToFront);
                        StartActivity(intent);
                    });
                }, true);
            }
            );

            ViewModel.TransitionLoginStream.Subscribe(
            _ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(LoginActivity));
                    StartActivity(intent);
                    NorsaRa.Services.ActivityAnimationService.AnimateModal(this);
                });
            }
            );

            // Started for a result. OnActivityResult matches this request code, reads the chosen
            // card and asks the user to confirm the charge.
            ViewModel.TransitionChargeCreditCardSelectStream.Subscribe(
            _ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(ChargeCreditCardSelectActivity));
                    StartActivityForResult(intent, (int)ActivityRequestCode.ChargeCreditCardSelectActivity);
                    NorsaRa.Services.ActivityAnimationService.AnimateModal(this);
                });

            }
            );

            // The stream carries a context value, which is handed to the target activity's own
            // intent factory.
            ViewModel.TransitionPointChargeServiceProviderSelect.Subscribe(
            pointChargeContext =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = PointChargeServiceProviderSelectActivity.GetTransitionIntent(this, pointChargeContext);
                    StartActivity(intent);
                });
            }
            );


            // A fresh registration context in Normal mode is built for every emission.
            ViewModel.TransitionCreditCardRegisterStream.Subscribe(
            _ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var creditCardRegisterContext = new CreditCardRegistrationContext();
                    creditCardRegisterContext.RegistrationMode = CreditCardRegistrationContext.eRegistrationMode.Normal;

                    var intent = CreditCardRegisterActivity.GetTransitionIntent(this, creditCardRegisterContext, false);
                    StartActivity(intent);
                });
            }
            );

            ViewModel.TransitionBrivarenCardIssueStream.Subscribe(
            _ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(WelcomeIssueTypeSelectActivity));
                    StartActivity(intent);
                });

            }
            );

            // Unlike the other transitions, this one is not wrapped in ExecuteTransitTask. It
            // passes the current Balance under Intent_CARD_BALANCE, and OnActivityResult stores
            // the picked amount in ViewModel.ChargeAmount.
            ViewModel.TransitionChargeAmountSelect.Subscribe(
            _ =>
            {
                var intent = new Intent(this, typeof(MainChargeAmountActivity));
                intent.PutExtra(MainChargeAmountActivity.Intent_CARD_BALANCE, ViewModel.Balance);
                StartActivityForResult(intent, (int)ActivityRequestCode.MainChargeAmountActivity);
                NorsaRa.Services.ActivityAnimationService.AnimateModal(this);
            }
            );

            // Opens the recovery complete screen with a message taken from string resources.
            ViewModel.TransitionNoRecoverStream.Subscribe(
                    _ =>
                    {
                        ViewModel.ExecuteTransitTask(() =>
                        {
                            Intent intent = RecoveryCompleteActivity.GetTransitionIntent(this, GetString(Resource.String.para_battled_out_of_charge_view_text));
                            StartActivity(intent);
                            ActivityAnimationService.AnimateModal(this);
                        });
                    }
            );

            // ClearTask together with NewTask empties the back stack, which finishes this activity
            // and everything under it and makes the welcome screen the new root.
            ViewModel.TransitionInitialStream.Subscribe(_ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(WelcomViewActivity));
                    intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                    StartActivity(intent);
                });
            });

            // Uses the same ClearTask and NewTask pair, so the card issue screen becomes the only
            // activity in the task.
            ViewModel.TransitionNewTaskBrivarenCardIssueStream.Subscribe(_ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(BrivarenCardIssueActivity));
                    intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                    StartActivity(intent);
                });
            });

            ViewModel.TransitionWelcomeForMemberUpgradeStream.Subscribe(_ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var memberRegistrationContext = new MemberRegistrationContext();
                    memberRegistrationContext.RegistrationMode = MemberRegistrationContext.eRegistrationMode.Normal;
                    var intent = WelcomePreRegistrationActivity.GetTransitionIntent(this, memberRegistrationContext);
                    StartActivity(intent);
                });
            });

            // The notice ID and a modal flag go to the detail screen as extras, and the detail
            // screen is shown with the modal animation.
            ViewModel.TransitionInformationDetailSubject.Subscribe(notice =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(InformationDetailActivity));
                    intent.PutExtra("NOTICE_ID", notice.ID);
                    intent.PutExtra("IS_MODAL", true);
                    StartActivity(intent);
                    ActivityAnimationService.AnimateModal(this);
                });
            });

            // Runs when a reload completes. The adapter gets the view model's current list and
            // redraws, and the page indicator is rebuilt to the new length. The pager then jumps,
            // without animation, to the current card if there is one, and the screen is restyled
            // for that card. Finally the amount buttons are re-judged against the balance and the
            // badge count is refreshed.
            ViewModel.CompleteReloadStream.Subscribe(_ =>
            {
                BRIVARENCardPagerAdapter_.DisplayInfoList = ViewModel.BRIVARENDisplayInformationList;
                BRIVARENCardPagerAdapter_.NotifyDataSetChanged();
                MakePageControl_();

                // カードが切り替わる動作
                if (ViewModel.TryGetCurrentBrivarenCardIndex(out int i))
                {
                    ViewPager.SetCurrentItem(i, false);
                    ProcessCardAvailable_(ViewModel.BRIVARENDisplayInformationList[i].IsAvailable);
                }

                JudgeBalanceButton_();

                UpdateInformationBadgeCount_();
            });

            // Post queues the state change on ChargeLayout's UI thread queue, so the view is
            // touched on the main thread whatever thread the stream emits on.
            ViewModel.ChargeViewStateChangeStream.Subscribe(state =>
            {
                ChargeLayout.Post(() =>
                {
                    ChargeLayout.ChargeViewStateChange_(state);
                });
            });

            // Recoverable 3-D Secure errors are left alone here. Unrecoverable ones restart the
            // app through SplashActivity, and any other result value throws.
            ViewModel.ThreeDSecureDialogErrorStream.Subscribe(resultType =>
            {

                switch (resultType)
                {
                    // リカバリ可能なエラー
                    case CreditCardPaymentThreeDSecureWebViewResult.eResultType.RecoverableError:
                        break;
                    // リカバリ不可のエラー
                    case CreditCardPaymentThreeDSecureWebViewResult.eResultType.UnrecoverableError:

                        Restart();
                        break;
                    default:

                        throw new InvalidOperationException("invalid CreditCardPaymentThreeDSecureWebViewResult ResultType.");


                }


            });

            #endregion


            #region ChargeView Initialize


            #region ChargeStart

            // Goes to member pre-registration in Normal mode, the same destination as
            // TransitionWelcomeForMemberUpgradeStream.
            ChargeLayout.CreditCardRegistrationButton.Click += (s, e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var memberRegistrationContext = new MemberRegistrationContext();
                    memberRegistrationContext.RegistrationMode = MemberRegistrationContext.eRegistrationMode.Normal;

                    var intent = WelcomePreRegistrationActivity.GetTransitionIntent(this, memberRegistrationContext);
                    StartActivity(intent);
                });
            };


            // This async handler awaits the view model's charge directly, with no
            // ExecuteTransitTask wrapper around it.
            ChargeLayout.GooglePayButton1.Click += async (s, e) =>
            {
                await ViewModel.GooglePayChargeAsync();
            };

            #endregion

            #region Help

            // The help button first shows a confirmation dialog, inside ExecuteTransitTask, before
            // anything leaves the app.
            HelpButton.Click += (s, e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    LaunchBrowserForHelpPage_();
                });
            };

            #endregion


            #region Support Potal

            SupportPortalButton.Click += (s, e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    LaunchSupportPotalPage_();
                });
            };

            #endregion



            // A null or empty card ID makes the long press do nothing. Otherwise the ID goes to
            // the clipboard as plain text.
            CardIdText.LongClick += (arg1, arg2) =>
            {
                var currentCardId = ViewModel.CardId;
                if (string.IsNullOrEmpty(currentCardId))
                {
                    return;
                }

                ClipboardManager clipboardManager = (ClipboardManager)GetSystemService(Context.ClipboardService);
                clipboardManager.PrimaryClip = ClipData.NewPlainText("BRIVAREN.CardId", currentCardId);

                // The debug log reads the text back from the clipboard's first item, not from
                // currentCardId.
                BRIVARENStandardLoggerUtil.Debug("BRIVAREN_MainActivity", $"Copy CardId:{clipboardManager.PrimaryClip.GetItemAt(0).Text}");

                // The toast is shown only below API 33, since from that version the system shows
                // its own confirmation when content is copied.
                if ((int)Android.OS.Build.VERSION.SdkInt < 33)
                {
                    Toast.MakeText(this, GetString(Resource.String.cache_cardid), ToastLength.Long).Show();
                }
            };
            #endregion

            #region LoadBRIVARENCardList
            // The adapter starts with the view model's list as it is now. Tapping any page runs
            // BrivarenImageClickCommand through InvokeCommand, the same command bound to the card
            // info button.
            BRIVARENCardPagerAdapter_ = new NorsaRa.Adapter.BRIVARENCardPagerAdapter(this, ViewModel.BRIVARENDisplayInformationList);
            BRIVARENCardPagerAdapter_.ItemClickEvent = (senter, e) =>
            {
                Observable.Start(() => { }).InvokeCommand(ViewModel, vm => vm.BrivarenImageClickCommand);
            };

            //カルーセルにセット
            ViewPager.Adapter = BRIVARENCardPagerAdapter_;

            // This list must exist before MakePageControl_ fills it and before the page listener
            // can index it.
            PageControlButtonList_ = new List<RadioButton>();

            // The listener holds this activity so it can reach its private list and methods.
            PageChangeListener pageChangeListener = new PageChangeListener(this);
            ViewPager.AddOnPageChangeListener(pageChangeListener);

            MakePageControl_();

            //アクティブカードを切り替え
            if (ViewModel.TryGetCurrentBrivarenCardIndex(out int index))
            {
                ViewPager.SetCurrentItem(index, false);
                ProcessCardAvailable_(ViewModel.BRIVARENDisplayInformationList[index].IsAvailable);
            }

            #endregion

            // Judges the amount buttons against the starting balance. CheckIntent_ judges them
            // again if the intent carries a new balance.
            JudgeBalanceButton_();

            // Intentの処理
            CheckIntent_(Intent);

            _ = IsReadyToPay();

            // 表示時調整処理
            SetUpClockAnimation();
        }


        /// <summary>
        /// An intent delivered to the running instance is handled like the launching one. It can
        /// set the reload flag and replace the balance, and the OnResume that follows acts on that
        /// flag.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            // Intentの再処理
            CheckIntent_(intent);
        }

        /// <summary>
        /// A reload runs only when no background task is processing and one of the two flags asks
        /// for it. Both flags are cleared afterwards whether or not the reload ran.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();


            // The picture slots held in AppState are emptied on every resume.
            ClearCameraImage_();

            if (!BRIVARENStandardDIContainer.Container.GetInstance<IBackgroundTaskService>().IsProcessing)
            {
                // リロード確認
                if (isNeedReload || AppState.GetInstance().IsNeedReload)
                {

                    // UI部品のリロード処理
                    ViewModel.Reload(false);

                    // After a reload request, any queued dialog notices are dropped.
                    if (AppState.GetInstance().DialogNotices != null)
                    {
                        AppState.GetInstance().DialogNotices.Clear();
                    }
                }
            }

            isNeedReload = false;
            AppState.GetInstance().IsNeedReload = false;

            // The badge is recounted on every resume, not only after a reload.
            UpdateInformationBadgeCount_();


            // Has no effect until the first draw has started the animation.
            RestartClockAnimation();

            ViewModel.DisplayNoticeDialog();

        }


        protected override void OnPause()
        {
            base.OnPause();


            // Stops the marquee while the screen is not visible. OnResume restarts it.
            StopClockAnimation();
        }

        /// <summary>
        /// Results other than Ok are ignored, so a cancelled card selection or amount screen
        /// changes nothing.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode != Result.Ok)
            {
                return;
            }


            switch (requestCode)
            {
                case (int)ActivityRequestCode.ChargeCreditCardSelectActivity:

                    // The chosen card arrives as a JSON string under
                    // CreditCardInfo.Intent_EXTRA_NAME and is deserialized before the confirmation
                    // dialog is shown.
                    var creditCardInfoJson = data.GetStringExtra(CreditCardInfo.Intent_EXTRA_NAME);
                    var creditCardInfo = JsonConvert.DeserializeObject<CreditCardInfo>(creditCardInfoJson);
                    // カード選択の結果は常に実行
                    ShowCreditCardChargeConfirmDialog_(creditCardInfo);
                    break;
                case (int)ActivityRequestCode.MainChargeAmountActivity:
                    // If SELECT_ITEM is missing, -1 is stored in ChargeAmount unchanged.
                    var amount = data.GetIntExtra("SELECT_ITEM", -1);
                    ViewModel.ChargeAmount = amount;
                    break;
                default:
                    break;
            }

        }


        /// <summary>
        /// isNeedReload is overwritten, not combined, so an intent without the extra resets it to
        /// false.
        /// </summary>
        private void CheckIntent_(Intent intent)
        {

            isNeedReload = intent.GetBooleanExtra(Intent_IS_NEED_RELOAD, false);
            var updateBalance = intent.GetIntExtra(Intent_CHANGE_BALANCE, -1);
            // For example, an extra of 4800 sets Balance to 4800 and re-judges the amount buttons,
            // while -1 leaves both untouched.
            if (updateBalance != -1)
            {
                ViewModel.Balance = updateBalance;
                JudgeBalanceButton_();
            }

        }
        /// <summary>
        /// Shows a dialog that cannot be cancelled, whose message is ChargeAmountText followed by a
        /// currency suffix string. Yes runs CreditCardChargeAsync with the selected card, and No
        /// only closes the dialog.
        /// </summary>
        private void ShowCreditCardChargeConfirmDialog_(CreditCardInfo creditCardInfo)
        {



            Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);

            LayoutInflater li = LayoutInflater.From(this);
            View layout = li.Inflate(Resource.Layout.dialog_parking_area_map, null);

            var chargeAmount = ViewModel.ChargeAmountText + GetString(Resource.String.deal_many_yen);
            builder
                .SetMessage(chargeAmount)
                .SetCancelable(false)
                .SetPositiveButton(GetString(Resource.String.yes_label), async (s1, e1) =>
                {
                    await ViewModel.CreditCardChargeAsync(creditCardInfo);
                })
                .SetNegativeButton(GetString(Resource.String.no_label), (sender, e) =>
                {

                });

            builder.Show();
        }

        /// <summary>
        /// Asks for confirmation with a fixed title and message about leaving for an outside site.
        /// Yes opens the help page in a browser through ACTION_VIEW, and No only closes the dialog.
        /// </summary>
        private void LaunchBrowserForHelpPage_()
        {
            Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);

            var li = LayoutInflater.From(this);
            var layout = li.Inflate(Resource.Layout.dialog_parking_area_map, null);

            builder
            .SetTitle(Resource.String.to_outside_site_title)
            .SetMessage(Resource.String.to_outside_site_message)
            .SetCancelable(false)
            .SetPositiveButton(GetString(Resource.String.yes_label), (s1, e1) =>
            {

                var param = BRIVARENStandardDIContainer.Container.GetInstance<IAPIParams>();
                var uri = Android.Net.Uri.Parse("https://faq.example/mobile/?site_domain=default");

                var intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            })
            .SetNegativeButton(GetString(Resource.String.no_label), (sender, e) =>
            {

            });



            builder.Show();
        }

        /// <summary>
        /// Works the same way as LaunchBrowserForHelpPage_, but Yes opens the support portal
        /// address.
        /// </summary>
        private void LaunchSupportPotalPage_()
        {
            Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);

            LayoutInflater li = LayoutInflater.From(this);
            View layout = li.Inflate(Resource.Layout.dialog_parking_area_map, null);

            builder
            .SetTitle(Resource.String.to_outside_site_title)
            .SetMessage(Resource.String.to_outside_site_message)
            .SetCancelable(false)
            .SetPositiveButton(GetString(Resource.String.yes_label), (s1, e1) =>
            {

                var param = BRIVARENStandardDIContainer.Container.GetInstance<IAPIParams>();
                var uri = Android.Net.Uri.Parse("https://support.example");

                var intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            })
            .SetNegativeButton(GetString(Resource.String.no_label), (sender, e) =>
            {

            });


            builder.Show();
        }


        /// <summary>
        /// Re-enables all four amount buttons, then disables each one whose amount would push the
        /// balance over MainViewModel.balanceLimit. Suppose the limit were 20000 and the balance
        /// 16500: the gap is 3500, so 1000 and 3000 stay enabled and 5000 is disabled. The Other
        /// button stays enabled while the gap is at least chargeAmountMin.
        /// </summary>
        private void JudgeBalanceButton_()
        {
            ChargeLayout.Amount1000Button.Enabled = true;
            ChargeLayout.Amount3000Button.Enabled = true;
            ChargeLayout.Amount5000Button.Enabled = true;
            ChargeLayout.AmountOtherButton.Enabled = true;

            // If Balance is above the limit, the gap is negative and every amount button ends up
            // disabled.
            var gap = MainViewModel.balanceLimit - ViewModel.Balance;

            if (gap < MainViewModel.chargeAmountMin)
            {
                ChargeLayout.AmountOtherButton.Enabled = false;
            }
            if (gap < 1000)
            {
                ChargeLayout.Amount1000Button.Enabled = false;
            }
            if (gap < 3000)
            {
                ChargeLayout.Amount3000Button.Enabled = false;
            }
            if (gap < 5000)
            {
                ChargeLayout.Amount5000Button.Enabled = false;
            }
        }





        /// <summary>
        /// Starts the external app through OsaifuKetaiUtil with the service ID held in AppState.
        /// When no activity can handle the launch, the error is logged and an OK-only message
        /// dialog is shown.
        /// </summary>
        private void ExecOsaifuKetaiApp()
        {
            try
            {
                var appState = AppState.GetInstance();
                OsaifuKetaiUtil.StartOsaifuKetaiApp(this, appState.MFIServiceId);
            }
            catch (ActivityNotFoundException e)
            {
                BRIVARENStandardLoggerUtil.Debug("MainActivity", e.StackTrace);

                new Android.App.AlertDialog.Builder(this)
                    .SetMessage(GetText(Resource.String.start_osaifu_keitai_app_error_message))
                    .SetCancelable(false)
                    .SetPositiveButton(GetString(Resource.String.ok_label), (s1, e1) =>
                    {

                    })
                    .Show();
            }
        }



        /// <summary>
        /// Restyles the screen for the selected card. Availability sets the balance, charge,
        /// add-button and badge areas to Visible or Invisible, which keeps their layout space. An
        /// available card clears the icon tints and colors the texts silver, while an unavailable
        /// one tints the four menu icons and texts light slate gray with SrcIn. Finally,
        /// clickability of the four menu buttons follows availability.
        /// </summary>
        private void ProcessCardAvailable_(bool cardAvailable)
        {
            ViewStates visibility;
            visibility = cardAvailable ? ViewStates.Visible : ViewStates.Invisible;

            BalanceText.Visibility = visibility;
            BalanceTitleText.Visibility = visibility;

            ChargeLayout.Visibility = visibility;
            BrivarenAddButtonWrapper.Visibility = visibility;

            ViewStates visibility2;
            visibility2 = cardAvailable ? ViewStates.Visible : ViewStates.Invisible;

            BadgeLayout.Visibility = visibility2;

            Android.Graphics.Color color;
            if (cardAvailable)
            {
                color = new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(this,Resource.Color.silver));

                AccountSettingsButtonImage.SetColorFilter(null);
                BrivarenCardInfoButton.SetColorFilter(null);

                SfHistoryButtonImage.SetColorFilter(null);
                SfHistoryButtonText.SetTextColor(color);

                TicketPurchaseButtonImage.SetColorFilter(null);
                TicketPurchaseButtonText.SetTextColor(color);
            }
            else
            {
                color = new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(this,Resource.Color.light_slate_gray));

                AccountSettingsButtonImage.SetColorFilter(color, PorterDuff.Mode.SrcIn);
                BrivarenCardInfoButton.SetColorFilter(color, PorterDuff.Mode.SrcIn);

                SfHistoryButtonImage.SetColorFilter(color, PorterDuff.Mode.SrcIn);
                SfHistoryButtonText.SetTextColor(color);

                TicketPurchaseButtonImage.SetColorFilter(color, PorterDuff.Mode.SrcIn);
                TicketPurchaseButtonText.SetTextColor(color);
            }

            var clickable = cardAvailable;
            AccountSettingsButton.Clickable = clickable;
            BrivarenCardInfoButton.Clickable = clickable;
            SfHistoryButton.Clickable = clickable;
            TicketPurchaseButton.Clickable = clickable;
        }

        /// <summary>
        /// Loads notices from the notice service, hides the badge, then shows it with the count of
        /// unread notices if there are any. For example, three notices with two unread shows "2". A
        /// null list or zero unread leaves the badge hidden.
        /// </summary>
        private void UpdateInformationBadgeCount_()
        {
            var Container = BRIVARENStandardDIContainer.Container;

            var noticeListService = Container.GetInstance<NorsaRa.Services.INoticeListService>();
            var noticeList = noticeListService.LoadNoticeListByRealm();

            Badge.Visibility = ViewStates.Gone;
            BadgeText.Visibility = ViewStates.Gone;

            if (noticeList != null)
            {

                var count = 0;
                foreach (var notice in noticeList)
                {
                    if (notice.IsRead == false)
                    {
                        count++;
                    }
                }

                if (count > 0)
                {
                    BadgeText.Text = count.ToString();
                    Badge.Visibility = ViewStates.Visible;
                    BadgeText.Visibility = ViewStates.Visible;
                }

            }
        }



        /// <summary>
        /// Releases five picture slots kept in AppState by setting each one to null.
        /// </summary>
        private void ClearCameraImage_()
        {
            var appState = AppState.GetInstance();

            appState.CameraPicture = null;
            appState.StudentCardFrontPicture = null;
            appState.StudentCardBackPicture = null;
            appState.CertificateFrontPicture = null;
            appState.CertificateBackPicture = null;
        }

        /// <summary>
        /// Restarts the app through SplashActivity, passing true.
        /// </summary>
        private void Restart()
        {
            SplashActivity.Restart(this, true);
        }


        #region immage animation 

        /// <summary>
        /// A nested class, so it can use the activity's private page list and methods. On each page
        /// change it checks only the radio button at the new position, tells the view model which
        /// card is current by its Idm, restyles the screen for availability and re-judges the
        /// amount buttons. It relies on PageControlButtonList_ and BRIVARENDisplayInformationList
        /// having the same length and order.
        /// </summary>
        private class PageChangeListener : ViewPager.SimpleOnPageChangeListener
        {

            MainActivity Activity;

            public PageChangeListener(MainActivity activity)
            {
                Activity = activity;
            }

            public override void OnPageSelected(int position)
            {
                foreach (var button in Activity.PageControlButtonList_)
                {
                    button.Checked = false;
                }

                Activity.PageControlButtonList_[position].Checked = true;

                var idm = Activity.ViewModel.BRIVARENDisplayInformationList[position].Idm;
                Activity.ViewModel.CurrentCardChange(idm);

                Activity.ProcessCardAvailable_(Activity.ViewModel.BRIVARENDisplayInformationList[position].IsAvailable);

                Activity.JudgeBalanceButton_();

            }

        }

        /// <summary>
        /// Builds a TextClock format in which the slogan is in single quotes, so it is shown as
        /// literal text, followed by a full-width space and the date and time. The same format is
        /// used for 12- and 24-hour modes, so HH always shows 24-hour time.
        /// </summary>
        private void SetUpClockAnimation()
        {
            var text = GetString(Resource.String.slogan_title);
            var fmt = $"'{text}'　yyyy/MM/dd HH:mm:ss";
            Clock.Format12Hour = fmt;
            Clock.Format24Hour = fmt;

            // On API 25 and below, the draw handler is posted once to the clock's message queue.
            if ((int)Android.OS.Build.VERSION.SdkInt <= (int)BuildVersionCodes.NMr1)
            {
                // TextClockのテキストやりテキストクロックのインスタンスのサイズが1回目のonDraw完了時点で
                // 後からしか確定しないので、その差異を解決できるメッセージキューの末尾に積んで仕切り直し
                Clock.Post(() => ViewTreeObserver_Draw(null, null));
            }
            else
            {
                // The Draw event fires on every frame and stays attached. animationStarted makes
                // only the first call do any work.
                Clock.ViewTreeObserver.Draw += ViewTreeObserver_Draw;

            }
        }

        /// <summary>
        /// Acts only after ViewTreeObserver_Draw has both set the flag and stored a context.
        /// </summary>
        private void RestartClockAnimation()
        {
            if(this.animationStarted && this.marqueeClockAnimationContext != null)
            {
                MarqueeClockAnimationUtil.RestartMarqueeClockAnimation(this.marqueeClockAnimationContext);
            }
        }

        /// <summary>
        /// animationStarted is not reset here, so RestartClockAnimation can resume the same context
        /// on the next OnResume.
        /// </summary>
        private void StopClockAnimation()
        {
            if(this.marqueeClockAnimationContext != null)
            {
                MarqueeClockAnimationUtil.EndMarqueeClockAnimation(this.marqueeClockAnimationContext);
            }
        }

        /// <summary>
        /// The flag is set before preparing, so later draws return at once. The context prepared
        /// from this activity and Clock is replaced by the value StartMarqueeClockAnimation
        /// returns, and the stop and restart methods use that stored value.
        /// </summary>
        private void ViewTreeObserver_Draw(object sender, EventArgs e)
        {
            if (this.animationStarted)
            {
                return;
            }

            this.animationStarted = true;
            
            this.marqueeClockAnimationContext = MarqueeClockAnimationUtil.PrepareMarqueeClockAnimation(this, Clock);

            this.marqueeClockAnimationContext = MarqueeClockAnimationUtil.StartMarqueeClockAnimation(this.marqueeClockAnimationContext);
        }

        #endregion

        private async Task IsReadyToPay()
        {
        }

        /// <summary>
        /// Removes every indicator view and button, then returns with nothing added if there are no
        /// cards. Otherwise it inflates one cell_page_control per card, checks the current card's
        /// button if there is one, and hides the indicator when there is exactly one card.
        /// </summary>
        private void MakePageControl_()
        {
            PageControl.RemoveAllViews();
            PageControlButtonList_.RemoveAll(b => true);


            if (ViewModel.BRIVARENDisplayInformationList.Count <= 0)
            {
                return;
            }

            foreach (var _ in ViewModel.BRIVARENDisplayInformationList)
            {
                LinearLayout pageControlButtonLayout = (LinearLayout)this.LayoutInflater.Inflate(Resource.Layout.cell_page_control, null);

                RadioButton pageControlButton = pageControlButtonLayout.FindViewById<RadioButton>(Resource.Id.pageControlButton);
                // Indicator buttons cannot be tapped, so only swiping the pager changes the
                // selection.
                pageControlButton.Clickable = false;

                PageControl.AddView(pageControlButtonLayout);

                PageControlButtonList_.Add(pageControlButton);
            }

            if (ViewModel.TryGetCurrentBrivarenCardIndex(out int i))
            {
                PageControlButtonList_[i].Checked = true;
            }

            // With a single card the indicator is made Invisible, not Gone, so the layout around
            // it does not shift.
            if (ViewModel.BRIVARENDisplayInformationList.Count == 1)
            {
                PageControl.Visibility = ViewStates.Invisible;
            }
            else
            {
                PageControl.Visibility = ViewStates.Visible;
            }
        }
    }
}
