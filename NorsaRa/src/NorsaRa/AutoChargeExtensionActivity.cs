/*
 * Lets the user confirm an auto-charge setting with one button, which runs a command on
 * AutoChargeSettingConfirmViewModel, built with the IAutoChargeService from the shared DI
 * container. When the view model reports completion on AutoChargeSettingCompleteStream,
 * AutoChargeExtensionCompleteActivity.GetTransitionIntent turns the result into an intent and that
 * screen is started.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using BRIVAREN.Dependency;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using ReactiveUI;
using System;
using static NorsaRa.ViewModels.AutoChargeSettingConfirmViewModel;

namespace NorsaRa
{
	[Activity(Label = "AutoChargeExtensionActivity", ScreenOrientation = ScreenOrientation.Portrait)]
	public class AutoChargeExtensionActivity : BrivarenReactiveActivityBase<AutoChargeSettingConfirmViewModel>
	{
		public Toolbar Toolbar { get; private set; }
		public Button AutoChargeSettingConfirmButton { get; private set; }
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.AutoChargeExtensionLayout);

			// コントロールの取得
			Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
			AutoChargeSettingConfirmButton = FindViewById<Button>(Resource.Id.auto_charge_setting_confirm_button);

			// ツールバーの設定
			Toolbar.SetNavigationIcon(Resource.Drawable.back);
			Toolbar.NavigationOnClick += delegate
			{
				Finish();
			};
			Toolbar.SetTitleTextColor(Color.White);

			// サービス注入
			var autoChargeService = BRIVARENStandardDIContainer.Container.GetInstance<IAutoChargeService>();

			ViewModel = new AutoChargeSettingConfirmViewModel(autoChargeService);

			this.BindCommand(ViewModel, vm => vm.AutoChargeSettingConfirmButtonClickCommand, v => v.AutoChargeSettingConfirmButton, nameof(Button.Click));

			// 完了通知
			ViewModel.AutoChargeSettingCompleteStream.Subscribe(result =>
			{
				ViewModel.ExecuteTransitTask(() =>
				{
					// The completion screen builds its own intent from the result, so this
					// activity does not need to know its extra keys.
					var intent = AutoChargeExtensionCompleteActivity.GetTransitionIntent(this, result);
					StartActivity(intent);
				});
			});
		}

	}
}
