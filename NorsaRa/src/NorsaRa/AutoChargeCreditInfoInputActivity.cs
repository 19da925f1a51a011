/*
 * Collects credit card details for auto-charge: card number, expiry month and year, phone number
 * and gender, each two-way bound to AutoChargeCreditInfoInputViewModel. Month, year and gender are
 * chosen on separate selection screens started with StartActivityForResult, and OnActivityResult
 * writes the returned value into the matching field, which the binding carries into the view
 * model. The view model drives the screen through streams: a validation error shows a message
 * under one field and scrolls to it, a clear signal hides every message, and the confirm
 * transition stream carries a JSON context to AutoChargeCreditInfoInputConfirmActivity. The
 * validation helpers map each ValidateItemType to a control by position.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using NorsaRa.Constants;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using ReactiveUI;
using System;
using System.Linq;
using static NorsaRa.ViewModels.AutoChargeCreditInfoInputViewModel;

namespace NorsaRa
{
	[Activity(Label = "AutoChargeCreditInfoInputActivity", ScreenOrientation = ScreenOrientation.Portrait)]
	public class AutoChargeCreditInfoInputActivity : BrivarenReactiveActivityBase<AutoChargeCreditInfoInputViewModel>
	{

		public Toolbar Toolbar { get; private set; }
		public TextView NextButton { get; private set; }
		public ScrollView ScrollView { get; private set; }

		public NorsaRa.Component.SingleLineListItem AutoChargeInfoButton { get; private set; }

		/// <summary>
		/// Clicking the month, year or gender field opens a selection screen, whose result is
		/// written back in OnActivityResult.
		/// </summary>
		public EditText CardNumberEdit { get; private set; }
		public EditText CardMonthEdit { get; private set; }
		public EditText CardYearEdit { get; private set; }
		public EditText PhoneNumberEdit { get; private set; }
		public EditText GenderEdit { get; private set; }

		/// <summary>
		/// One validation label per input, in the order card number, month, year, phone number,
		/// gender; the helpers below pair this order with ValidateItemType's values by index, so
		/// both must stay in step.
		/// </summary>
		public TextView CardNumberValidationText { get; private set; }
		public TextView CardMonthValidationText { get; private set; }
		public TextView CardYearValidationText { get; private set; }
		public TextView PhoneNumberValidationText { get; private set; }
		public TextView GenderValidationText { get; private set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// The layout must be set before the FindViewById calls, or each lookup returns null.
			SetContentView(Resource.Layout.AutoChargeCreditInfoInputLayout);

			// コントロールの取得
			Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
			NextButton = FindViewById<TextView>(Resource.Id.next_button);
			ScrollView = FindViewById<ScrollView>(Resource.Id.scroll_view);

			AutoChargeInfoButton = FindViewById<NorsaRa.Component.SingleLineListItem>(Resource.Id.auto_charge_info_button);

			CardNumberEdit = FindViewById<EditText>(Resource.Id.credit_card_number_edit);
			CardMonthEdit = FindViewById<EditText>(Resource.Id.credit_card_month_edit);
			CardYearEdit = FindViewById<EditText>(Resource.Id.credit_card_year_edit);
			PhoneNumberEdit = FindViewById<EditText>(Resource.Id.credit_card_phone_number_edit);
			GenderEdit = FindViewById<EditText>(Resource.Id.credit_card_gender_edit);

			CardNumberValidationText = FindViewById<TextView>(Resource.Id.credit_card_number_validation_text);
			CardMonthValidationText = FindViewById<TextView>(Resource.Id.credit_card_month_validation_text);
			CardYearValidationText = FindViewById<TextView>(Resource.Id.credit_card_year_validation_text);
			PhoneNumberValidationText = FindViewById<TextView>(Resource.Id.credit_card_phone_number_validation_text);
			GenderValidationText = FindViewById<TextView>(Resource.Id.credit_card_gender_validation_text);

			// ツールバーの設定
			Toolbar.SetNavigationIcon(Resource.Drawable.back);
			Toolbar.NavigationOnClick += delegate
			{
				Finish();
			};
			Toolbar.SetTitleTextColor(Color.White);

			var container = BRIVAREN.Dependency.BRIVARENStandardDIContainer.Container;

			ViewModel = new AutoChargeCreditInfoInputViewModel();

			Toolbar.SetNavigationIcon(Resource.Drawable.back);
			Toolbar.NavigationOnClick += delegate
			{
				Finish();
			};
			Toolbar.SetTitleTextColor(Color.White);

			// バインド
			this.Bind(ViewModel, vm => vm.CardNumber, v => v.CardNumberEdit.Text);
			this.Bind(ViewModel, vm => vm.CardMonth, v => v.CardMonthEdit.Text);
			this.Bind(ViewModel, vm => vm.CardYear, v => v.CardYearEdit.Text);
			this.Bind(ViewModel, vm => vm.PhoneNumber, v => v.PhoneNumberEdit.Text);
			this.Bind(ViewModel, vm => vm.Gender, v => v.GenderEdit.Text);

			// Taps on Next execute NextButtonClickCommand through the TextView's Click event.
			this.BindCommand(ViewModel, vm => vm.NextButtonClickCommand, v => v.NextButton, nameof(TextView.Click));

			// The request code identifies this picker's answer in OnActivityResult, and
			// AnimateModal plays the modal transition after the start.
			CardYearEdit.Click += delegate
			{
				ViewModel.ExecuteTransitTask(
					() =>
					{
						var intent = new Android.Content.Intent(this, typeof(CreditCardYearSelectActivity));
#pragma warning disable CS0612 // 型またはメンバーが旧型式です
						StartActivityForResult(intent, (int)ActivityRequestCode.CreditCardYearSelectActivity);
#pragma warning restore CS0612 // 型またはメンバーが旧型式です
						ActivityAnimationService.AnimateModal(this);
					});
			};

			// Same pattern for the month picker, answered under CreditCardMonthSelectActivity's
			// request code.
			CardMonthEdit.Click += delegate
			{
				ViewModel.ExecuteTransitTask(
					() =>
					{
						var intent = new Android.Content.Intent(this, typeof(CreditCardMonthSelectActivity));
#pragma warning disable CS0612 // 型またはメンバーが旧型式です
						StartActivityForResult(intent, (int)ActivityRequestCode.CreditCardMonthSelectActivity);
#pragma warning restore CS0612 // 型またはメンバーが旧型式です
						ActivityAnimationService.AnimateModal(this);



					});
			};

			// The gender picker returns its choice under the extra key SELECT_GENDER, not the
			// SELECT_ITEM key used by the month and year pickers.
			GenderEdit.Click += delegate
			{
				ViewModel.ExecuteTransitTask(
					() =>
					{
						var intent = new Android.Content.Intent(this, typeof(GenderSelectionActivity));
#pragma warning disable CS0612 // 型またはメンバーが旧型式です
						StartActivityForResult(intent, (int)ActivityRequestCode.GenderSelectionActivity);
#pragma warning restore CS0612 // 型またはメンバーが旧型式です
						ActivityAnimationService.AnimateModal(this);
					});
			};

			// The information page opens in an external browser only after the user accepts the
			// dialog built in LaunchBrowser_.
			AutoChargeInfoButton.Click += delegate (object s, EventArgs e)
			{
				ViewModel.ExecuteTransitTask(
					() =>
					{
						LaunchBrowser_("https://www.ic-card.example/mp/and/charge/autocharge/start/");
					});
			};


			// The emitted JSON string goes on the intent under
			// CreditCardRegistrationContext.Intent_EXTRA_NAME, the key the confirm screen reads
			// back; this activity is not finished, so Back returns to the filled-in form.
			ViewModel.TransitionAutoChargeCreditInfoInputConfirmStream.Subscribe(contextJson => ViewModel.ExecuteTransitTask(() =>
			{
				var intent = new Android.Content.Intent(this, typeof(AutoChargeCreditInfoInputConfirmActivity));
				intent.PutExtra(CreditCardRegistrationContext.Intent_EXTRA_NAME, contextJson);
				StartActivity(intent);
			}));


			// Each error is a pair of field type and message; see DispValidateMessage_.
			ViewModel.DispValidationErrorStream.Subscribe(validateError =>
			{
				DispValidateMessage_(validateError.Item1, validateError.Item2);
			});

			ViewModel.ScrollValidationErrorItemStream.Subscribe(type =>
			{
				ScrollValidateItem_(type);
			});

			ViewModel.ClearValidationTextStream.Subscribe(_ =>
			{
				ClearValidationText_();
			});

			// Hides all validation labels at start, so none shows before the first check.
			ClearValidationText_();
		}


		/// <summary>
		/// 外部ブラウザを開く
		/// </summary>
		/// <param name="url"></param>
		private void LaunchBrowser_(string url)
		{
			// アラートダイアログのインスタンス生成
			var builder = new Android.App.AlertDialog.Builder(this);

			// LayoutInflater インスタンス生成
			var inflater = LayoutInflater.From(this);

			// レイアウトファイルから View インスタンス生成
			var content_view = inflater.Inflate(NorsaRa.Resource.Layout.DialogLayout, null);

			// タイトル
			builder.SetTitle(NorsaRa.Resource.String.open_browser_dialog_title);

			// アラートダイアログのメッセージを設定
			builder.SetMessage(NorsaRa.Resource.String.open_browser_dialog_message);

			// アラートダイアログのキャンセルが可能かどうかを設定
			// true：可能にする false：不可能にする
			builder.SetCancelable(false);

			// アラートダイアログの肯定ボタンを設定
			builder.SetPositiveButton(NorsaRa.Resource.String.open_browser_dialog_text_ok, (s1, e1) =>
			{
				//URLをブラウザで開く
				var uri = Android.Net.Uri.Parse(url);
				// ACTION_VIEW with the parsed URI lets the system pick an app for the link; this
				// runs only from the positive button, and since the dialog is not cancelable the
				// user must press one of the two buttons.
				var intent = new Android.Content.Intent(Intent.ActionView, uri);
				StartActivity(intent);
			});


			// アラートダイアログの否定ボタンを設定
			builder.SetNegativeButton(NorsaRa.Resource.String.open_browser_dialog_text_cancel, (sender, e) =>
			{

			});

			// アラートダイアログ表示
			builder.Show();
		}

		/// <summary>
		/// Fills the picker-backed fields from the selection screens; any result other than Ok,
		/// such as backing out of a picker, leaves every field as it was.
		/// </summary>
		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);

			// 選択画面から
			if (resultCode == Result.Ok)
			{
				// requestCode is the value passed to StartActivityForResult in the matching Click
				// handler.
				switch (requestCode)
				{
					// クレジットカード有効期限(年)
					case (int)ActivityRequestCode.CreditCardYearSelectActivity:

						string cardYearResult = data.GetStringExtra("SELECT_ITEM");
						// A null or empty selection keeps the previous text instead of clearing
						// the field.
						if (!string.IsNullOrEmpty(cardYearResult))
						{
							CardYearEdit.Text = cardYearResult;
						}

						break;

					// クレジットカード有効期限(月)
					case (int)ActivityRequestCode.CreditCardMonthSelectActivity:

						string cardMonthResult = data.GetStringExtra("SELECT_ITEM");
						if (!string.IsNullOrEmpty(cardMonthResult))
						{
							CardMonthEdit.Text = cardMonthResult;
						}
						break;

					// 性別
					case (int)ActivityRequestCode.GenderSelectionActivity:

						string genderResult = data.GetStringExtra("SELECT_GENDER");
						if (!string.IsNullOrEmpty(genderResult))
						{
							GenderEdit.Text = genderResult;
						}
						break;
				}
			}

		}

		/// <summary>
		/// 表示項目にスクロールする
		/// </summary>
		/// <param name="itemType"></param>
		private void ScrollValidateItem_(ValidateItemType itemType)
		{
			// Enum.GetValues returns values sorted by underlying value, and the i-th value is
			// paired with the i-th control; Zip stops at the shorter sequence, so an enum value
			// past the fifth gets no control and nothing happens for it.
			var validateItemTypes = Enum.GetValues(typeof(ValidateItemType)).OfType<ValidateItemType>();
			var controls = new View[]
			{
				CardNumberEdit,
				CardMonthEdit,
				CardYearEdit,
				PhoneNumberEdit,
				GenderEdit
			};

			var zippedValues = validateItemTypes.ToList().Zip(controls,
				(ValidateItemType i, View c) => (i, c)).ToList();

			// Keeps the control paired with itemType, skipping null controls.
			var disableScrollItem = zippedValues
							.Where(pair => pair.c != null)
							.Where(pair => pair.i == itemType)
							.Select(pair => pair.c)
							.ToList();


			// GetX and GetY give the control's position within its parent; the scroll moves to
			// that spot, then RequestFocus puts the cursor in the field to prompt correction.
			disableScrollItem.ForEach(control =>
			{
				//コントロール位置です
				ScrollView.ScrollTo((int)control.GetX(), (int)control.GetY());
				// 入力を促す
				control.RequestFocus();
			});
		}

		/// <summary>
		/// Shows the message under the field for itemType using the same index pairing as
		/// ScrollValidateItem_, e.g. the second enum value by underlying value maps to
		/// CardMonthValidationText; other labels are left as they are, so earlier messages stay
		/// until ClearValidationText_ runs.
		/// </summary>
		private void DispValidateMessage_(ValidateItemType itemType, string message)
		{
			// メッセージ表示
			var validateItemTypes = Enum.GetValues(typeof(ValidateItemType)).OfType<ValidateItemType>();
			var views = new View[]
			{
				CardNumberValidationText,
				CardMonthValidationText,
				CardYearValidationText,
				PhoneNumberValidationText,
				GenderValidationText
			};

			var zippedValues = validateItemTypes.ToList().Zip(views,
				(ValidateItemType i, View c) => (i, c)).ToList();

			var disableScrollItem = zippedValues
							.Where(pair => pair.c as TextView != null)
							.Where(pair => pair.i == itemType)
							.Select(pair => pair.c as TextView)
							.ToList();


			disableScrollItem.ForEach(control =>
			{
				control.Text = message;
				control.Visibility = ViewStates.Visible;
			});
		}

		/// <summary>
		/// Empties every validation label and sets it Gone, so it takes no layout space.
		/// </summary>
		private void ClearValidationText_()
		{
			var views = new View[]
			{
				CardNumberValidationText,
				CardMonthValidationText,
				CardYearValidationText,
				PhoneNumberValidationText,
				GenderValidationText
			};

			views.OfType<TextView>()
				.ToList()
				.ForEach(control =>
			{
				control.Text = "";
				control.Visibility = ViewStates.Gone;
			});
		}
	}
}
