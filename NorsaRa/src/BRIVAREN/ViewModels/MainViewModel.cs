/*
 * Drives the main card screen: it shows the current card's balance and formatted card number, runs
 * a small state machine for the charge panel, and starts the credit card, Google Pay, point
 * charge, card add and recovery flows. It never calls the view. It asks for screen changes by
 * pushing values onto Subject-backed streams the view subscribes to. Card data comes from the card
 * list service's local store, and AppState holds the current IDm, CID and user flags that every
 * flow reads. Network work runs inside the base class's busy/background wrappers, and each of
 * these flows begins with a flow-limit check. Reload fetches state from the server, then
 * RefleshDisplayInformation re-reads local data and signals CompleteReloadStream.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Reactive;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using ReactiveUI;


using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using BRIVAREN.Services;
using BRIVAREN.Util;
using BRIVAREN.ViewModels;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.FlowLimit;
using NorsaRa;
using NorsaRa.Platform;
using NorsaRa.Platform.GooglePay;
using NorsaRa.Services;
using NorsaRa.Utils;
using System.ComponentModel;

using SimpleInjector;
using System.Runtime.CompilerServices;

namespace BRIVAREN.ViewModels {
  public class MainViewModel : BRIVARENViewModelBase {
		/// <summary>カード残高の上限と、金額指定チャージの最小額(1,000円単位)</summary>
		public const int balanceLimit = 20000, chargeAmountMin = 1000;

		#region properties
		/// <summary>
		/// Current charge panel state. Every handler that changes it also pushes the new value on
		/// ChargeViewStateChangeSubject_, so the view and this field stay in step. The view never
		/// reads this field directly.
		/// </summary>
		private ChargeViewState ChargeViewState_;

		private IVersionInfoService VersionInfoService_ { get; set; }
		private NorsaRa.Services.IPASMOCardListService BRIVARENCardListService_ { get; set; }
		private NorsaRa.Services.ICreditCardService    CreditCardService_ { get; set; }
		private NorsaRa.Services.IRecoveryService      RecoveryService_ { get; set; }
		private NorsaRa.Services.INoticeListService    NoticeListService_ { get; set; }
		private NorsaRa.Services.IUpdatePnsIdService UpdatePnsIdService_ { get; }

		private string VersionText_;
		public string VersionText {
			get => VersionText_;
			set => this.RaiseAndSetIfChanged(ref VersionText_, value);
		}
		private string BalanceText_;
		public string BalanceText {
			get => BalanceText_;
			set => this.RaiseAndSetIfChanged(ref BalanceText_, value);
		}
		/// <summary>
		/// Balance itself raises no change notification. Binding works through BalanceText, which
		/// the setter rebuilds with group separators after the prefix character, for example 12345
		/// becomes "12,345".
		/// </summary>
		private int Balance_;
		public int Balance {
			get => Balance_;
			set {
				Balance_ = value;
				BalanceText = string.Format("\uFFE5{0:#,0}", Balance_);
      }
    }

		/// <summary>
		/// Like Balance, CardId only notifies through its derived text. A null value would make
		/// SplitCardId throw, which is why callers pass "" instead of null.
		/// </summary>
		private string CardId_;
		public string CardId {
			get { return CardId_; }
			set {
				CardId_ = value;
				CardIdText = SplitCardId(value);
			}
		}

		private string CardIdText_;
		public string CardIdText {
			get => CardIdText_;
			internal set => this.RaiseAndSetIfChanged(ref CardIdText_, value);
		}

		private string ChargeAmountText_;
		public string ChargeAmountText {
			get => ChargeAmountText_;
			set => this.RaiseAndSetIfChanged(ref ChargeAmountText_, value);
		}

		/// <summary>
		/// Any assignment, including the constructor's restore from preferences, reformats
		/// ChargeAmountText the same way BalanceText is built.
		/// </summary>
		private int ChargeAmount_;
		public int ChargeAmount {
			get => ChargeAmount_;
			set {
				ChargeAmount_ = value;
				ChargeAmountText = string.Format("\uFFE5{0:#,0}", ChargeAmount_);
			}
		}

		private bool IsCanCardAdd_;
		public bool IsCanCardAdd {
			get => IsCanCardAdd_;
			set => this.RaiseAndSetIfChanged(ref IsCanCardAdd_, value);
		}

		/// <summary>
		/// Replaced as a whole by the constructor and RefleshDisplayInformation. Card index lookups
		/// always search this list, so it must be refreshed before the index is asked for.
		/// </summary>
		public List<BRIVAREN.Models.BRIVARENDisplayInformation> BRIVARENDisplayInformationList { get; set; }
		#endregion

		/// <summary>
		/// Fires last in RefleshDisplayInformation, after the list, the add flag and the current
		/// card have all been updated. Subscribers therefore see consistent data.
		/// </summary>
		public IObservable<System.Reactive.Unit> CompleteReloadStream {
			get { return CompleteReloadSubject_; }
		}
		protected Subject<System.Reactive.Unit> CompleteReloadSubject_ = new Subject<System.Reactive.Unit>();

		public IObservable<ChargeViewState> ChargeViewStateChangeStream {
			get { return ChargeViewStateChangeSubject_; }
		}
		private Subject<ChargeViewState> ChargeViewStateChangeSubject_ = new Subject<ChargeViewState>();

		/// <summary>
		/// 3DS認証でエラーになった時にダイアログを表示するStream
		/// </summary>
		public IObservable<CreditCardPaymentThreeDSecureWebViewResult.eResultType>
			ThreeDSecureDialogErrorStream { get; set; } = new Subject<CreditCardPaymentThreeDSecureWebViewResult.eResultType>();

		/// <summary>
		/// These transition properties have setters, but the handlers cast the value back to
		/// Subject before pushing. Any replacement object must still be a Subject of the same
		/// element type, or the push fails.
		/// </summary>
		public IObservable<System.Reactive.Unit> TransitionLoginStream { get; set; }
			= new Subject<System.Reactive.Unit>();

		public IObservable<System.Reactive.Unit> TransitionChargeCreditCardSelectStream { get; set; }
			= new Subject<System.Reactive.Unit>();

		public IObservable<System.Reactive.Unit> TransitionCreditCardRegisterStream { get; set; }
			= new Subject<System.Reactive.Unit>();

		public IObservable<System.Reactive.Unit> TransitionBrivarenCardIssueStream { get; set; }
			= new Subject<System.Reactive.Unit>();

		public IObservable<System.Reactive.Unit> TransitionChargeAmountSelect { get; set; }
			= new Subject<System.Reactive.Unit>();

		public IObservable<NorsaRa.Models.PointChargeContext> TransitionPointChargeServiceProviderSelect { get; set; }
			= new Subject<NorsaRa.Models.PointChargeContext>();

		public IObservable<System.Reactive.Unit> TransitionWelcomeForMemberUpgradeStream { get; set; }
			= new Subject<System.Reactive.Unit>();

		/// <summary>
		/// Unlike its neighbours this is a public field, not a property. DisplayNoticeDialog pushes
		/// the chosen notice on it through ExecTransitionStreamOnNext.
		/// </summary>
		public IObservable<BRIVAREN.Models.Notice> TransitionInformationDetailSubject
			= new Subject<BRIVAREN.Models.Notice>();

		public IObservable<System.Reactive.Unit> TransitionNoRecoverStream { get; set; }
			= new Subject<System.Reactive.Unit>();

		public IObservable<System.Reactive.Unit> ExecOsaifuKetaiAppStream { get; set; }
			= new Subject<System.Reactive.Unit>();

		#region ReactiveCommands
		public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> AccountSettingButtonClickCommand { get; private set; }
		public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> BrivarenImageClickCommand { get; private set; }
		public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> TicketPurchaseButtonClickCommand { get; private set; }
		public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> SfHistoryButtonClickCommand { get; private set; }
		public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> ReloadButtonClickCommand { get; private set; }
		public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> VersionTextClickCommand { get; private set; }
		public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> CloseButtonClickCommand { get; private set; }
		public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> ChargeButtonClickCommand { get; private set; }
		public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> PointChargeButtonClickCommand { get; private set; }
		public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> ChargeAmountChangeButtonClickCommand { get; private set; }
		public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> Amount1000ButtonClickCommand { get; private set; }
		public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> Amount3000ButtonClickCommand { get; private set; }
		public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> Amount5000ButtonClickCommand { get; private set; }
		public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> AmountOtherButtonClickCommand { get; private set; }
		public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> CreditCardChargeButtonClickCommand { get; private set; }
		public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> BRIVARENAddButtonClickCommand { get; private set; }
    #endregion

    #region command
    /// <summary>
    /// Leaves every service and command unassigned and ChargeViewState_ at its zero value, Default.
    /// Only the other constructor wires commands and loads card data.
    /// </summary>
    public MainViewModel()
		{
		}

		/// <summary>
		/// Stores the services, binds each command to its handler, restores the last charge amount,
		/// and shows the card whose IDm AppState marks as current.
		/// </summary>
		public MainViewModel(
			BRIVAREN.Services.IVersionInfoService versionInfoService,
			NorsaRa.Services.IPASMOCardListService   brivarenCardListService,
			NorsaRa.Services.ICreditCardService      creditCardService,
			NorsaRa.Services.IRecoveryService        recoveryService,
			NorsaRa.Services.INoticeListService      noticeListService,
			NorsaRa.Services.IUpdatePnsIdService     updatePnsIdService)
		{
			VersionInfoService_ = versionInfoService;
			BRIVARENCardListService_ = brivarenCardListService;
			CreditCardService_ = creditCardService;
			RecoveryService_ = recoveryService;
			NoticeListService_ = noticeListService;
			UpdatePnsIdService_ = updatePnsIdService;

			AccountSettingButtonClickCommand = ReactiveCommand.Create(
				OnClickAccountSettingButton);
			BrivarenImageClickCommand = ReactiveCommand.Create(
				OnClickBrivarenImage);
			TicketPurchaseButtonClickCommand = ReactiveCommand.Create(
				OnClickTicketPurchaseButton);
			SfHistoryButtonClickCommand = ReactiveCommand.Create(
				OnClickSfHistoryButton);
			ReloadButtonClickCommand = ReactiveCommand.Create(
				ReloadButtonClickCommand_);
			VersionTextClickCommand = ReactiveCommand.Create(
				OnClickVersionText);
			CloseButtonClickCommand = ReactiveCommand.Create(
				CloseButtonClickCommand_);
			ChargeButtonClickCommand = ReactiveCommand.Create(
				ChargeButtonClickCommand_);
			PointChargeButtonClickCommand = ReactiveCommand.Create(
				PointChargeButtonClickCommand_);
			ChargeAmountChangeButtonClickCommand = ReactiveCommand.Create(
				ChargeAmountChangeButtonClickCommand_);
			Amount1000ButtonClickCommand = ReactiveCommand.Create(
				Amount1000ButtonClickCommand_);
			Amount3000ButtonClickCommand = ReactiveCommand.Create(
				Amount3000ButtonClickCommand_);
			Amount5000ButtonClickCommand = ReactiveCommand.Create(
				Amount5000ButtonClickCommand_);
			AmountOtherButtonClickCommand = ReactiveCommand.Create(
				AmountOtherButtonClickCommand_);
			// The charge panel starts closed. This matches what CloseButtonClickCommand_ restores.
			ChargeViewState_ = ChargeViewState.Default;
			CreditCardChargeButtonClickCommand = ReactiveCommand.Create(
				CreditCardChargeButtonClickCommand_);
			BRIVARENAddButtonClickCommand = ReactiveCommand.Create(
				BRIVARENAddButtonClickCommand_);

			var version = VersionInfoService_.BuildVersion;
			// Writes the backing field directly, so no property-change notification is raised for
			// this initial text.
			VersionText_ = "ver " + version;

			//Prefから前回選択金額を取得する
			PreferencesService preferencesService = new PreferencesService();
      // Assigned through the setter so ChargeAmountText is formatted at the same time.
      ChargeAmount = preferencesService.GetLastChargeAmount();

			BRIVARENCardListService_.LoadBrivarenInfoListByRealm();
      BRIVARENDisplayInformationList = BRIVARENCardListService_.LoadDisplayInformationListByRealm();
      var IDm = BRIVAREN.Models.AppState.GetInstance().CurrentBRIVARENCardIdm;
      // If no stored record matches the current IDm, Balance and CardId are left unset and their
      // texts stay null until a later reload.
      var brivaren = BRIVARENCardListService_.LoadBrivarenInfoByRealm(IDm);
      if (brivaren != null) {
        CurrentCardChange_(brivaren);
			}
			IsCanCardAdd = BRIVAREN.Models.AppState.GetInstance().IsCanCardAdd;
		}

		/// <summary>
		/// A null or empty IDm leaves the displayed card unchanged. If the lookup throws, only the
		/// balance text is cleared, because CurrentCardChange_ handles its own failures.
		/// </summary>
		public void CurrentCardChange(string idm) {
			if (string.IsNullOrEmpty(idm)) {
				return;
			}

			//Idmからカード情報を取得し、表示する
			try {
        var brivaren = BRIVARENCardListService_.LoadBrivarenInfoByRealm(idm);
        CurrentCardChange_(brivaren);
      }
			catch {
        BalanceText = "";
			}
		}

		/// <summary>
		/// Returns false when no card in BRIVARENDisplayInformationList can be chosen, which is
		/// signalled by -1. Any exception during the search also ends up as -1 through
		/// GetCurrentBrivarenCardIndex.
		/// </summary>
		public bool TryGetCurrentBrivarenCardIndex(out int index) {
			index = GetCurrentBrivarenCardIndex();
			return index != -1;
		}

		private int GetCurrentBrivarenCardIndex() {
			try {
				return GetCurrentBrivarenCardIndex_(BRIVARENDisplayInformationList);
			}
			catch {
				//対応なし
			}

			return -1;
		}

		//現在設定されているカードのインデックスを返す
		private int GetCurrentBrivarenCardIndex_(List<BRIVAREN.Models.BRIVARENDisplayInformation> brivarenList) {
			// Example: for list [A, B, C] with current IDm B the loop returns 1. With no current
			// IDm it returns 0. With current IDm Z it returns -1, and an empty list returns -1
			// before AppState is read.
			if (brivarenList == null || brivarenList.Count == 0) {
				//nullまたはカードが1枚もない場合、-1
				return -1;
			}

			string responseCardIdm = BRIVAREN.Models.AppState.GetInstance().CurrentBRIVARENCardIdm;
			if (string.IsNullOrEmpty(responseCardIdm)) {
				//カードがあるが、CurrentにIdmが設定されていない場合は先頭を返す
				return 0;
			}

			for (var i = 0; i < brivarenList.Count; i++) {
				//Current(Response)のIdm完全同一判定
				if (string.Compare(brivarenList[i].Idm, responseCardIdm) == 0) {
					return i;
				}
			}

			//一致するカード情報なし
			return -1;
		}

		/// <summary>
		/// The AppState current IDm and CID are changed before the balance and card number are
		/// shown. If anything throws, for example when brivaren is null, the balance text and card
		/// number are cleared instead.
		/// </summary>
		private void CurrentCardChange_(BRIVAREN.Models.BRIVARENInfo brivaren) {
			try {
				//AppStateのCurrentを変更する
				BRIVAREN.Models.AppState.GetInstance().ChangeCurrentBRIVARENCardIdm(brivaren.Idm);
				BRIVAREN.Models.AppState.GetInstance().ChangeCurrentBRIVARENCardCid(brivaren.Cid);

				Balance = brivaren.Balance;
				CardId = brivaren.CardId ?? "";
			}
			catch {
        BalanceText = "";
        CardId = "";
      }
		}

		/// <summary>
		/// Only 17-character IDs are regrouped, as 5+4+4+4, for example "12345678901234567" becomes
		/// "12345 6789 0123 4567". Any other length, including "", is returned unchanged.
		/// </summary>
		private string SplitCardId(string cardId) {
			if (cardId.Length != 17) {
				return cardId;
			}

			return cardId.Substring(0, 5) + " "
				   + cardId.Substring(5, 4) + " "
				   + cardId.Substring(9, 4) + " "
				   + cardId.Substring(13, cardId.Length - 13);
		}

		#region Button
		/// <summary>
		/// Pushes on a transition subject that this class only uses and does not declare here.
		/// </summary>
		private void OnClickAccountSettingButton() {
			TransitionAccountSettingSubject_.OnNext(
				System.Reactive.Unit.Default);
		}

		/// <summary>
		/// カード画像タップ
		/// </summary>
		private async void OnClickBrivarenImage() {
			BRIVAREN.Models.AppState appState = BRIVAREN.Models.AppState.GetInstance();
			var getBrivarenInfo = BRIVARENCardListService_.LoadBrivarenInfoByRealm(appState.CurrentBRIVARENCardIdm);
			// A missing record or one marked unavailable ends the tap silently. An unfinished card
			// is routed to recovery instead of the detail screen.
			if (getBrivarenInfo == null || getBrivarenInfo.IsAvailable == false) {
				// 対応なし
				return;
			}
			if (getBrivarenInfo.IsUnfinished == true) {
				// PASSリカバリ処理
				await this.BrivarenPassRecovery();
				return;
			}

			TransitionBrivarenDetailSubject_.OnNext(
				System.Reactive.Unit.Default);
		}

		/// <summary>
		/// カード画像タップによるリカバリ処理
		/// </summary>
		private async Task BrivarenPassRecovery() {
			BRIVAREN.Models.AppState appState = BRIVAREN.Models.AppState.GetInstance();

			//リカバリ実行の確認ダイアログ
			var request = new BRIVAREN.ViewModels.Base.MessageDialogInteractionArgs(Application.Context.GetString(Resource.String.recovery_confirm_message), "", "OK");
			// Nothing happens unless the user confirms. The login check runs only for users with
			// registered user info, so unregistered users go straight to recovery.
			if (!await this.MessageDialogInteraction.Handle(request)) {
				return;
			}

			// ログイン情報登録済みか
			if (appState.IsUserInfoRegistered == true) {
				// 登録済の場合、ログイン状態チェックを実行
				if (!await this.CheckLoginStateAsync()) {
					// ログインNGの場合、元の画面に戻る
					return;
				}
			}

			// Runs as a busy background task with the flag set to true. The flow-limit check comes
			// first, then the progress check tagged with the PassRecovery button id.
			await this.ExecuteBusyBackGroundTask(async () =>
			{
				//フローリスク情報照会
				await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForRecoveryAsync();

				//リカバリの進捗状況チェック
				var recoveryResult = await RecoveryService_.CheckGenerallyProgressAsync(
					appState.CurrentBRIVARENCardIdm ?? "",
					appState.CurrentBRIVARENCardCid ?? "",
					CheckGenerallyProgress.eButtonId.PassRecovery,
					RecoveryInteraction
				);

				//リカバリの要否と実行結果によって処理分岐
				if (RecoveryResultUtil.ProcessRecoveryResult(recoveryResult)) {
					(TransitionNoRecoverStream as Subject<System.Reactive.Unit>).OnNext(
						System.Reactive.Unit.Default);
				}
			}, true);
		}

		private void OnClickTicketPurchaseButton() {
			// Unregistered users go to the welcome screen for member upgrade instead of card
			// management.
			if (BRIVAREN.Models.AppState.GetInstance().IsUserInfoRegistered == false) {
				//未登録の場合ウェルカム画面
				(TransitionWelcomeForMemberUpgradeStream as Subject<System.Reactive.Unit>).OnNext(
					System.Reactive.Unit.Default);
        return;
			}

			TransitionBrivarenManagementSubject_.OnNext(
				System.Reactive.Unit.Default);
		}
    
		private void OnClickSfHistoryButton() {
			TransitionSFHistorySubject_.OnNext(
				System.Reactive.Unit.Default);
		}

		private void OnClickVersionText() {
			TransitionDebugSettingSubject_.OnNext(
				System.Reactive.Unit.Default);
		}

		/// <summary>
		/// Closing from any panel state goes back to Default and tells the view.
		/// </summary>
		private void CloseButtonClickCommand_() {
			ChargeViewState_ = ChargeViewState.Default;
			ChargeViewStateChangeSubject_.OnNext(ChargeViewState_);
		}

		/// <summary>
		/// There are three outcomes. Unregistered users get the registration panel. Registered
		/// users who are logged in go to payment method selection. Registered users who are not
		/// logged in are sent to login, and the panel state stays as it was.
		/// </summary>
		private void ChargeButtonClickCommand_() {
			if (BRIVAREN.Models.AppState.GetInstance().IsUserInfoRegistered == false) {
				//未登録の場合
				ChargeViewState_ = ChargeViewState.CreditCardRegistration;
				ChargeViewStateChangeSubject_.OnNext(ChargeViewState_);
        return;
			}
			if (BRIVAREN.Models.AppState.GetInstance().IsLogin == true) {
				//ログイン中である
				this.ChargeViewState_ = ChargeViewState.SettlementSelect;
				this.ChargeViewStateChangeSubject_.OnNext(ChargeViewState_);
			}
			else {
				//未ログイン
				(TransitionLoginStream as Subject<System.Reactive.Unit>).OnNext(
					System.Reactive.Unit.Default);
			}
		}

		private void PointChargeButtonClickCommand_() {
			BRIVAREN.Models.AppState appState = BRIVAREN.Models.AppState.GetInstance();
			BRIVAREN.Models.BRIVARENInfo brivaren = BRIVARENCardListService_.LoadBrivarenInfoByRealm(appState.CurrentBRIVARENCardIdm);
			// Without a stored record for the current IDm the tap is ignored.
			if (brivaren == null) {
				return;
			}
			// The context carries the amount shown on screen and the stored card's CardId as Idi.
			var context = new NorsaRa.Models.PointChargeContext();
			context.Balance = Balance;
			context.Idi = brivaren.CardId;
			this.ExecTransitionStreamOnNext(TransitionPointChargeServiceProviderSelect, context);
		}

		/// <summary>
		/// Opens the preset-amount panel. Each preset button then sets ChargeAmount and moves on to
		/// SettlementSelect.
		/// </summary>
		private void ChargeAmountChangeButtonClickCommand_() {
			ChargeViewState_ = ChargeViewState.ChargeAmountSelect;
			ChargeViewStateChangeSubject_.OnNext(ChargeViewState_);
		}

		private void Amount1000ButtonClickCommand_() {
			ChargeAmount = 1000;
			ChargeViewState_ = ChargeViewState.SettlementSelect;
			ChargeViewStateChangeSubject_.OnNext(ChargeViewState_);
		}

		private void Amount3000ButtonClickCommand_() {
			ChargeAmount = 3000;
			ChargeViewState_ = ChargeViewState.SettlementSelect;
			ChargeViewStateChangeSubject_.OnNext(ChargeViewState_);
		}

		private void Amount5000ButtonClickCommand_() {
			ChargeAmount = 5000;
			ChargeViewState_ = ChargeViewState.SettlementSelect;
			ChargeViewStateChangeSubject_.OnNext(ChargeViewState_);
		}

		/// <summary>
		/// Asks the view to open the free amount screen and at the same time moves the panel to
		/// SettlementSelect. The amount chosen on that screen is not set here.
		/// </summary>
		private void AmountOtherButtonClickCommand_() {
			(TransitionChargeAmountSelect as Subject<System.Reactive.Unit>).OnNext(
				System.Reactive.Unit.Default);
			ChargeViewState_ = ChargeViewState.SettlementSelect;
			ChargeViewStateChangeSubject_.OnNext(ChargeViewState_);
		}

		/// <summary>
		/// Runs a full Reload with the flow-limit check, because the default argument is true.
		/// </summary>
		private async void ReloadButtonClickCommand_() {
			await Reload();
		}

		private async void BRIVARENAddButtonClickCommand_() {
			// Same login gate as pass recovery. If the login check fails, the add flow stops
			// before any server call.
			if (BRIVAREN.Models.AppState.GetInstance().IsUserInfoRegistered == true) {
				// ログインユーザー登録済の場合は、ログイン状態チェックへ
				if (await this.CheckLoginStateAsync()) {
				} else {
					// ログインNGの場合、元の画面に戻る
					return;
				}
			}

			await this.ExecuteBusyBackGroundTask(async () =>
			{
				//フローリスク照会
				await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForAddCardAsync();

				(this.TransitionBrivarenCardIssueStream as Subject<System.Reactive.Unit>).OnNext(
					System.Reactive.Unit.Default);
			}, true);

		}

		private async void CreditCardChargeButtonClickCommand_() {
			// With a card already on file the user picks one. Otherwise the registration flow runs
			// its own flow-limit and recovery checks first.
			if(BRIVAREN.Models.AppState.GetInstance().HasCreditCard) {
				CreditCardSelect();
      }
			else {
				await CreditCardRegister();
			}
		}

		private void CreditCardSelect() {
			(TransitionChargeCreditCardSelectStream as Subject<System.Reactive.Unit>).OnNext(
				System.Reactive.Unit.Default);
		}

		/// <summary>
		/// Call order is flow-limit check, saving the amount, recovery check, optional 3DS, payment
		/// token, then the charge. The last amount is saved before the recovery check, so it is
		/// remembered even when a later step stops the charge.
		/// </summary>
		public async Task CreditCardChargeAsync(CreditCardInfo cardInfo) {
			await this.ExecuteBusyTask(async () =>
			{
				//途中キャンセル可能なので、バックグラウンドで実行する
				await this.ExecuteBackGroundTask(async () =>
				{
					//フローリスク照会
					await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForChargeAsync();

					//Pref保存
					PreferencesService preferencesService = new PreferencesService();
					preferencesService.SetLastChargeAmount(ChargeAmount);

					//リカバリの進捗状況チェック
					var appState = BRIVAREN.Models.AppState.GetInstance();
					RecoveryResult recoveryResult = await RecoveryService_.CheckGenerallyProgressAsync(
						appState.CurrentBRIVARENCardIdm ?? "",
						appState.CurrentBRIVARENCardCid ?? "",
						CheckGenerallyProgress.eButtonId.CreditCardCharge,
						RecoveryInteraction
					);

					//リカバリの要否と実行結果によって処理分岐
					if (!RecoveryResultUtil.ProcessRecoveryResult(recoveryResult)) {
						return;
					}

					//ここから3DS認証処理-------------------------------------------
					//3DS認証チェックAPIを叩き、ThreeDSAuthFlagでカードが3DSの対象になっているかを判定する。
					var res = await CreditCardService_.ThreeDSAuthenticationPaymentCheck(
						ThreeDSAuthenticationPaymentCheck.ePurchaseType.Recharge,
						ThreeDSAuthenticationPaymentCheck.eProcessType.CreditCardPayment,
						cardInfo.AccountMethod,
						ChargeAmount);
					// For 3DS cards, an access token is registered and a one-time token is fetched
					// only to start the web view. The payment token is fetched again afterwards.
					if (res.Payload.ThreeDSAuthFlag == "1") {
						//OnetimeAccountTokenを取得し、ユーザ管理番号とPASMOのIdmを結んで、3Dセキュア認証するための文字列を作成
						BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug("", "get OnetimeAccountToken for 3DS - Start");
						await this.CreditCardService_.RegistCustomerAccessTokenAsyncThrowIfError();
						var OTAToken = await this.CreditCardService_.GetOTATokenAsync(cardInfo,
							appState.CurrentBRIVARENCardIdm,
							appState.UserNumber);
						BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug("", "get OnetimeAccountToken for 3DS - End");

						//3Dセキュア認証開始、結果から認証完了or中断の判定を行う。
						var _3dDSecureWebViewResult = await CreditCardPaymentThreeDSecureAsync(
							res.Payload.TransId,
							cardInfo.AccountMethod, OTAToken);
						// Success stores the AuthId on cardInfo so the charge request carries it.
						// Both error kinds are sent to the dialog stream and end the flow. Cancel
						// ends it silently. Any other value throws.
						switch (_3dDSecureWebViewResult.ResultType) {
							case CreditCardPaymentThreeDSecureWebViewResult.eResultType.Success:
								//認証IDを設定してから支払い処理を進める
								cardInfo.ThreeDSAuthId = _3dDSecureWebViewResult.AuthId;
								break;
							case CreditCardPaymentThreeDSecureWebViewResult.eResultType.RecoverableError:
							case CreditCardPaymentThreeDSecureWebViewResult.eResultType.UnrecoverableError:
								((Subject<CreditCardPaymentThreeDSecureWebViewResult.eResultType>)ThreeDSecureDialogErrorStream)
									.OnNext(_3dDSecureWebViewResult.ResultType);
								return;
							case CreditCardPaymentThreeDSecureWebViewResult.eResultType.Cancel:
								//処理を中断
								return;
							default:
								throw new InvalidOperationException("invalid ResultType");
						}
					}
					//3Dにかかわらず決済用のOTA Tokenを取得する
					BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug("", "get OnetimeAccountToken for Payment - Start");
					// This runs for 3DS and non-3DS cards alike. The token stored in
					// OnetimeAccountToken is the one the charge call uses.
					await this.CreditCardService_.RegistCustomerAccessTokenAsyncThrowIfError();
					cardInfo.OnetimeAccountToken = await this.CreditCardService_.GetOTATokenAsync(cardInfo,
							appState.CurrentBRIVARENCardIdm, appState.UserNumber);
					BRIVAREN.Util.BRIVARENStandardLoggerUtil.Debug("", "get OnetimeAccountToken for Payment - End");

					await this.ExecuteTransitTask(async () =>
					{
						// Passes the Balance shown on screen together with ChargeAmount and the
						// current IDm.
						await this.CreditCardService_.CreditCardChargeAsync(
							cardInfo,
							appState.CurrentBRIVARENCardIdm,
							ChargeAmount,
							Balance
						);
						return true;
					});
				}, true);   //キャンセルボタンを表示する
			});
		}

		/// <summary>
		/// Unlike the credit card flow, the Google Pay sheet is shown first. A cancel returns
		/// before any flow-limit check, preference write or recovery check. This path has no 3DS
		/// step.
		/// </summary>
		public async Task GooglePayChargeAsync() {
			await this.ExecuteBusyTask(async () =>
			{
				//途中キャンセル可能なので、バックグラウンドで実行する
				await this.ExecuteBackGroundTask(async () =>
				{
					// Declared outside the later steps so the inner transit lambda can capture the
					// value assigned after the sheet closes.
					BRIVAREN.Models.AppState appState;

					PaymentsUtil.PaymentDataRequestArgs args = PaymentsUtil.makePaymentDataRequestArgs(
						ChargeAmount,
						GooglePayConstants.GATEWAY_MERCHANT_ID_FOR_CHARGE
					);
					PaymentsUtil.GooglePaySheetResult paySheetResult = await this.ShowGooglePaySheetAsync(
						args
					);

					if (paySheetResult.IsCancel) {
						return;
					}

					//フローリスク照会
					await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForChargeAsync();

					//Pref保存
					PreferencesService preferencesService = new PreferencesService();
					preferencesService.SetLastChargeAmount(ChargeAmount);

					//リカバリの進捗状況チェック
					appState = BRIVAREN.Models.AppState.GetInstance();
					// Uses the same CreditCardCharge button id as the credit card flow.
					RecoveryResult recoveryResult = await RecoveryService_.CheckGenerallyProgressAsync(
						appState.CurrentBRIVARENCardIdm ?? "",
						appState.CurrentBRIVARENCardCid ?? "",
						CheckGenerallyProgress.eButtonId.CreditCardCharge,
						RecoveryInteraction
					);

					//リカバリの要否と実行結果によって処理分岐
					if (!RecoveryResultUtil.ProcessRecoveryResult(recoveryResult)) {
						return;
					}

					await this.ExecuteTransitTask(async () =>
					{
						await this.CreditCardService_.GooglePayChargeAsync(
							paySheetResult.Token,
							appState.CurrentBRIVARENCardIdm,
							ChargeAmount,
							Balance
						);
						return true;
					});
				}, true);   //キャンセルボタンを表示する
			});
		}

		/// <summary>
		/// Runs the flow-limit check for card information, then a recovery check tagged
		/// CardRegistration. The registration screen opens only when ProcessRecoveryResult returns
		/// true.
		/// </summary>
		private async Task CreditCardRegister() {
			var appState = BRIVAREN.Models.AppState.GetInstance();

			await this.ExecuteBusyBackGroundTask(async () =>
			{
				//フローリスク照会
				await BRIVARENStandardDIContainer.Container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForCreditCardInformation();

				//リカバリの進捗状況チェック
				RecoveryResult recoveryResult = await RecoveryService_.CheckGenerallyProgressAsync(
					appState.CurrentBRIVARENCardIdm ?? "",
					appState.CurrentBRIVARENCardCid ?? "",
					CheckGenerallyProgress.eButtonId.CardRegistration,
					RecoveryInteraction
				);

				//リカバリの要否と実行結果によって処理分岐
				if (!RecoveryResultUtil.ProcessRecoveryResult(recoveryResult)) {
					return;
				}

				((Subject<System.Reactive.Unit>)TransitionCreditCardRegisterStream).OnNext(
					System.Reactive.Unit.Default);
			}, true);
		}

		#endregion

		#region notice
		/// <summary>
		/// NoticePopUpDialogを表示
		/// </summary>
		public async Task DisplayNoticeDialog() {
			// Shows queued notices one by one. Each notice is removed from AppState before it is
			// shown, so the loop always moves forward. Example: with queue [n1, n2, n3], if n1 is
			// dismissed and OK is pressed on n2, n2 opens its detail and n3 stays queued.
			while (true) {
				if (BRIVAREN.Models.AppState.GetInstance().DialogNotices == null ||
					BRIVAREN.Models.AppState.GetInstance().DialogNotices.Count <= 0) {
					return;
				}

				var notice = BRIVAREN.Models.AppState.GetInstance().DialogNotices.First();
				BRIVAREN.Models.AppState.GetInstance().DialogNotices.Remove(notice);

				var result = await NoticeDialogInteraction.Handle(notice);
				// The next-time pop-up flag is the inverse of the "don't show from next" choice,
				// and it is stored whichever button was pressed.
				NoticeListService_.UpdateNoticePopsUpNextTime(notice.ID, !result.IsNotShowFromNext);
				if (result.IsPressOK) {
					NoticeListService_.UpdateNoticeIsRead(notice.ID, true);
					this.ExecTransitionStreamOnNext(TransitionInformationDetailSubject, notice);

					return;
				}
			}

		}

		#endregion

		/// <summary>
		/// リロード
		/// </summary>
		public async Task Reload(bool isNeedFlowLimitCheck=true) {
			// The early return for an unsupported launch pattern only leaves this lambda.
			// RefleshDisplayInformation below still runs after the busy task.
			await this.ExecuteBusyBackGroundTask(async () => {
				var container = BRIVARENStandardDIContainer.Container;
				if (isNeedFlowLimitCheck) {
					await container.GetInstance<IWebAPI_Repository>().CheckFlowLimitForReloadAsync();
				}

				//アプリ情報初期表示用の情報をWebAPIから取得
				AppIniticalScreenInfo info
					= await container.GetInstance<IAppInitialScreenInfoService>().LoadByAPIAsync("");

				//機種別変更の情報チェック
				ILaunchPattern launchPattern = info.LaunchPattern;
				// The pattern is stored in AppState before the null check below, so a null result
				// is stored too.
				BRIVAREN.Models.AppState.GetInstance().SetLaunchPattern(launchPattern);

				//PNSIdの更新リクエスト判定、対象の場合更新
				if (UpdatePnsIdService_.JudgeNeedUpdatePnsId(false, info.IdmList)) {
					UpdatePnsIdService_.UpdatePnsIdAsync(info.IdmList);
				}

				if (launchPattern == null || launchPattern.Data.IsAvailable == false) {
					ShowUnsupportedDialogSubject_.OnNext(
						Application.Context.GetString(Resource.String.unsupported_message));
					return;
				}

				// Applies the launch pattern starting from its DefaultIDm. The last argument is
				// false.
				await this.ExecuteLaunchPattern(
					launchPattern.Data.DefaultIDm,
					launchPattern,
					false);

			}, true);

			RefleshDisplayInformation();
		}

		/// <summary>
		/// Re-reads the card list and add flag, re-selects the current card from AppState, and only
		/// then fires CompleteReloadStream.
		/// </summary>
		public void RefleshDisplayInformation() {
			BRIVARENDisplayInformationList = BRIVARENCardListService_.LoadDisplayInformationListByRealm();
			IsCanCardAdd = BRIVAREN.Models.AppState.GetInstance().IsCanCardAdd;
			CurrentCardChange(BRIVAREN.Models.AppState.GetInstance().CurrentBRIVARENCardIdm);
			CompleteReloadSubject_.OnNext(System.Reactive.Unit.Default);
		}
    #endregion

    #region public
    /// <summary>
    /// Charge panel states. Default is closed. ChargeAmountSelect shows the preset amounts.
    /// SettlementSelect chooses how to pay. CreditCardRegistration is shown to users without
    /// registered user info.
    /// </summary>
    public enum ChargeViewState {
      Default,
			SettlementSelect,
			ChargeAmountSelect,
			CreditCardRegistration
    }
    #endregion
  }
}
