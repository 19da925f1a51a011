/*
 * Agreement step of the point charge flow. It rebuilds the PointChargeContext that the intent
 * carries as JSON and passes it, with services from the DI container, to the view model. The
 * agreement button runs the view model's command. When the transition stream emits a context, the
 * WebView screen starts and this screen closes.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.Interfaces;
using Newtonsoft.Json;
using NorsaRa.Models;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// ポイントチャージ：選んだ事業者のポイントチャージ規約への同意。同意するとビューモデルが法人トークンを取得し、事業者のWebViewへ進む。
    /// </summary>
    [Activity(Label = "PointChargeSecurityAgreementActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PointChargeSecurityAgreementActivity : BrivarenReactiveActivityBase<PointChargeSecurityAgreementViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public Button AgreementButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_point_charge_security_agreement);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            AgreementButton = FindViewById<Button>(Resource.Id.agreementButton);
            Toolbar.SetNavigationIcon(Resource.Drawable.back_arrow);
            // The back arrow only closes this screen and does not involve the view model.
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            var container = BRIVARENStandardDIContainer.Container;
            ViewModel = new PointChargeSecurityAgreementViewModel(
                container.GetInstance<IAPIParams>(),
                container.GetInstance<IRecoveryService>(),
                container.GetInstance<IPointChargeService>(),
                JsonConvert.DeserializeObject<PointChargeContext>(Intent.GetStringExtra(nameof(PointChargeContext))));

            this.BindCommand(ViewModel, vm => vm.AgreementButtonClickCommand, v => v.AgreementButton, "Click");
            ViewModel.TransitionPointChargeWebViewStream.Subscribe(context => ViewModel.ExecuteTransitTask(() =>
            {
                StartActivity(PointChargeWebViewActivity.GetTransitionIntent(this, context));
                // Finishing right after the start removes this screen from the back stack, so Back
                // from the WebView screen does not return to the agreement.
                Finish();
            }));
        }

        public static Intent GetTransitionIntent(Activity activity, PointChargeContext pointChargeContext)
        {
            var intent = new Intent(activity, typeof(PointChargeSecurityAgreementActivity));
            // The key is nameof(PointChargeContext), the same key OnCreate reads.
            intent.PutExtra(nameof(PointChargeContext), JsonConvert.SerializeObject(pointChargeContext));
            return intent;
        }
    }
}
