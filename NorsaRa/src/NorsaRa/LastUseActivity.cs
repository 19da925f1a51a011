/*
 * Shows last-use information in four two-column rows, each with its sub-text bound to one view
 * model text property. The view model is built with a provider taken from the DI container.
 * OnResume calls LoadLastUseInfo every time the screen comes to the foreground, so the shown
 * values are refreshed each time rather than only at creation.
 */
using System.Reactive.Linq;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.Util;
using BRIVAREN.ViewModels;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using ReactiveUI;

namespace NorsaRa
{
    [Activity(Label = "LastUseActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class LastUseActivity : BrivarenReactiveActivityBase<LastUseViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public TwoColumnListItem LastUseDateItem { get; private set; }
        public TwoColumnListItem LastUseStateItem { get; private set; }
        public TwoColumnListItem PunchingStateItem { get; private set; }
        public TwoColumnListItem BurretTrainPunchingStateItem { get; private set; }

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_last_use);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            LastUseDateItem = FindViewById<TwoColumnListItem>(Resource.Id.lastUseDateItem);
            LastUseStateItem = FindViewById<TwoColumnListItem>(Resource.Id.lastUseStateItem);
            PunchingStateItem = FindViewById<TwoColumnListItem>(Resource.Id.punchingStateItem);
            BurretTrainPunchingStateItem = FindViewById<TwoColumnListItem>(Resource.Id.burretTrainPunchingStateItem);

            //---------------------
            // サービス
            //---------------------
            var brivarenProvider = BRIVARENStandardDIContainer.Container.GetInstance<IPASMOProvider>();
            // The provider is passed only to the view model; the activity reads no data itself.
            ViewModel = new LastUseViewModel(brivarenProvider);

            //---------------------
            // AppBarのアクション
            //---------------------
            FindViewById<Toolbar>(Resource.Id.toolbar).SetTitleTextColor(Color.White);
            Toolbar.SetNavigationIcon(Resource.Drawable.arrow_white);
            Toolbar.NavigationOnClick += (sender, e) => { Finish(); };

            //---------------------
            // バインド
            //---------------------
            this.Bind(ViewModel, vm => vm.LastUseDateText, v => v.LastUseDateItem.SubText);
            // Each row shows one view model text in its SubText; the other column of these rows is
            // not set in this code.
            this.Bind(ViewModel, vm => vm.LastUseStateText, v => v.LastUseStateItem.SubText);
            this.Bind(ViewModel, vm => vm.PunchingStateText, v => v.PunchingStateItem.SubText);
            this.Bind(ViewModel, vm => vm.BulletTrainPunchingStateText, v => v.BurretTrainPunchingStateItem.SubText);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // OnCreate assigns ViewModel before the first resume; the check skips loading if it is
            // still null.
            if (ViewModel != null)
            {
                ViewModel.LoadLastUseInfo();
            }
        }
    }
}
