/*
 * Offers member registration or use without it, each driven by its own view model. The
 * registration button hands the intent's MemberRegistrationContext to the main view model, whose
 * stream then opens the mail address input in registration mode. The anonymous button starts
 * anonymous registration, and its completion stream restarts MainActivity as a fresh task with the
 * reload extra. Finish always plays the modal back animation.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.Interfaces;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using Newtonsoft.Json;
using NorsaRa.Models;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;

namespace NorsaRa
{
    /// <summary>
    /// 会員登録の前のご案内。会員登録はメールアドレスの入力へ進み、登録しないで使う場合は
    /// 匿名の会員登録を行ってメイン画面へ戻る。
    /// </summary>
    [Activity(Label = "WelcomePreRegistrationActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class WelcomePreRegistrationActivity : BrivarenReactiveActivityBase<WelcomePreRegistrationViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public View RegistrationButton { get; private set; }
        public View AnonymousButton { get; private set; }

        /// <summary>
        /// Kept apart from ViewModel, so the base activity's interaction handlers, which look only
        /// at ViewModel, are not registered for it.
        /// </summary>
        private WelcomePreRegistrationAnonymousViewModel AnonymousViewModel_;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_welcome_pre_registration);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            RegistrationButton = FindViewById<View>(Resource.Id.registration_button);
            AnonymousButton = FindViewById<View>(Resource.Id.anonymous_button);

            var container = BRIVARENStandardDIContainer.Container;
            // One server interface, provider and properties instance feeds both view models.
            var serverIF = container.GetInstance<IServerIF_Repository>();
            var brivarenProvider = container.GetInstance<IPASMOProvider>();
            var appPropertiesProvider = container.GetInstance<IAppPropertiesProvider>();
            ViewModel = new WelcomePreRegistrationViewModel(serverIF, brivarenProvider, appPropertiesProvider);
            AnonymousViewModel_ = new WelcomePreRegistrationAnonymousViewModel(serverIF, brivarenProvider, container.GetInstance<IMemberRegistrationService>(), appPropertiesProvider);

            Toolbar.SetNavigationIcon(Resource.Drawable.titlebar_close);
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            // Read once here, so every registration tap passes this same context object.
            var memberRegistrationContext = GetFromIntent_MemberRegistrationContext(Intent);
            RegistrationButton.Click += async (s, e) => await ViewModel.StartMemberRegistration(memberRegistrationContext);
            AnonymousButton.Click += async (s, e) => await AnonymousViewModel_.StartMemberRegistrationAnonymous();

            ViewModel.TransitionMailAdreeCheckStream.Subscribe(context =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var mailAddressInputContext = new MailAddressInputContext();
                    mailAddressInputContext.Type = MailAddressInputContext.MailAddressInputType.Registration;
                    // A null context leaves the address null for the input screen.
                    mailAddressInputContext.MailAddress = context?.MailAddress;
                    StartActivity(MailAddressInputActivity.GetTransitionIntent(this, mailAddressInputContext));
                });
            });
            AnonymousViewModel_.MemberRegistrationAnonymousCompleteStream.Subscribe(_ =>
            {
                // Runs through the anonymous view model's ExecuteTransitTask, not the main view
                // model's.
                AnonymousViewModel_.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(MainActivity));
                    // ClearTask with NewTask removes every activity in the task before
                    // MainActivity starts, so back from it cannot return here; the cancel screens
                    // use ClearTop instead.
                    intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                    intent.PutExtra("isNeedReload", true);
                    StartActivity(intent);
                    ActivityAnimationService.AnimateGoTop(this);
                });
            });
        }

        public override void Finish()
        {
            // The screen changes above start new screens without calling Finish, so they get their
            // own animations instead of this one.
            base.Finish();
            ActivityAnimationService.AnimateModalBack(this);
        }

        public static Intent GetTransitionIntent(Activity activity, MemberRegistrationContext memberRegistrationContext)
        {
            var intent = new Intent(activity, typeof(WelcomePreRegistrationActivity));
            // Stored as JSON under the context's extra name and read back by
            // GetFromIntent_MemberRegistrationContext.
            intent.PutExtra(MemberRegistrationContext.Intent_EXTRA_NAME, JsonConvert.SerializeObject(memberRegistrationContext));
            return intent;
        }

        private MemberRegistrationContext GetFromIntent_MemberRegistrationContext(Intent intent)
        {
            // Without the extra the string is null and Json.NET throws, so this screen must be
            // started through GetTransitionIntent.
            return JsonConvert.DeserializeObject<MemberRegistrationContext>(intent.GetStringExtra(MemberRegistrationContext.Intent_EXTRA_NAME));
        }
    }
}
