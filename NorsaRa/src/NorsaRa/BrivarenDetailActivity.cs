/*
 * Shows one card's detail screen. OnCreate finds the views, builds the view model from the card
 * list service in the DI container, binds commands and text, then either adds the railway and bus
 * pass views or hides their containers. It also hides the ticket-purchase section when no user
 * info is registered. Once the activity is activated, the view model's transition streams start
 * other screens, each through ExecuteTransitTask. A marquee clock animation starts once on the
 * first draw, is restarted in OnResume and is ended in OnPause, tracked by two fields.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using Android.Views;
using Google.Android.Material.Tabs;
using AndroidX.ViewPager2.Widget;
using BRIVAREN.Util;
using BRIVAREN.Services;
using BRIVAREN.ViewModels;
using BRIVAREN.Dependency;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using ReactiveUI;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using BRIVAREN.Models;
using Realms;
using System.Reactive.Subjects;
using NorsaRa.Component;
using Android.Graphics.Drawables;
using NorsaRa.Utils;
using BRIVAREN.Repositorys;
using static NorsaRa.Utils.PassInfoViewMaker;

namespace NorsaRa
{
   /// <summary>
   /// Android activity locked to portrait; the public view properties exist so the ReactiveUI
   /// binding expressions (v =&gt; v.X) can reach the views.
   /// </summary>
   [Activity(Label = "BrivarenDetailActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
   public class BrivarenDetailActivity : BrivarenReactiveActivityBase<BrivarenDetailViewModel>
   {
      #region Properties

      /// <summary>
      /// Toolbar
      /// </summary>
      public Toolbar Toolbar { get; private set; }

      /// <summary>
      /// BrivarenNameText
      /// </summary>
      public TextView BrivarenNameText { get; private set; }

      /// <summary>
      /// CardIdItem
      /// </summary>
      public TwoColumnListItem CardIdItem { get; private set; }

      /// <summary>
      /// BalanceItem
      /// </summary>
      public TwoColumnListItem BalanceItem { get; private set; }

      /// <summary>
      /// TicketPurchaseText
      /// </summary>
      public TextView TicketPurchaseText { get; private set; }

      /// <summary>
      /// TicketPurchaseButton
      /// </summary>
      public Button TicketPurchaseButton { get; private set; }

      /// <summary>
      /// SFHistoryButton
      /// </summary>
      public IconSingleLineListItem SFHistoryButton { get; private set; }

      /// <summary>
      /// BusPointButton
      /// </summary>
      public IconSingleLineListItem BusPointButton { get; private set; }

      /// <summary>
      /// LastUseHistoryButton
      /// </summary>
      public IconSingleLineListItem LastUseHistoryButton { get; private set; }

      /// <summary>
      /// RailWayPassLayout
      /// </summary>
      public LinearLayout RailWayPassLayout { get; private set; }

      /// <summary>
      /// BusPassLayout
      /// </summary>
      public LinearLayout BusPassLayout { get; private set; }

      /// <summary>
      /// Clock
      /// </summary>
      public TextClock Clock { get; private set; }

      #endregion


      #region Constructors

      /// <summary>
      /// Init
      /// </summary>
      public BrivarenDetailActivity()
      {
         // Rx Binding
         this.WhenActivated(disposables =>
         {
            // TransitionBrivarenManagementStream
            ViewModel.TransitionBrivarenManagementStream.Subscribe(_ =>
            {
               // Only the management transition adds the modal animation after StartActivity; the
               // bus point and last use transitions below start their screens without one.
               ViewModel.ExecuteTransitTask(() =>
               {
                  var intent = new Android.Content.Intent(this, typeof(BrivarenManagementActivity));
                  StartActivity(intent);

                  // アニメーション
                  ActivityAnimationService.AnimateModal(this);
               });
            }).DisposeWith(disposables);

            // TransitionBusPointStream
            ViewModel.TransitionBusPointStream.Subscribe(_ =>
            {
               // Starts the bus point screen through the view model's transition wrapper, like the
               // stream above.
               ViewModel.ExecuteTransitTask(() =>
               {
                  var intent = new Android.Content.Intent(this, typeof(BusPointActivity));
                  StartActivity(intent);
               });
            }).DisposeWith(disposables);

            // TransitionLastUseStream
            ViewModel.TransitionLastUseStream.Subscribe(_ =>
            {
               ViewModel.ExecuteTransitTask(() =>
               {
                  // Starts the last use screen the same way as the two streams above.
                  var intent = new Android.Content.Intent(this, typeof(LastUseActivity));
                  StartActivity(intent);
               });
            }).DisposeWith(disposables);
         });
      }
      #endregion


      #region Event Handlers

      /// <summary>
      /// Order matters here: the views must be found and ViewModel assigned before BindCommand,
      /// OneWayBind and the commuter-pass checks below read them.
      /// </summary>
      protected override void OnCreate(Bundle savedInstanceState)
      {
         base.OnCreate(savedInstanceState);

         // Initialize UI
         SetContentView(Resource.Layout.BrivarenDetailPage);
         // Each FindViewById looks up an id in BrivarenDetailPage; a view missing from that layout
         // yields null, and later use of it fails.
         Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
         BrivarenNameText = FindViewById<TextView>(Resource.Id.brivarenNameText);
         CardIdItem = FindViewById<TwoColumnListItem>(Resource.Id.cardIdItem);
         BalanceItem = FindViewById<TwoColumnListItem>(Resource.Id.balanceItem);
         TicketPurchaseText = FindViewById<TextView>(Resource.Id.ticketPurchaseText);
         TicketPurchaseButton = FindViewById<Button>(Resource.Id.ticketPurchaseButton);
         SFHistoryButton = FindViewById<IconSingleLineListItem>(Resource.Id.sfHistoryButton);
         BusPointButton = FindViewById<IconSingleLineListItem>(Resource.Id.busPointButton);
         LastUseHistoryButton = FindViewById<IconSingleLineListItem>(Resource.Id.lastUseHistoryButton);
         RailWayPassLayout = FindViewById<LinearLayout>(Resource.Id.railwayPass);
         BusPassLayout = FindViewById<LinearLayout>(Resource.Id.busPass);
         Clock = FindViewById<TextClock>(Resource.Id.clock);

         // Dependency
         var container = BRIVARENStandardDIContainer.Container;

         // Service
         var cardListService = container.GetInstance<IPASMOCardListService>();

         // ViewModel
         ViewModel = new BrivarenDetailViewModel(cardListService);

         // Setup UI
         Toolbar.SetNavigationIcon(Resource.Drawable.ic_back);
         // The back arrow simply finishes this activity, returning to the previous screen.
         Toolbar.NavigationOnClick += (_, __) =>
         {
            Finish();
         };
         Toolbar.SetTitleTextColor(Color.White);

         // Bind UI
         this.BindCommand(ViewModel, vm => vm.TicketPurchaseButtonClickCommand, v => v.TicketPurchaseButton, nameof(TicketPurchaseButton.Click));
         // SFHistoryButton is not bound as a command here because its handler below must await a
         // check before navigating.
         this.BindCommand(ViewModel, vm => vm.BusPointButtonClickCommand, v => v.BusPointButton, nameof(BusPointButton.Click));
         this.BindCommand(ViewModel, vm => vm.LastUseHistoryButtonClickCommand, v => v.LastUseHistoryButton, nameof(LastUseHistoryButton.Click));
         // The name is bound even when the user is unregistered; the view is only hidden further
         // down.
         this.OneWayBind(ViewModel, vm => vm.BRIVARENInfo.Name, v => v.BrivarenNameText.Text);
         this.OneWayBind(ViewModel, vm => vm.CardIdText, v => v.CardIdItem.SubText);
         this.OneWayBind(ViewModel, vm => vm.BalanceText, v => v.BalanceItem.SubText);

         // Async event handler: the flow-limit check is awaited first, so if it throws, the
         // transition inside is never reached.
         SFHistoryButton.Click += async delegate (object sender, EventArgs e)
         {
            await ViewModel.ExecuteBusyBackGroundTask(async () =>
            {
               // 制限チェック
               await container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForSFHistoryAsync();

               ViewModel.ExecuteTransitTask(() =>
               {
                  var intent = new Android.Content.Intent(this, typeof(SFHistoryActivity));
                  // NoHistory keeps SFHistoryActivity out of the back stack once the user
                  // navigates away from it.
                  intent.AddFlags(Android.Content.ActivityFlags.NoHistory);
                  StartActivity(intent);
               });
            }, true);
         };

         // CardId LongClick Event
         CardIdItem.LongClick += (sender, arg2) =>
         {
            // 端末クリップボードにカードIDを格納する
            ClipboardManager clipboard = (ClipboardManager)this.GetSystemService(ClipboardService);
            // Puts the view model's CardId on the clipboard as plain text under the label
            // BRIVAREN.CardId.
            clipboard.PrimaryClip = ClipData.NewPlainText("BRIVAREN.CardId", ViewModel.CardId);

            // Logs the copied ID by reading the first clip item back, rather than reusing CardId.
            BRIVARENStandardLoggerUtil.Debug("BRIVAREN_MainActivity", "Copy CardId:" + clipboard.PrimaryClip.GetItemAt(0).Text);

            // From Android 13 (Tiramisu) the system shows its own clipboard confirmation, so the
            // toast is only shown on older versions.
            if (Build.VERSION.SdkInt < Android.OS.BuildVersionCodes.Tiramisu)
            {
               Toast.MakeText(this, GetString(Resource.String.wrote_to_clipboard), ToastLength.Long).Show();
            }
         };

         // - Layout -
         // Download Pass Info View
         if (ViewModel.RailwayCommuterPass is not null)
         {
            // Builds the railway pass view; its help button callback opens the omitted-term
            // dialog.
            var railwayPassLayout = PassInfoViewMaker.MakeRailwayPassInfoView(this, ViewModel.RailwayCommuterPass, () =>
            {
               // Tap OmittedTermHelpButton Callback
               OmittedTermHelpDialog();
            });

            // 通勤定期券がある場合はViewを表示する
            RailWayPassLayout.AddView(railwayPassLayout);
         }
         else
         {
            // 通勤定期券がない場合はViewを非表示にする
            RailWayPassLayout.Visibility = ViewStates.Gone;
         }

         // - Layout -
         // Download Pass Info View
         if (ViewModel.BusCommuterPass is not null)
         {
            // Same as the railway case: the bus pass view is added when a pass exists, otherwise
            // the container is collapsed with Gone, so it takes no space.
            var busPassLayout = PassInfoViewMaker.MakeBusPassInfoView(this, ViewModel.BusCommuterPass, () =>
            {
               // Tap OmittedTermHelpButton Callback
               OmittedTermHelpDialog();
            });

            // 通勤定期券がある場合はViewを表示する
            BusPassLayout.AddView(busPassLayout);
         }
         else
         {
            // 通勤定期券がない場合はViewを非表示にする
            BusPassLayout.Visibility = ViewStates.Gone;
         }

         // ユーザー未登録時はお得きっぷ購入に関する表示をフラグを表示しない
         if (AppState.GetInstance().IsUserInfoRegistered == false)
         {
            // Hides the name, purchase text and purchase button; the purchase command stays bound
            // but cannot be tapped while the button is Gone.
            BrivarenNameText.Visibility = ViewStates.Gone;
            TicketPurchaseText.Visibility = ViewStates.Gone;
            TicketPurchaseButton.Visibility = ViewStates.Gone;
         }

         // Setting Clock Animation
         SetUpClockAnimation();
      }

      /// <summary>
      /// On the first resume after creation the clock has usually not been drawn yet, so the
      /// restart is skipped and the draw handler starts the animation instead.
      /// </summary>
      protected override void OnResume()
      {
         base.OnResume();

         // Restart Clock Animation
         RestartClockAnimation();
      }

      /// <summary>
      /// Ends the marquee whenever a context exists, so it does not run while the screen is paused.
      /// </summary>
      protected override void OnPause()
      {
         base.OnPause();

         // Stop Clock Animation
         StopClockAnimation();
      }

      /// <summary>
      /// 省略カード用のダイアログ
      /// </summary>
      private void OmittedTermHelpDialog()
      {
         // Non-cancelable dialog: touching outside or pressing Back does not close it, only the
         // Close button, whose empty handler relies on the default dismiss.
         ViewModel.ExecuteTransitTask(() =>
         {
            new AlertDialog.Builder(this)
               .SetTitle(GetString(Resource.String.omitted_term_help_title))
               .SetMessage(GetString(Resource.String.omitted_term_help_contents))
               .SetCancelable(false)
               .SetPositiveButton(Resource.String.close, (s1, e1) =>
               {
               })
               .Show();
         });
      }
      #endregion


      #region Animation

      /// <summary>
      /// animationStarted makes the draw handler run its setup once; the context holds the marquee
      /// state used by restart and end.
      /// </summary>
      bool animationStarted = false;
      MarqueeClockAnimationUtil.MarqueeClockAnimationContext? marqueeClockAnimationContext = null;

      /// <summary>
      /// Setting Clock Animation
      /// </summary>
      private void SetUpClockAnimation()
      {
         // 年月日フォーマット
         var prefix = GetString(Resource.String.tap_this_card);
         // The prefix is wrapped in single quotes so TextClock shows it as literal text rather
         // than reading its letters as pattern codes.
         var dateFormat = "'" + prefix + "'　yyyy/MM/dd HH:mm:ss";
         // Both modes get the same pattern, so HH gives a 24-hour display whatever the device's
         // 12/24-hour setting.
         Clock.Format12Hour = dateFormat;
         Clock.Format24Hour = dateFormat;

         // On-draw should start animation.
         // (Note: ViewTreeObserver.GlobalLayout does not invoke in my environment.)
         // (Note: ViewTreeObserver.Draw also does not invoke on Android 7 environment.)
         if (Build.VERSION.SdkInt <= Android.OS.BuildVersionCodes.N_Mr1)
         {
            // On API 25 and below the draw event is not used; Post runs the handler after the
            // queued UI work, passing nulls, which the handler ignores.
            Clock.Post(() =>
            {
               ViewTreeObserver_Draw(null, null);
            });
         }
         else
         {
            // Every later draw still raises this event, and the animationStarted check makes those
            // calls return at once.
            Clock.ViewTreeObserver.Draw += ViewTreeObserver_Draw;
         }
      }

      /// <summary>
      /// Restart Clock Animation
      /// </summary>
      private void RestartClockAnimation()
      {
         // Requires both a started flag and a context, so a resume before the first draw does
         // nothing.
         if (animationStarted && marqueeClockAnimationContext is not null)
         {
            MarqueeClockAnimationUtil.RestartMarqueeClockAnimation(marqueeClockAnimationContext);
         }
      }

      /// <summary>
      /// Stop Clock Animation
      /// </summary>
      private void StopClockAnimation()
      {
         // Checks only the context, so ending is harmless before the animation has been prepared.
         if (marqueeClockAnimationContext is not null)
         {
            MarqueeClockAnimationUtil.EndMarqueeClockAnimation(marqueeClockAnimationContext);
         }
      }

      // UIスレッドが完了したらマーキーのアニメーションを開始する
      // アニメーション自体はCloseやResumeでOFF/ONする
      private void ViewTreeObserver_Draw(object sender, EventArgs e)
      {
         // 複数回実行を防止
         if (animationStarted)
         {
            // Later draws end here, so the animation is prepared and started only once per
            // activity instance.
            return;
         }

         // マーキー追加
         animationStarted = true;
         // Start returns the context that replaces the prepared one; restart and end use that
         // returned value.
         marqueeClockAnimationContext = MarqueeClockAnimationUtil.PrepareMarqueeClockAnimation(this, Clock);
         marqueeClockAnimationContext = MarqueeClockAnimationUtil.StartMarqueeClockAnimation(marqueeClockAnimationContext);
      }
      #endregion
   }
}
