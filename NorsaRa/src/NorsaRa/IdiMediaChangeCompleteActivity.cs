/*
 * Completion screen that rebuilds the MemberRegistrationContext stored as JSON in its launching
 * intent and hands it, with four services from the DI container, to a
 * MemberRegistrationCompleteViewModel. It writes a message whose paragraphs and visible button
 * depend on the context's credit-card flag. Navigation is driven by the view model: while
 * activated, the screen listens on the shared MessageBus for four transition types, and it also
 * subscribes to TransitionMainStream. Each navigation runs inside ViewModel.ExecuteTransitTask,
 * and back is redirected to MainActivity by the overridden Finish.
 */
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using AndroidX.ViewPager2.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.Tabs;
using BRIVAREN;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using BRIVAREN.ViewModels;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using ReactiveUI;
using ReactiveUI.AndroidX;
using Android.Widget;
using System.Linq.Expressions;
using Android.Graphics;
using Android.Views;

namespace NorsaRa
{
    /// <summary>
    /// PASMOカード_お引越し カード情報変更完了画面
    /// </summary>
    [Activity(Label = "IdiMediaChangeCompleteActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class IdiMediaChangeCompleteActivity : BrivarenReactiveActivityBase<MemberRegistrationCompleteViewModel>
    {
        /// <summary>
        /// These view properties start as null! and are assigned by FindViewById in OnCreate. The
        /// BindCommand calls reach them through the v =&gt; v.TopButton and v =&gt;
        /// v.RegistrationCreditButton expressions, so they must be set before binding.
        /// </summary>
        public Toolbar Toolbar { get; private set; } = null!;

        public TextView TopButton { get; private set; } = null!;

        public SingleLineListItem RegistrationCreditButton { get; private set; } = null!;

        public TextView Label { get; private set; } = null!;


        public IdiMediaChangeCompleteActivity()
        {
            // The block is registered in the constructor so that ReactiveUI runs it on each
            // activation. Every subscription is added to disposables and dropped on deactivation,
            // so messages sent on MessageBus.Current while the screen is inactive are not handled
            // here.
            this.WhenActivated(disposables =>
            {
                // Main and CreditCardRegister share the TransitionEventArgs type, so the Where
                // filter alone separates these two handlers. Both use ClearTask|NewTask, leaving
                // the target as the only activity in the task.
                MessageBus.Current.Listen<MemberRegistrationCompleteViewModel.TransitionEventArgs>()
                    .Where(args => args.TransitionType == MemberRegistrationCompleteViewModel.eTransitionType.Main)
                    .Subscribe((_) =>
                    {
                        ViewModel!.ExecuteTransitTask(() =>
                        {
                            var intent = new Intent(this, typeof(MainActivity));
                            intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                            intent.PutExtra("isNeedReload", true);
                            StartActivity(intent);
                            ActivityAnimationService.AnimateGoTop(this);
                        });

                    })
                    .DisposeWith(disposables);

                // The ! asserts that CreditCardRegistrationContext is set on CreditCardRegister
                // events; it is passed to CreditCardRegisterActivity.GetTransitionIntent together
                // with false.
                MessageBus.Current.Listen<MemberRegistrationCompleteViewModel.TransitionEventArgs>()
                    .Where(args => args.TransitionType == MemberRegistrationCompleteViewModel.eTransitionType.CreditCardRegister)
                    .Select(args => args.CreditCardRegistrationContext!)
                    .Subscribe((crContext) =>
                    {
                        ViewModel!.ExecuteTransitTask(() =>
                        {
                            var intent = CreditCardRegisterActivity.GetTransitionIntent(this, crContext, false);
                            intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                            this.StartActivity(intent);
                            ActivityAnimationService.AnimatePush(this);
                        });
                    })
                    .DisposeWith(disposables);


                // Pass menu transitions use TransitionPassMenuEventArgs and push the menu with no
                // flags, so this screen stays beneath it and back returns here.
                MessageBus.Current.Listen<MemberRegistrationCompleteViewModel.TransitionPassMenuEventArgs>()
                    .Where(args => args.TransitionType == MemberRegistrationCompleteViewModel.eTransitionType.RailwayPassPurchaseMenu)
                    .Subscribe((args) =>
                    {
                        ViewModel!.ExecuteTransitTask(() =>
                        {
                            var intent = RailSeasonPassMenuActivity.GetTransitionIntent(this, args.CheckPurchaseReservationStatusResult, isFirstSeasonPass: true);
                            this.StartActivity(intent);
                        });
                    })
                    .DisposeWith(disposables);

                MessageBus.Current.Listen<MemberRegistrationCompleteViewModel.TransitionPassMenuEventArgs>()
                    .Where(args => args.TransitionType == MemberRegistrationCompleteViewModel.eTransitionType.BusPassPurchaseMenu)
                    .Subscribe((args) =>
                    {
                        ViewModel!.ExecuteTransitTask(() =>
                        {
                            var intent = BusSeasonPassMenuActivity.GetTransitionIntent(this, args.CheckPurchaseReservationStatusResult, isRegistration: true);
                            this.StartActivity(intent);
                        });

                    })
                    .DisposeWith(disposables);

            });

        }

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.idi_media_change_complete);

            // バインディング
            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            TopButton = FindViewById<TextView>(Resource.Id.topButton);
            RegistrationCreditButton = FindViewById<SingleLineListItem>(Resource.Id.creditRegistButton);
            Label = FindViewById<TextView>(Resource.Id.label);

            // Services are resolved on each OnCreate from the static container, so they come from
            // whichever container instance is current at that moment.
            var diContainar = BRIVARENStandardDIContainer.Container;
            var recoveryService = diContainar.GetInstance<IRecoveryService>();
            var brivarenProvider = diContainar.GetInstance<IPASMOProvider>();
            var webApiRepository = diContainar.GetInstance<IWebAPI_Repository>();
            var cardListService = diContainar.GetInstance<IPASMOCardListService>();

            // The context is deserialized here and again in InitView_. Each call returns a
            // separate object, so the view model and the message text start from equal but
            // independent copies.
            ViewModel = new MemberRegistrationCompleteViewModel(
                GetFromIntent_MemberRegistrationContext(this.Intent),
                recoveryService,
                brivarenProvider,
                webApiRepository,
                cardListService);

            // ツールバーのテキスト色を白に
            Toolbar.SetTitleTextColor(Color.White);


            // バインド publishBrivarenButton
            this.BindCommand(this.ViewModel!,
                 vm => vm.PublishBrivarenButtonClickCommand,
                 v => v.TopButton,
                 nameof(TopButton.Click));


            // バインド クレジットカードを登録する
            this.BindCommand(this.ViewModel!,
                 vm => vm.PublishBrivarenButtonClickCommand,
                 v => v.RegistrationCreditButton,
                 nameof(RegistrationCreditButton.Click));


            // Finish CompleteDispatch
            ViewModel.TransitionMainStream.Subscribe((_) =>
            {
                // This performs the same navigation as the MessageBus Main handler, but the
                // subscription is made in OnCreate and is not tied to activation.
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(MainActivity));
                    intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                    intent.PutExtra("isNeedReload", true);
                    StartActivity(intent);
                    ActivityAnimationService.AnimateGoTop(this);
                });
            });

            InitView_();
        }

        /// <summary>
        /// 画面を初期化する
        /// </summary>
        void InitView_()
        {
            // Precondition: the launching intent must carry the JSON extra, because members of
            // context_ are read below without a null check.
            var context_  = GetFromIntent_MemberRegistrationContext(this.Intent);

            // 画面メッセージ
            var messages = "";

            // With RegistrationCreditCardRegistration false, the text is string2, string3, string4
            // and string5, then string6 and string7 on adjacent lines, each block followed by a
            // blank line. With true, string3 is left out and string8 is appended after string7.
            // The text always ends in "\n\n".
            messages += GetString(Resource.String.IdiMediaChangeCompleteActivity_string2);
            messages += "\n\n";

            // カードに関するメッセージ
            if (context_.RegistrationCreditCardRegistration == false)
            {
                messages += GetString(Resource.String.IdiMediaChangeCompleteActivity_string3);
                messages += "\n\n";
            }

            messages += GetString(Resource.String.IdiMediaChangeCompleteActivity_string4);
            messages += "\n\n";

            messages += GetString(Resource.String.IdiMediaChangeCompleteActivity_string5);
            messages += "\n\n";

            messages += GetString(Resource.String.IdiMediaChangeCompleteActivity_string6);
            messages += "\n";

            messages += GetString(Resource.String.IdiMediaChangeCompleteActivity_string7);
            messages += "\n\n";

            // クレジットカードを登録する場合のメッセージ
            if (context_.RegistrationCreditCardRegistration == true)
            {
                messages += GetString(Resource.String.IdiMediaChangeCompleteActivity_string8);
                messages += "\n\n";
            }

            Label.Text = messages;


            // ビューをリセット
            TopButton.Visibility = ViewStates.Gone;
            // Both buttons are hidden first so that exactly one becomes visible: the credit-card
            // button when the flag is true, and TopButton otherwise.
            RegistrationCreditButton.Visibility = ViewStates.Gone;

            // 未登録の場合
            if (context_.RegistrationCreditCardRegistration)
            {
                RegistrationCreditButton.Visibility = ViewStates.Visible;
            }

            // 登録済の場合
            else
            {
                TopButton.Visibility = ViewStates.Visible;
            }

        }


        /// <summary>
        /// 戻るボタンを押したとき
        /// </summary>
        public override void Finish()
        {
            // base.Finish is not called here. MainActivity is started with ClearTop, so this
            // screen is closed only when a MainActivity instance already below it in the task is
            // brought forward and the activities above it are cleared.
            var intent = new Intent(this, typeof(MainActivity));
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.PutExtra("isNeedReload", true);
            StartActivity(intent);
            ActivityAnimationService.AnimateGoTop(this);
        }


        public static Intent GetTransitionIntent(Activity activity, MemberRegistrationContext memberRegistrationContext)
        {
            var intent = new Intent(activity, typeof(IdiMediaChangeCompleteActivity));

            // The context travels as a Newtonsoft.Json string under
            // MemberRegistrationContext.Intent_EXTRA_NAME, the same key
            // GetFromIntent_MemberRegistrationContext reads back.
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(memberRegistrationContext);

            intent.PutExtra(MemberRegistrationContext.Intent_EXTRA_NAME, json);

            return intent;
        }


        MemberRegistrationContext? GetFromIntent_MemberRegistrationContext(Intent intent)
        {
            var json = intent.GetStringExtra(MemberRegistrationContext.Intent_EXTRA_NAME);
            // A missing extra yields null instead of throwing. A present but malformed string
            // surfaces as a Newtonsoft.Json exception from DeserializeObject.
            if (json is null)
            {
                return null;
            }
            return Newtonsoft.Json.JsonConvert.DeserializeObject<MemberRegistrationContext>(json);
        }

    }
}
