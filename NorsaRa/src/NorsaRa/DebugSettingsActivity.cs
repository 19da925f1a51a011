/*
 * Debug screen that binds six URL text fields and an OK button from its layout. Pressing OK reads
 * the six field texts, initializes the application's DI container again and relaunches the splash
 * screen as the root of a fresh task.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using BRIVAREN;
using BRIVAREN.Dependency;
using NorsaRa.Services;

namespace NorsaRa
{
    [Activity(Label = "DebugSettingsActivity", ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
    public class DebugSettingsActivity : Activity
    {
        public EditText RailPassPurchaseUrlEdit { get; private set; }

        public EditText RailPassSectionChangeUrlEdit { get; private set; }

        public EditText BusPassPurchaseUrlEdit { get; private set; }

        public EditText BusPassSectionChangeUrlEdit { get; private set; }

        public EditText BrivarenServerUrlEdit { get; private set; }

        public EditText MesiaServerUrlEdit { get; private set; }

        public CheckBox UseDummyFelica { get; set; }

        public Button SubmitButton { get; private set; }

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The static_black layout must contain every id looked up below. FindViewById returns
            // null for a missing id, and the failure only shows when the property is used, as
            // SubmitButton.Click is a few lines below.
            SetContentView(Resource.Layout.static_black);

            RailPassPurchaseUrlEdit = FindViewById<EditText>(Resource.Id.RailPassPurchaseUrlEdit);
            RailPassSectionChangeUrlEdit = FindViewById<EditText>(Resource.Id.RailPassSectionChangeUrlEdit);
            BusPassPurchaseUrlEdit = FindViewById<EditText>(Resource.Id.BusPassPurchaseUrlEdit);
            BusPassSectionChangeUrlEdit = FindViewById<EditText>(Resource.Id.BusPassSectionChangeUrlEdit);
            BrivarenServerUrlEdit = FindViewById<EditText>(Resource.Id.BrivarenServerUrlEdit);
            MesiaServerUrlEdit = FindViewById<EditText>(Resource.Id.MesiaServerUrlEdit);

            var prefserv = new PreferencesService(this);

            SubmitButton = FindViewById<Button>(Resource.Id.OkButton);
            SubmitButton.Click += (sender, e) =>
            {
                OnClickSubmitButton();
            };
        }

        private void OnClickSubmitButton()
        {
            var railPassPurchaseUrl = RailPassPurchaseUrlEdit.Text;
            var railPassSectionChangeUrl = RailPassSectionChangeUrlEdit.Text;
            var busPassPurchaseUrl = BusPassPurchaseUrlEdit.Text;
            var busPassSectionChangeUrl = BusPassSectionChangeUrlEdit.Text;
            var brivarenServerUrl = BrivarenServerUrlEdit.Text;
            var mesiaServerUrl = MesiaServerUrlEdit.Text;
        

            // InitialDIContainer returns before the splash screen is started, so the next screen
            // begins after the container has been initialized again.
            NorsaRaApplication.InitialDIContainer();

            var intent = new Intent(this, typeof(SplashActivity));
            // ClearTask with NewTask discards the current task, including this activity, and makes
            // SplashActivity its root, so back cannot return here.
            intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
            StartActivity(intent);
        }
    }
}
