/*
 * Provider selection step of the point charge flow. It finds six list items and builds the view
 * model from DI services and the PointChargeContext carried as JSON in the intent. It then binds
 * each item's Click to that provider's command. The view model answers on one of two streams: one
 * opens the agreement screen and the other opens the WebView screen directly. This screen is not
 * finished on either path, so it stays on the back stack.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.Interfaces;
using BRIVAREN.Repositorys;
using Newtonsoft.Json;
using NorsaRa.Component;
using NorsaRa.Models;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// ポイントチャージ：ポイントを交換する事業者の選択。各事業者のボタンをビューモデルのコマンドに結ぶ。
    /// </summary>
    [Activity(Label = "PointChargeServiceProviderSelectActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PointChargeServiceProviderSelectActivity : BrivarenReactiveActivityBase<PointChargeServiceProviderSelectViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public SingleLineListItem OdakyuButton { get; private set; }
        public SingleLineListItem TobuButton { get; private set; }
        public SingleLineListItem KeikyuButton { get; private set; }
        public SingleLineListItem SeibuButton { get; private set; }
        public SingleLineListItem MetroButton { get; private set; }
        public SingleLineListItem KeioButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_point_charge_service_provider_select);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            OdakyuButton = FindViewById<SingleLineListItem>(Resource.Id.odakyuButton);
            TobuButton = FindViewById<SingleLineListItem>(Resource.Id.tobuButton);
            KeikyuButton = FindViewById<SingleLineListItem>(Resource.Id.keikyuButton);
            SeibuButton = FindViewById<SingleLineListItem>(Resource.Id.seibuButton);
            MetroButton = FindViewById<SingleLineListItem>(Resource.Id.metroButton);
            KeioButton = FindViewById<SingleLineListItem>(Resource.Id.keioButton);

            var container = BRIVARENStandardDIContainer.Container;
            ViewModel = new PointChargeServiceProviderSelectViewModel(
                container.GetInstance<IAPIParams>(),
                container.GetInstance<IWebAPI_Repository>(),
                container.GetInstance<IRecoveryService>(),
                container.GetInstance<IPointChargeService>(),
                GetFromIntent_PointChargeContext(Intent));

            Toolbar.SetNavigationIcon(Resource.Drawable.back_arrow);
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            // Each binding attaches to the event named by the string, so "Click" must match the
            // event on SingleLineListItem.
            this.BindCommand(ViewModel, vm => vm.OdakyuButtonClickCommand, v => v.OdakyuButton, "Click");
            this.BindCommand(ViewModel, vm => vm.TobuButtonClickCommand, v => v.TobuButton, "Click");
            this.BindCommand(ViewModel, vm => vm.KeikyuButtonClickCommand, v => v.KeikyuButton, "Click");
            this.BindCommand(ViewModel, vm => vm.SeibuButtonClickCommand, v => v.SeibuButton, "Click");
            this.BindCommand(ViewModel, vm => vm.MetroButtonClickCommand, v => v.MetroButton, "Click");
            this.BindCommand(ViewModel, vm => vm.KeioButtonClickCommand, v => v.KeioButton, "Click");
            // The view model decides which stream fires. Both paths wrap StartActivity in
            // ExecuteTransitTask and leave this activity running, so Back from the next screen
            // returns here.
            ViewModel.TransitionPointChargeSecurityAgreementStream.Subscribe(context => ViewModel.ExecuteTransitTask(() => StartActivity(PointChargeSecurityAgreementActivity.GetTransitionIntent(this, context))));
            // This route hands the same context straight to the WebView screen, with no agreement
            // screen before it.
            ViewModel.TransitionPointChargeWebViewStream.Subscribe(context => ViewModel.ExecuteTransitTask(() => StartActivity(PointChargeWebViewActivity.GetTransitionIntent(this, context))));
        }

        public static Intent GetTransitionIntent(Activity activity, PointChargeContext pointChargeContext)
        {
            var intent = new Intent(activity, typeof(PointChargeServiceProviderSelectActivity));
            // The context travels as JSON under nameof(PointChargeContext), the key every point
            // charge screen here reads.
            intent.PutExtra(nameof(PointChargeContext), JsonConvert.SerializeObject(pointChargeContext));
            return intent;
        }

        private PointChargeContext GetFromIntent_PointChargeContext(Intent intent)
        {
            // Each call deserializes a new context object from the same extra.
            return JsonConvert.DeserializeObject<PointChargeContext>(intent.GetStringExtra(nameof(PointChargeContext)));
        }
    }
}
