/*
 * Shows the entered credit card details for confirmation and registers them. The JSON context
 * written by AutoChargeCreditInfoInputActivity is read from the intent and handed to
 * AutoChargeCreditInfoInputConfirmViewModel, whose card number, expiry, phone number and gender
 * are bound to the SubText of four list items. The registration button runs the view model's
 * command, and a signal on DispChangeCompleteDialogStream opens the completion screen.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using ReactiveUI;
using System;

namespace NorsaRa
{
	[Activity(Label = "AutoChargeCreditInfoInputConfirmActivity", ScreenOrientation = ScreenOrientation.Portrait)]
	public class AutoChargeCreditInfoInputConfirmActivity : BrivarenReactiveActivityBase<AutoChargeCreditInfoInputConfirmViewModel>
	{
		public Toolbar Toolbar { get; private set; }
		public Button RegistrationButton { get; private set; }
		public TwoColumnListItem CreditCardNumberItem { get; private set; }
		public TwoColumnListItem CreditCardExpireItem { get; private set; }
		public TwoColumnListItem CreditCardPhoneNumberItem { get; private set; }
		public TwoColumnListItem CreditCardGenderItem { get; private set; }
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.AutoChargeCreditInfoInputConfirmLayout);

			// コントロールの取得
			Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
			RegistrationButton = FindViewById<Button>(Resource.Id.registrationButton);
			CreditCardNumberItem = FindViewById<TwoColumnListItem>(Resource.Id.auto_charge_credit_info_number);
			CreditCardExpireItem = FindViewById<TwoColumnListItem>(Resource.Id.auto_charge_credit_info_expire_date);
			CreditCardPhoneNumberItem = FindViewById<TwoColumnListItem>(Resource.Id.auto_charge_credit_info_phone_number);
			CreditCardGenderItem = FindViewById<TwoColumnListItem>(Resource.Id.auto_charge_credit_info_gender);


			// サービス注入
			var autoChargeService = BRIVARENStandardDIContainer.Container.GetInstance<IAutoChargeService>();

			ViewModel = new AutoChargeCreditInfoInputConfirmViewModel(autoChargeService);

			// Intentから入力情報を取得
			var autoChargeContextJson = this.Intent.GetStringExtra(CreditCardRegistrationContext.Intent_EXTRA_NAME);
			// The JSON is handed over before the bindings are made; the extra key is the same one
			// the input screen writes.
			ViewModel.SetCreditCardInfoJson(autoChargeContextJson);

			// ツールバーの設定
			Toolbar.SetNavigationIcon(Resource.Drawable.back);
			Toolbar.NavigationOnClick += delegate
			{
				Finish();
			};
			Toolbar.SetTitleTextColor(Color.White);


			// バインド
			this.Bind(ViewModel, vm => vm.CardNumber, v => v.CreditCardNumberItem.SubText);
			this.Bind(ViewModel, vm => vm.CardExpire, v => v.CreditCardExpireItem.SubText);
			this.Bind(ViewModel, vm => vm.CardPhoneNumber, v => v.CreditCardPhoneNumberItem.SubText);
			this.Bind(ViewModel, vm => vm.Gender, v => v.CreditCardGenderItem.SubText);

			// Registration runs through RegistrationButtonClickCommand on each Click of the
			// button.
			this.BindCommand(ViewModel, vm => vm.RegistrationButtonClickCommand, v => v.RegistrationButton, nameof(Button.Click));

			// A signal here starts AutoChargeCreditCardInfoInputCompleteActivity rather than
			// showing a dialog, and the emitted value is ignored.
			ViewModel.DispChangeCompleteDialogStream.Subscribe(_ =>
			{
				ViewModel.ExecuteTransitTask(() =>
				{
					// 遷移
					var intent = new Android.Content.Intent(this, typeof(AutoChargeCreditCardInfoInputCompleteActivity));
					StartActivity(intent);

				});
			});
		}
	}
}
