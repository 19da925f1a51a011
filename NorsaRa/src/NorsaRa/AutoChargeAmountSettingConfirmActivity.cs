/*
 * Confirms a new pair of auto-charge amounts and submits them. The JSON built by the amount-change
 * screen is handed to the view model. The view model's two amount texts are bound to the two list
 * rows, and the charge button runs its change command. When the completion stream yields a
 * download result, the screen turns the day and month total results into TransitionArgs and opens
 * the completion screen. The back arrow simply finishes this screen.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using BRIVAREN.Dependency;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using NorsaRa.ViewModels.Model;
using ReactiveUI;
using System;
using System.Reactive;

#pragma warning restore 1591

namespace NorsaRa
{
	// 金額変更
	[Activity(Label = "AutoChargeAmountSettingConfirmActivity", ScreenOrientation = ScreenOrientation.Portrait)]
	public class AutoChargeAmountSettingConfirmActivity : BrivarenReactiveActivityBase<AutoChargeAmountSettingConfirmViewModel>
	{
		public Android.Widget.Toolbar Toolbar { get; private set; }
		public TwoColumnListItem ExecutionAmountItem { get; private set; }
		public TwoColumnListItem AmountItem { get; private set; }
		public Button AmountChargeButton { get; private set; }


		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.auto_charge_amount_setting_confirm);

			Toolbar = FindViewById<Android.Widget.Toolbar>(Resource.Id.toolBar);
			ExecutionAmountItem = FindViewById<TwoColumnListItem>(Resource.Id.execution_amount_item);
			AmountItem = FindViewById<TwoColumnListItem>(Resource.Id.amount_item);
			AmountChargeButton = FindViewById<Button>(Resource.Id.amount_charge_button);

			Toolbar.SetNavigationIcon(Resource.Drawable.back_arrow);
			Toolbar.NavigationOnClick += (sender, e) => Finish();
			Toolbar.SetTitleTextColor(Color.White);

			var container = BRIVARENStandardDIContainer.Container;
			// The auto-charge service comes from the shared DI container, and the view model
			// receives it through its constructor.
			var autoChargeService = container.GetInstance<IAutoChargeService>();
			ViewModel = new AutoChargeAmountSettingConfirmViewModel(autoChargeService: autoChargeService);
			// Same extra key the amount-change screen uses when it starts this activity, so both
			// sides agree on the JSON format.
			string json = Intent.GetStringExtra(AutoChargeAmountSettingInfo.Intent_ExtraName);
			ViewModel.SetAutoChargeAmountSettingInfoJson(json);

			// Keeps the view model's amount text and the row's main text in sync.
			this.Bind(ViewModel, vm => vm.AutoChargeExecutionAmountText, v => v.ExecutionAmountItem.MainText);
			this.Bind(ViewModel, vm => vm.AutoChargeAmountText, v => v.AmountItem.MainText);

			// BindCommand runs the command when the button is clicked and ties the button's
			// enabled state to the command's ability to execute.
			this.BindCommand(ViewModel, vm => vm.ChangeAmountButtonClickCommand, v => v.AmountChargeButton);
			ViewModel.AutoChargeAmountSettingCompleteStream.Subscribe(
				Observer.Create<BRIVAREN.WebAPI.CheckACDownLoadResult.ResponsePayload>(response =>
			{
				ViewModel.ExecuteTransitTask(() =>
				{
					// Each flag is true only when its result equals OverFare. Any other result
					// hides the matching error label on the completion screen.
					var transitionArgs = new AutoChargeAmountSettingCompleteActivity.TransitionArgs{
						IsTotalOfDayResultOver = response.TotalOfDayResult == BRIVAREN.WebAPI.CheckACDownLoadResult.eChargeResultType.OverFare,
						IsTotalOfMonthResultOver = response.TotalOfMonthResult == BRIVAREN.WebAPI.CheckACDownLoadResult.eChargeResultType.OverFare,
					};
					var intent = AutoChargeAmountSettingCompleteActivity.GetTransitionIntent(this, transitionArgs);
					StartActivity(intent);
				});
			}));
		}

	}
}
