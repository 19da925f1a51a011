/*
 * Shows the screen for a reserved commuter-pass purchase and sends the user on to the next step
 * from it. OnCreate reads a TicketPurchaseReservedContext from the JSON extra of the launching
 * Intent and builds the view model from it and the injected ticket purchase service. It then wires
 * the toolbar and buttons, and hides the next button or changes the labels according to the view
 * model's reservation state. The constructor listens on the message bus for three event types
 * nested in the view model, each filtered by its transition type, and opens date selection,
 * purchase confirmation or section-change confirmation. GetTransitionIntent is the counterpart
 * that writes the context into the Intent for callers.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Widget;
using Android.Views;
using BRIVAREN.ViewModels;
using Android.Graphics;
using Android.Content.PM;
using Newtonsoft.Json;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// 定期購入予約確認アクティビティ
    /// </summary>
    [Activity(Label = "TicketPurchaseReservedActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketPurchaseReservedActivity : BrivarenReactiveActivityBase<TicketPurchaseReservedViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public View NextButton { get; set; }
        public View CancelButton { get; set; }
        public View AnnounceButton { get; set; }
        public TextView PurchaseLabel { get; set; }
        public TextView PurchaseAvailabilityLabel { get; set; }
        /// <summary>
        /// Its pass info is assigned once in OnCreate from the view model.
        /// </summary>
        public Component.PurchaseCommuterPassInfoView PurchaseCommuterPassInfoView { get; set; }

        
        public TicketPurchaseReservedActivity()
        {
            // WhenActivated runs this block each time the view is activated and disposes
            // everything added to disposables on deactivation, so the three listeners do not pile
            // up across activations and do not fire while the screen is inactive.
            this.WhenActivated(disposables =>
            {
                //日付選択遷移要求
                MessageBus.Current.Listen<TicketPurchaseReservedViewModel.TransitionReservedEventArgs>()
                    .Where(args => args.TransitionType == TicketPurchaseReservedViewModel.eTransitionType.DateSelect)
                    .Subscribe((TicketPurchaseReservedViewModel.TransitionReservedEventArgs args) =>
                        {
                            ViewModel.ExecuteTransitTask(() =>
                            {
                                // The context carried by the event is forwarded, not the one this
                                // activity was started with.
                                var intent = TicketPurchaseReservedDateSelectActivity.GetTransitionIntent(this, args.TicketPurchaseReservedContext);
                                StartActivity(intent);
                            });
                        })
                    .DisposeWith(disposables);
                
                //購入確認遷移要求
                MessageBus.Current.Listen<TicketPurchaseReservedViewModel.TransitionPurchaseEventArgs>()
                    .Where(args => args.TransitionType == TicketPurchaseReservedViewModel.eTransitionType.PurchaseConfirm)
                    .Subscribe((TicketPurchaseReservedViewModel.TransitionPurchaseEventArgs args) =>
                        {
                            ViewModel.ExecuteTransitTask(() =>
                            {
                                // Passes false as the third argument, as the date-select screen
                                // does for the same transition.
                                var intent = TicketPurchaseConfirmActivity.GetTransitionIntent(this, args.TicketPurchaseContext, false);
                                StartActivity(intent);
                            });
                        })
                    .DisposeWith(disposables);

                //区間変更購入確認遷移要求
                MessageBus.Current.Listen<TicketPurchaseReservedViewModel.TransitionSectionChangeEventArgs>()
                    .Where(args => args.TransitionType == TicketPurchaseReservedViewModel.eTransitionType.SectionChange)
                    .Subscribe((TicketPurchaseReservedViewModel.TransitionSectionChangeEventArgs args) =>
                        {
                            ViewModel.ExecuteTransitTask(() =>
                            {
                                var intent = TicketPurchaseReservedSectionChangeConfirmActivity.GetTransitionIntent(this, args.TicketSectionChangeContext);
                                StartActivity(intent);
                            });
                        })
                    .DisposeWith(disposables);
            });
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The layout must be set before the FindViewById calls below, or they would find no
            // views.
            SetContentView(Resource.Layout.BRIVAREN3_activity_purchase_reserved);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            NextButton = FindViewById<View>(Resource.Id.next_button);
            CancelButton = FindViewById<View>(Resource.Id.cancel_button);
            AnnounceButton = FindViewById<View>(Resource.Id.announce_button);
            PurchaseLabel = FindViewById<TextView>(Resource.Id.label_textview);
            PurchaseAvailabilityLabel = FindViewById<TextView>(Resource.Id.purchase_disable_description_textview);
            PurchaseCommuterPassInfoView = FindViewById<Component.PurchaseCommuterPassInfoView>(Resource.Id.purchase_pass_infomation);

            // dependency injection
            var ticketPurchaseService = BRIVARENStandardDIContainer.Container.GetInstance<ITicketPurchaseService>();
            // JsonConvert builds a new object on each read, so the view model gets its own copy of
            // the launch context. The next-button handler reads the extra again and gets a
            // separate copy.
            this.ViewModel = new TicketPurchaseReservedViewModel(GetFromIntent_TicketPurchaseReservedContext(Intent), ticketPurchaseService);

            // ナビゲーションバーの設定
            Toolbar.SetNavigationIcon(Resource.Drawable.BRIVAREN3_back_button);
            Toolbar.NavigationOnClick += (s, e) =>
            {
                // base.Finish is called explicitly, inside ExecuteTransitTask like every
                // navigation on this screen.
                ViewModel.ExecuteTransitTask(() =>
                {
                    base.Finish();
                });
            };
            Toolbar.SetTitleTextColor(Color.White);

            NextButton.Click += (sender,e) => 
            {
                // This handler does not navigate itself. It hands the view model a newly
                // deserialized copy of the launch context.
                ViewModel.NextButtonClickCommand(GetFromIntent_TicketPurchaseReservedContext(Intent));
            };
            CancelButton.Click += (sender,e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    // The cancel confirmation screen is started with no extras, and its view model
                    // is built only from the service.
                    Intent intent = new Intent(this,typeof(TicketPurchaseReservedCancelActivity));
                    StartActivity(intent);
                });
            };
            AnnounceButton.Click += (sender,e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    // The global pass mode picks the announcement screen: Electric opens
                    // AnnounceReservedActivity, and any other mode opens the bus variant. The
                    // modal animation is applied after either start.
                    if (AppState.GetInstance().CommuterPassMode == AppState.CommuterPassModeState.Electric)
                    {
                        var announceIntent = new Intent(this, typeof(AnnounceReservedActivity));
                        StartActivity(announceIntent);
                    } else
                    {
                        var announceIntent = new Intent(this, typeof(BusAnnounceReservedActivity));
                        StartActivity(announceIntent);
                    }
                    ActivityAnimationService.AnimateModal(this);
                });
            };
          
            // This is a plain assignment, not a binding, so later changes in the view model are
            // not shown here.
            PurchaseCommuterPassInfoView.PassInfo = ViewModel.PurchaseCommuterPassInfo;

            //予約可能、未承認、購入不可パターンでの表示切替
            if (ViewModel.PurchaseReservedState == TicketPurchaseReservedViewModel.ePurchaseReservedState.Disable)
            {
                NextButton.Visibility = ViewStates.Gone;
                PurchaseAvailabilityLabel.Text = GetString(Resource.String.BRIVAREN3_reserved_purchase_disable_description);
            }
            else if (ViewModel.PurchaseReservedState == TicketPurchaseReservedViewModel.ePurchaseReservedState.Unapproved)
            {
                PurchaseLabel.Visibility = ViewStates.Gone;
                NextButton.Visibility = ViewStates.Gone;
                PurchaseAvailabilityLabel.Text = GetString(Resource.String.BRIVAREN3_reserved_unapproved_description);
            }
            //2in1の場合は学年切替年度またぎ購入不可
            else if (ViewModel.PurchaseReservedState == TicketPurchaseReservedViewModel.ePurchaseReservedState.ImpossibleFromReservationForContinuousPurchaseAcrossSchoolYear)
            {
                NextButton.Visibility = ViewStates.Gone;
                PurchaseAvailabilityLabel.Text = GetString(Resource.String.BRIVAREN3_reserved_purchase_disable_description);
            }
            }

        public static Intent GetTransitionIntent(Activity activity, TicketPurchaseReservedContext ticketPurchaseReservedContext)
        {
            var transitionIntent = new Intent(activity, typeof(TicketPurchaseReservedActivity));

            // The context travels as a JSON string extra under Intent_ExtraName.
            // GetFromIntent_TicketPurchaseReservedContext reads the same name back, so both must
            // keep using it.
            var ticketSectionChangeContextJsonStr = JsonConvert.SerializeObject(ticketPurchaseReservedContext);
            transitionIntent.PutExtra(TicketPurchaseReservedContext.Intent_ExtraName, ticketSectionChangeContextJsonStr); 

            return transitionIntent;
        }

        private TicketPurchaseReservedContext GetFromIntent_TicketPurchaseReservedContext(Intent intent)
        {
            var ticketPurchaseReservedJsonStr = intent.GetStringExtra(TicketPurchaseReservedContext.Intent_ExtraName);
            // If the extra is missing, GetStringExtra yields null and DeserializeObject throws
            // ArgumentNullException.
            return JsonConvert.DeserializeObject<TicketPurchaseReservedContext>(ticketPurchaseReservedJsonStr);
        }
    }
}
