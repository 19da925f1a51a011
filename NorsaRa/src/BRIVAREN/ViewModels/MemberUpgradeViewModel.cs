/*
 * Drives the member upgrade form: it preloads fields from the server, validates the inputs on
 * Next, and sends the upgrade request. LoadDisplayInfoAsync fetches display data for the current
 * card and, for two input modes, copies names, birthday, gender and phone into
 * MemberRegistrationInfo and emits the mode on SetInputModeStream. On Next, the view's validation
 * texts are cleared first. Each field is then checked in ValidateItemType order, with errors
 * pushed to DispValidationErrorStream and the first failing field sent to
 * ScrollValidationErrorItemStream. Only a form with no failures is submitted. The shared
 * MemberRegistrationContext supplies the mail address and one-time key, and
 * GetMemberRegistrationContext refills it from the inputs.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Services;
using ReactiveUI;
using BRIVAREN.Models;
using BRIVAREN.Constants;
using BRIVAREN.Util;
using BRIVAREN.Server;
using BRIVAREN.Exceptions;
using static Android.App.Application;
using Android.Content;
using _Microsoft.Android.Resource.Designer;
using static BRIVAREN.ViewModels.MemberUpgradeViewModel;

namespace BRIVAREN.ViewModels
{
    using Exception = System.Exception;
    /// <summary>
    /// Form state lives in the nested MemberRegistrationInputInfo, whose setters raise change
    /// notifications on this view model. The validation Subjects are private and exposed only as
    /// IObservable, so views can listen but cannot publish.
    /// </summary>
    public class MemberUpgradeViewModel : BRIVARENViewModelBase
    {
		/// <summary>
		/// 画面の入力モード（SetInputModeStreamで流すEN_InputModeの値）
		/// </summary>
		public enum InputMode { CarOwner = ENUpgradeInputOnDisplayResponseData.InputMode.part, Migration = ENUpgradeInputOnDisplayResponseData.InputMode.partWithNameKana }

		/// <summary>
		/// 会員登録サービスクラス
		/// </summary>
		private IMemberRegistrationService MemberRegistrationService_;


		/// <summary>
		/// 入力妥当性確認エラーを通知するSubject
		/// </summary>
		private Subject<(ValidateItemType, string)> DispValidationErrorSubject_
			= new Subject<(ValidateItemType, string)>();
		/// <summary>
		/// 入力妥当性確認エラーを通知するObservable
		/// </summary>
		public IObservable<(ValidateItemType, string)> DispValidationErrorStream
		{
			// Returns the private Subject itself, typed as IObservable. Each item pairs the failed
			// field with its message text, and one item is pushed for every failing field, not
			// only the first.
			get { return DispValidationErrorSubject_; }
		}

		/// <summary>
		/// 画面スクロールを通知するSubject
		/// </summary>
		private Subject<ValidateItemType> ScrollValidationErrorItemSubject_
			= new Subject<ValidateItemType>();
		/// <summary>
		/// 画面スクロールを通知するObservable
		/// </summary>
		public IObservable<ValidateItemType> ScrollValidationErrorItemStream
		{
			// Receives at most one field per validation run: the first failing one in
			// ValidateItemType order.
			get { return ScrollValidationErrorItemSubject_; }
		}

		/// <summary>
		/// エラーダイアログを表示する前に入力妥当性確認テキストをクリアするためのSubject
		/// </summary>
		private Subject<Unit> ClearValidationTextSubject_
			= new Subject<Unit>();
		/// <summary>
		/// エラーダイアログを表示する前に入力妥当性確認テキストをクリアするためのObservable
		/// </summary>
		public IObservable<Unit> ClearValidationTextStream
		{
			// Fires once at the start of every validation run, before any error item, so a
			// listener can wipe the previous run's messages first.
			get { return ClearValidationTextSubject_; }
		}

		/// <summary>
		/// 表示時に発行されるSubject
		/// </summary>
		public IObservable<Int32> SetInputModeStream { get; set; } = new Subject<Int32>();

		/// <summary>
		/// 上書き確認画面遷移チェック用会員情報
		/// </summary>
		private MemberRegistrationContext MemberRegistrationContext_ { get; set; }

		/// <summary>
		/// 生年月日のテキストフィールド文字列
		/// </summary>
		private string BirthDayText_;

		/// <summary>
		/// 生年月日のテキストフィールド文字列
		/// </summary>
		public string BirthDayText
		{
			get { return BirthDayText_; }
			set
			{
				// This is separate from MemberRegistrationInfo.BirthDayString; validation and
				// submission read only the holder's string, never this one.
				this.RaiseAndSetIfChanged(ref BirthDayText_, value);
			}
		}

		/// <summary>
		/// ビュー側のNext(次へ)ボタンコマンド
		/// </summary>
		public ReactiveCommand<Unit, Task> NextButtonClickCommand { get; private set; }


		/// <summary>
		/// 会員登録入力情報
		/// </summary>
		public IMemberRegistrationInfo MemberRegistrationInfo { get; set; }

		/// <summary>
		/// クレジットカード登録選択済かどうか
		/// </summary>
		public bool IsCreditCardRegistrationSelected { get; set; }

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public MemberUpgradeViewModel() : base() { }
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="memberRegistrationService"></param>
		public MemberUpgradeViewModel(IMemberRegistrationService memberRegistrationService, MemberRegistrationContext memberRegistrationContext) : base()
		{
			MemberRegistrationService_ = memberRegistrationService;
			MemberRegistrationContext_ = memberRegistrationContext;
			NextButtonClickCommand = ReactiveCommand.Create((NextButtonClickCommand_));
			// The input holder receives this view model so its setters raise PropertyChanged here.
			// It must exist before the next lines copy the context's mail address and one-time key
			// into it.
			MemberRegistrationInfo = new MemberRegistrationInputInfo(this);

			// システム登録画面から遷移してきた場合
			MemberRegistrationInfo.MailAddress = MemberRegistrationContext_.MailAddress;
			// The one-time key is copied into the holder for the upgrade request;
			// LoadDisplayInfoAsync reads the key from the context instead.
			MemberRegistrationInfo.OneTimeKey = MemberRegistrationContext_.OneTimeKey;

			// Init writes into MemberRegistrationInfo, so it must run after the holder is created
			// above; called earlier, it would dereference null.
			Init();
		}

		/// <summary>
		/// 初期化
		/// </summary>
		private void Init()
		{
			// メールマガジン受信を初期値OnにするためのTrue代入
			MemberRegistrationInfo.MailDelivery = true;
		}

		/// <summary>
		/// 表示情報をロードする
		/// </summary>
		/// <returns></returns>
		public async Task LoadDisplayInfoAsync()
		{
			// 画面描画必要な分の取得を行なう

			// システム登録からの会員登録でのとき
			await ExecuteBusyBackGroundTask(async () =>
			{
				// The shared instance from GetInstance supplies CurrentBRIVARENCardIdm, which
				// decides which card the display info is requested for.
				var appState = AppState.GetInstance();

				var responseData = await MemberRegistrationService_.GetMemberUpgradeDisplayInfo(appState.CurrentBRIVARENCardIdm, MemberRegistrationContext_.OneTimeKey);

				// システム側存在あり
				switch (responseData.EN_InputMode)
				{
					// Only the NEWMEDIA and CHARGE modes prefill the form and emit on
					// SetInputModeStream. DEFAULT and any mode not listed leave every field as
					// Init or the user set it, and emit nothing.
					case ENUpgradeInputOnDisplayResponseData.InputMode.NEWMEDIA:
					case ENUpgradeInputOnDisplayResponseData.InputMode.CHARGE:
						ProcessENUpgradeInputOnDisplayResponse_(responseData);
						break;
					case ENUpgradeInputOnDisplayResponseData.InputMode.DEFAULT:
						break;
				}
			}, true);
		}

		/// <summary>
		/// ヘッドレス会員化入力値表示時のレスポンス格納
		/// </summary>
		/// <param name="response"></param>
		private void ProcessENUpgradeInputOnDisplayResponse_(ENUpgradeInputOnDisplayResponseData response)
		{
			// 姓カナ
			MemberRegistrationInfo.FamillyNameKana = response.EN_LastNameKana;
			// 名カナ
			MemberRegistrationInfo.GivenNameKana = response.EN_FirstNameKana;
			// 生年月日
			try
			{
				// Example: year "1990", month "1" and day "15" give 1990-01-15, stored as
				// "19900115". A non-numeric or null part, or an impossible date such as month "13"
				// or April 31, throws and is swallowed by the catch below, so BirthDayString keeps
				// its previous value.
				var year = Int32.Parse(response.EN_Birthday_Year);
				var month = Int32.Parse(response.EN_Birthday_Month);
				var day = Int32.Parse(response.EN_Birthday_Day);
				var birthday = new DateTime(year, month, day);
				// The yyyyMMdd form is the one ExecuteMemberRegistration parses back with
				// ParseExact, so the two formats must stay in step.
				MemberRegistrationInfo.BirthDayString = birthday.ToString("yyyyMMdd");
			}
			catch (Exception)
			{
				// 登録情報が異常な場合は生年月日を設定しない。
			}
			// 性別
			switch (response.EN_Sex)
			{
				// UNDEFINED is given the same label as UNKNOWN. Any sex value that is not listed
				// leaves Gender unchanged.
				case ENUpgradeInputOnDisplayResponseData.Sex.UNKNOWN:
				case ENUpgradeInputOnDisplayResponseData.Sex.UNDEFINED:
					// Gender holds the localized label text from Android string resources rather
					// than an enum value, so the stored text depends on the device language.
					MemberRegistrationInfo.Gender = Android.App.Application.Context.GetString(ResourceConstant.String.Unkown);
					break;
				case ENUpgradeInputOnDisplayResponseData.Sex.MALE:
					MemberRegistrationInfo.Gender = Android.App.Application.Context.GetString(ResourceConstant.String.Man);
					break;
				case ENUpgradeInputOnDisplayResponseData.Sex.FEMALE:
					MemberRegistrationInfo.Gender = Android.App.Application.Context.GetString(ResourceConstant.String.Woman);
					break;
			}
			// 携帯電話番号
			MemberRegistrationInfo.PhoneNumber = response.EN_PhoneNumber3;
			// ダイアログ入力許可/不許可フラグ		
			(SetInputModeStream as Subject<int>)?.OnNext((int)response.EN_InputMode);
		}

		/// <summary>
		/// Submitボタン押下時のコマンド
		/// </summary>
		/// <returns></returns>
		private async Task NextButtonClickCommand_()
		{
			// Validation and submission run inside one busy background task. A failed validation
			// simply returns from the lambda, and no request is sent.
			await ExecuteBusyBackGroundTask(async () =>
			{

				// 入力妥当性確認				
				if (!ValidateMemberRegistrationInfo())
				{
					return;
				}

				// This is reached only when every checked field passed.
				await ExecuteMemberRegistration();
			}, true);
		}

		/// <summary>
		/// 会員登録
		/// </summary>
		/// <returns></returns>
		private async Task ExecuteMemberRegistration()
		{
			// Converts the validated text into the DateTime the service receives; for example,
			// "19900115" becomes 1990-01-15. Because the provider is null, the current culture
			// supplies the format information.
			MemberRegistrationInfo.BirthDay = DateTime.ParseExact(MemberRegistrationInfo.BirthDayString, "yyyyMMdd", null);
			// The transition subject below fires only after this upgrade call completes without an
			// exception.
			await MemberRegistrationService_.MemberUpgradeAsync(MemberRegistrationInfo);

			TransitionMemberRegistrationCompleteSubject_.OnNext(Unit.Default);
		}

		/// <summary>
		/// 上書き確認画面遷移チェック用会員情報を返却する
		/// </summary>
		/// <returns></returns>
		public MemberRegistrationContext GetMemberRegistrationContext()
		{
			// The context is refreshed from the current inputs on every call, and the same
			// instance given to the constructor is returned, so any other holder of that object
			// sees the new values.
			MakeMemberRegistrationContext_();
			return MemberRegistrationContext_;
		}


		/// <summary>
		/// 上書き確認画面遷移チェック用会員登録情報を作成する
		/// </summary>
		private void MakeMemberRegistrationContext_()
		{
			// Every listed field of the shared context is overwritten, even with null or empty
			// inputs; nothing is merged.
			MemberRegistrationContext_.MailAddress = MemberRegistrationInfo.MailAddress;
			MemberRegistrationContext_.PcMailAddress = MemberRegistrationInfo.PcMailAddress;
			MemberRegistrationContext_.Password1 = MemberRegistrationInfo.Password1;
			MemberRegistrationContext_.Password2 = MemberRegistrationInfo.Password2;
			MemberRegistrationContext_.BrivarenName = MemberRegistrationInfo.BrivarenName;
			MemberRegistrationContext_.FamillyName = MemberRegistrationInfo.FamillyName;
			MemberRegistrationContext_.GivenName = MemberRegistrationInfo.GivenName;
			MemberRegistrationContext_.FamillyNameKana = MemberRegistrationInfo.FamillyNameKana;
			MemberRegistrationContext_.GivenNameKana = MemberRegistrationInfo.GivenNameKana;
			// In this class, BirthDay is set only by ExecuteMemberRegistration, so before a submit
			// it carries whatever the holder has, which is null by default.
			MemberRegistrationContext_.BirthDay = MemberRegistrationInfo.BirthDay;
			MemberRegistrationContext_.Gender = MemberRegistrationInfo.Gender;
			MemberRegistrationContext_.PostalCode = MemberRegistrationInfo.PostalCode;
			MemberRegistrationContext_.PhoneNumber = MemberRegistrationInfo.PhoneNumber;
			MemberRegistrationContext_.HomePhoneNumber = MemberRegistrationInfo.HomePhoneNumber;
			MemberRegistrationContext_.MailDelivery = MemberRegistrationInfo.MailDelivery;
			MemberRegistrationContext_.SecretQuestion = MemberRegistrationInfo.SecretQuestion;
			MemberRegistrationContext_.SecretQuestionAnswer = MemberRegistrationInfo.SecretQuestionAnswer;
			// The context takes the holder's RegistrationCreditCard flag, while the validation
			// check reads IsCreditCardRegistrationSelected, a separate property, so the two can
			// differ.
			MemberRegistrationContext_.RegistrationCreditCardRegistration = MemberRegistrationInfo.RegistrationCreditCard;
			// The media-change flag is written as false here, whatever the input holder contains.
			MemberRegistrationContext_.BrivarenMediaChange = false;
		}

		/// <summary>
		/// デバッグ用パスモ入力情報をセットする
		/// </summary>
		private void SetDebugMemberInput()
		{
		}

		/// <summary>
		/// パスモ入力情報を妥当性確認する
		/// </summary>
		/// <returns>入力情報が妥当かどうか true=妥当 false=不正</returns>
		private bool ValidateMemberRegistrationInfo()
		{
			bool result = true;

			// クリアSubject発火(テキストをリセットさせるため)
			ClearValidationTextSubject_.OnNext(Unit.Default);

			// The fields are checked in enum declaration order, so that order decides which error
			// is scrolled to first. MailDelivery and BrivarenMediaChange have no case in the
			// switch and always pass.
			Enum.GetValues(typeof(ValidateItemType)).OfType<ValidateItemType>().ToList().ForEach(itemType =>
			{
				// The & operator on bools does not short-circuit, so ValidateField runs for every
				// item and all errors are shown. The running result goes in as the scroll flag.
				// For example, if PcMailAddress passes and Password1 fails, Password1 gets
				// isScroll true and scrolls, while a later failing PostalCode gets false and only
				// shows its message.
				result &= ValidateField(itemType, result);
			});
			return result;
		}

		/// <summary>
		/// Runs one field's validator, which signals failure by throwing ApplicationError. On
		/// failure it publishes the error code's message for the field, plus a scroll request when
		/// isScroll is true. It returns false only on failure. Exceptions other than
		/// ApplicationError are not caught here.
		/// </summary>
		private bool ValidateField(MemberUpgradeViewModel.ValidateItemType itemType, bool isScroll)
		{
			var result = true;

			try
			{
				switch (itemType)
				{
					// PCメールアドレス				
					case ValidateItemType.PcMailAddress:
						Validator.validatePcMailAddress(MemberRegistrationInfo.PcMailAddress);
						break;
					// モバイルSuicaパスワード
					case ValidateItemType.Password1:
						Validator.validateMobileFenranorPasswordOnSignUp(MemberRegistrationInfo.Password1);
						break;
					// モバイルSuicaパスワード確認
					case ValidateItemType.Password2:
						// モバイルSuicaパスワードの先に呼び出される仕様
						try
						{
							// Password1 is re-checked first. If it is itself invalid, the
							// Password2 item returns true with no message, so only the Password1
							// error shows and the confirmation is never compared.
							Validator.validateMobileFenranorPasswordOnSignUp(MemberRegistrationInfo.Password1);
						}
						catch (ApplicationError)
						{
							return result;
						}

						// Runs only when Password1 alone is valid; this compares the confirmation
						// with it.
						Validator.validateMobileFenranorPasswordOnSignUpConfirm(MemberRegistrationInfo.Password1, MemberRegistrationInfo.Password2);
						break;
					// モバイルパスモカード名
					case ValidateItemType.BrivarenName:
						Validator.validateFenranorCardName(MemberRegistrationInfo.BrivarenName);
						break;
					// 姓
					case ValidateItemType.FamillyName:
						Validator.validateLastName(MemberRegistrationInfo.FamillyName);
						break;
					// 名
					case ValidateItemType.GivenName:
						Validator.validateFirstName(MemberRegistrationInfo.GivenName);
						break;
					// 姓
					case ValidateItemType.FamillyNameKana:
						Validator.validateLastNameKatakana(MemberRegistrationInfo.FamillyNameKana);
						break;
					// 名
					case ValidateItemType.GivenNameKana:
						Validator.validateFirstNameKatakana(MemberRegistrationInfo.GivenNameKana);
						break;
					// 生年月日
					case ValidateItemType.BirthDay:
						Validator.validateBirthdayText(MemberRegistrationInfo.BirthDayString);
						break;
					// 性別
					case ValidateItemType.Gender:
						Validator.validateGender(MemberRegistrationInfo.Gender);
						break;
					// 郵便番号
					case ValidateItemType.PostalCode:
						Validator.validatePostalCode(MemberRegistrationInfo.PostalCode);
						break;
					// 携帯電話番号
					case ValidateItemType.PhoneNumber:
						Validator.validateMobilePhoneNumber(MemberRegistrationInfo.PhoneNumber);
						break;
					// 自宅電話番号
					case ValidateItemType.HomePhoneNumber:
						Validator.validateHomePhoneNumber(MemberRegistrationInfo.HomePhoneNumber);
						break;
					// 合言葉
					case ValidateItemType.SecretQuestion:
						Validator.validateSecretQuestion(MemberRegistrationInfo.SecretQuestion);
						break;
					// 合言葉回答
					case ValidateItemType.SecretQuestionAnswer:
						Validator.validateSecretAnswer(MemberRegistrationInfo.SecretQuestionAnswer);
						break;
					// クレジットカード登録チェックボックス
					case ValidateItemType.RegistrationCreditCard:
						// This item has no Validator call. The error is produced directly when the
						// flag is false, using a fixed error code, and is published the same way
						// as in the catch below.
						if (!IsCreditCardRegistrationSelected)
						{
							result = false;
							var errorText = ApplicationErrorCode.E_STD_01_010_008.MessageString();
							DispValidationErrorSubject_.OnNext((itemType, errorText));
							if (isScroll)
							{
								ScrollValidationErrorItemSubject_.OnNext(itemType);
							}
						}
						break;
				}
			}
			// 妥当性エラーの場合
			catch (ApplicationError ex)
			{
				result = false;
				// The message text comes from the thrown error's code, so each validator decides
				// which message is shown.
				var errorText = ex.Code.MessageString();
				// 入力検証エラーを通知するSubjectを発行
				DispValidationErrorSubject_.OnNext((itemType, errorText));

				if (isScroll)
				{
					// 画面スクロールを通知するSubject
					ScrollValidationErrorItemSubject_.OnNext(itemType);
				}

			}

			return result;
		}


		/// <summary>
		/// 入力チェック用enum
		/// </summary>
		public enum ValidateItemType
		{
			/// <summary>
			/// PCメールアドレス
			/// </summary>
			PcMailAddress,
			/// <summary>
			///  モバイルSuicaパスワード
			/// </summary>
			Password1,
			/// <summary>
			///  モバイルSuicaパスワード確認
			/// </summary>
			Password2,
			/// <summary>
			/// モバイルPASMOカード名
			/// </summary>
			BrivarenName,
			/// <summary>
			/// 姓
			/// </summary>
			FamillyName,
			/// <summary>
			/// 名
			/// </summary>
			GivenName,
			/// <summary>
			/// 姓カナ
			/// </summary>
			FamillyNameKana,
			/// <summary>
			/// 名カナ
			/// </summary>
			GivenNameKana,
			/// <summary>
			/// 生年月日
			/// </summary>
			BirthDay,
			/// <summary>
			/// 性別
			/// </summary>
			Gender,
			/// <summary>
			/// メールマガジン配信について
			/// </summary>
			MailDelivery,
			/// <summary>
			/// 郵便番号
			/// </summary>
			PostalCode,
			/// <summary>
			///  携帯電話番号
			/// </summary>
			PhoneNumber,
			/// <summary>
			/// 自宅電話番号
			/// </summary>
			HomePhoneNumber,
			/// <summary>
			/// 合言葉
			/// </summary>
			SecretQuestion,
			/// <summary>
			/// 合言葉回答
			/// </summary>
			SecretQuestionAnswer,
			/// <summary>
			/// クレジットカード登録チェックボックス
			/// </summary>
			RegistrationCreditCard,
			/// <summary>
			/// モバイルPASMO媒体変更フラグ
			/// </summary>
			BrivarenMediaChange,
		}




		/// <summary>
		/// 会員登録入力情報
		/// </summary>
		public class MemberRegistrationInputInfo : IMemberRegistrationInfo
		{
			/// <summary>
			/// 親ViewModelへの参照
			/// </summary>
			private MemberUpgradeViewModel ViewModel;

			/// <summary>
			/// メールアドレス
			/// </summary>
			private string MailAddress_;
			/// <summary>
			/// PCメールアドレス
			/// </summary>
			private string PcMailAddress_;
			/// <summary>
			///  モバイルSuicaパスワード
			/// </summary>
			private string Password1_;
			/// <summary>
			///  モバイルSuicaパスワード確認
			/// </summary>
			private string Password2_;
			/// <summary>
			/// モバイルパスモカード名
			/// </summary>
			private string BrivarenName_;
			/// <summary>
			/// 姓
			/// </summary>
			private string FamillyName_;
			/// <summary>
			/// 名
			/// </summary>
			private string GivenName_;
			/// <summary>
			/// 姓カナ
			/// </summary>
			private string FamillyNameKana_;
			/// <summary>
			/// 名カナ
			/// </summary>
			private string GivenNameKana_;
			/// <summary>
			/// 生年月日
			/// </summary>
			private string BirthDayString_;
			/// <summary>
			/// 生年月日
			/// </summary>
			private DateTime? BirthDay_;
			/// <summary>
			/// 性別
			/// </summary>
			private string Gender_;
			/// <summary>
			/// メールマガジン配信について
			/// </summary>
			private bool MeilDelivery_;
			/// <summary>
			/// 郵便番号
			/// </summary>
			private string PostalCode_;
			/// <summary>
			///  携帯電話番号
			/// </summary>
			private string PhoneNumber_;
			/// <summary>
			/// 自宅電話番号
			/// </summary>
			private string HomePhoneNumber_;
			/// <summary>
			/// 合言葉
			/// </summary>
			private string SecretQuestion_;
			/// <summary>
			/// 合言葉回答
			/// </summary>
			private string SecretQuestionAnswer_;
			/// <summary>
			/// クレジットカード登録チェックボックス
			/// </summary>
			private bool RegistrationCreditCard_;
			/// <summary>
			/// モバイルPASMO媒体変更フラグ
			/// </summary>
			private bool BrivarenMediaChange_;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="vm"></param>
			public MemberRegistrationInputInfo(MemberUpgradeViewModel vm)
			{
				// The backing fields live in this class, but notifications are raised through the
				// parent view model. RaiseAndSetIfChanged takes the property name from the calling
				// setter, so listeners on the view model see names such as MailAddress rather than
				// a nested path. OneTimeKey is a plain auto-property and raises nothing.
				ViewModel = vm;
			}

			/// <summary>
			/// メールアドレス
			/// </summary>
			public string MailAddress
			{
				get { return MailAddress_; }
				set
				{
					// Notification fires only when the value differs from the stored one; setting
					// an equal address is silent.
					ViewModel.RaiseAndSetIfChanged(ref MailAddress_, value);
				}
			}

			/// <summary>
			/// PCメールアドレス
			/// </summary>
			public string PcMailAddress
			{
				get { return PcMailAddress_; }
				set
				{
					ViewModel.RaiseAndSetIfChanged(ref PcMailAddress_, value);
				}
			}

			/// <summary>
			/// モバイルSuicaパスワード
			/// </summary>
			public string Password1
			{
				get { return Password1_; }
				set
				{
					ViewModel.RaiseAndSetIfChanged(ref Password1_, value);
				}
			}


			/// <summary>
			/// モバイルSuicaパスワード確認
			/// </summary>
			public string Password2
			{
				get { return Password2_; }
				set
				{
					ViewModel.RaiseAndSetIfChanged(ref Password2_, value);
				}
			}


			/// <summary>
			/// モバイルPASMOカード名
			/// </summary>
			public string BrivarenName
			{
				get { return BrivarenName_; }
				set
				{
					ViewModel.RaiseAndSetIfChanged(ref BrivarenName_, value);
				}
			}

			/// <summary>
			/// 姓
			/// </summary>
			public string FamillyName
			{
				get { return FamillyName_; }
				set
				{
					ViewModel.RaiseAndSetIfChanged(ref FamillyName_, value);
				}
			}

			/// <summary>
			/// 名
			/// </summary>
			public string GivenName
			{
				get { return GivenName_; }
				set
				{
					ViewModel.RaiseAndSetIfChanged(ref GivenName_, value);
				}
			}

			/// <summary>
			/// 姓カナ
			/// </summary>
			public string FamillyNameKana
			{
				get { return FamillyNameKana_; }
				set
				{
					ViewModel.RaiseAndSetIfChanged(ref FamillyNameKana_, value);
				}
			}

			/// <summary>
			/// 名カナ
			/// </summary>
			public string GivenNameKana
			{
				get { return GivenNameKana_; }
				set
				{
					ViewModel.RaiseAndSetIfChanged(ref GivenNameKana_, value);
				}
			}

			/// <summary>
			/// 生年月日
			/// </summary>
			public string BirthDayString
			{
				get { return BirthDayString_; }
				set
				{
					ViewModel.RaiseAndSetIfChanged(ref BirthDayString_, value);
				}
			}

			/// <summary>
			/// 生年月日
			/// </summary>
			public DateTime? BirthDay
			{
				get { return BirthDay_; }
				set
				{
					// BirthDay is the parsed date set at submit, while BirthDayString holds the
					// text the form binds and validates. Setting one never updates the other.
					ViewModel.RaiseAndSetIfChanged(ref BirthDay_, value);
				}
			}

			/// <summary>
			/// 性別
			/// </summary>
			public string Gender
			{
				get { return Gender_; }
				set
				{
					ViewModel.RaiseAndSetIfChanged(ref Gender_, value);
				}
			}

			/// <summary>
			/// メールマガジン配信について
			/// </summary>
			public bool MailDelivery
			{
				get { return MeilDelivery_; }
				set
				{
					// Init sets this to true at construction, so the mail delivery option starts
					// on.
					ViewModel.RaiseAndSetIfChanged(ref MeilDelivery_, value);
				}
			}

			/// <summary>
			/// 郵便番号
			/// </summary>
			public string PostalCode
			{
				get { return PostalCode_; }
				set
				{
					ViewModel.RaiseAndSetIfChanged(ref PostalCode_, value);
				}
			}

			/// <summary>
			/// 携帯電話番号
			/// </summary>
			public string PhoneNumber
			{
				get { return PhoneNumber_; }
				set
				{
					ViewModel.RaiseAndSetIfChanged(ref PhoneNumber_, value);
				}
			}

			/// <summary>
			/// 自宅電話番号
			/// </summary>
			public string HomePhoneNumber
			{
				get { return HomePhoneNumber_; }
				set
				{
					ViewModel.RaiseAndSetIfChanged(ref HomePhoneNumber_, value);
				}
			}

			/// <summary>
			/// 合言葉
			/// </summary>
			public string SecretQuestion
			{
				get { return SecretQuestion_; }
				set
				{
					ViewModel.RaiseAndSetIfChanged(ref SecretQuestion_, value);
				}
			}

			/// <summary>
			/// 合言葉回答
			/// </summary>
			public string SecretQuestionAnswer
			{
				get { return SecretQuestionAnswer_; }
				set
				{
					ViewModel.RaiseAndSetIfChanged(ref SecretQuestionAnswer_, value);
				}
			}

			/// <summary>
			/// クレジットカード登録チェックボックス
			/// </summary>
			public bool RegistrationCreditCard
			{
				get { return RegistrationCreditCard_; }
				set
				{
					ViewModel.RaiseAndSetIfChanged(ref RegistrationCreditCard_, value);
				}
			}

			/// <summary>
			/// モバイルPASMO媒体変更フラグ
			/// </summary>
			public bool BrivarenMediaChange
			{
				get { return BrivarenMediaChange_; }
				set
				{
					// No validation case checks this flag, and MakeMemberRegistrationContext_ does
					// not read it but writes false into the context instead.
					ViewModel.RaiseAndSetIfChanged(ref BrivarenMediaChange_, value);
				}
			}

			/// <summary>
			/// ワンタイムキー
			/// </summary>
			public string OneTimeKey { get; set; }
		}
	}
}
