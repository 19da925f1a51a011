/*
 * Drives the screen that confirms renewal of a commuter pass. On construction it picks the pass
 * info from the context's fare response and prepares the fare text and shortened term for display.
 * The payment button only raises a stream so the view can open card selection. The card flow and
 * the Google Pay flow each run inside ExecuteBusyBackGroundTask: for railway passes they check the
 * punching state, then buy with History or Normal processing and raise the completion stream. Each
 * stream is created as a Subject and cast back to Subject to raise it, so a setter must never
 * assign a non-Subject observable.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Reactive.Linq;
using ReactiveUI;
using BRIVAREN.WebAPI;
using BRIVAREN.Util;
using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;
using NorsaRa;
using NorsaRa.Utils;
using NorsaRa.Services;
using NorsaRa.Platform.GooglePay;
using System.Reactive.Subjects;
using System.Reactive;
using Android.App;
using Android.Runtime;

namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// 購入情報入力画面のViewModel
    /// </summary>
    public class TicketContinueConfirmViewModel : BRIVARENViewModelBase
    {
        /* コマンド 購入情報入力画面 */

        //クレジットカード選択ボタンを押したとき
        public ReactiveCommand<Unit, Unit> PaymentButtonClickCommand { get; private set; }


        //定期アプリ画面遷移ストリーム
        //クレジットカード選択画面遷移
        public IObservable<Unit> TransitionCreditCardSelectStream { get; set; } = new Subject<Unit>();

	    //定期アプリ画面遷移ストリーム
	    //定期アプリ購入完了ストリーム
	    public IObservable<Unit> TransitionTicketPurchaseCompleteStream { get; set; } = new Subject<Unit>();

		//定期購入情報
		public CommuterPassInfo PurchaseCommuterPassInfo { get; set; }

        //金額
        public string Fare2 { get; set; }

		//表示有効期間
		public string OmittedTerm { get; set; }

		/// <summary>
		/// 3Dセキュアのダイアログでの動作が失敗したことを通知するストリーム
		/// </summary>
		public IObservable<CreditCardPaymentThreeDSecureWebViewResult.eResultType> ThreeDSecureDialogErrorStream { get; set; } = new Subject<CreditCardPaymentThreeDSecureWebViewResult.eResultType>();



		//サービス
		private ITicketPurchaseService TicketPurchaseService_ { get; set; }

		private ICreditCardService CreditCardService_ { get; set; }

        /* 定期アプリのContext*/
		private TicketPurchaseHistoryContext TicketPurchaseHistoryContext_ { get; set; }

		// constructor
		public TicketContinueConfirmViewModel()
		{ }

		/// <summary>
		/// The fields are assigned before Init_ runs because Init_ reads
		/// TicketPurchaseHistoryContext_. The parameterless constructor leaves the command,
		/// services and context null.
		/// </summary>
		public TicketContinueConfirmViewModel(TicketPurchaseHistoryContext ticketPurchaseHistoryContext, ITicketPurchaseService ticketPurchaseService, ICreditCardService creditCardService)
		{
			TicketPurchaseHistoryContext_ = ticketPurchaseHistoryContext;
			TicketPurchaseService_ = ticketPurchaseService;
			CreditCardService_ = creditCardService;
			PaymentButtonClickCommand = ReactiveCommand.Create(PaymentButtonClickCommand_);
			Init_();
		}

        //初期化処理
        private void Init_()
		{
			//AppState取得
			var appState = AppState.GetInstance();

			PurchaseCommuterPassInfo = GetPassInfoResponseUtil.GetContinueCommuterPassInfo(TicketPurchaseHistoryContext_.GetPassFareInfoResponse, appState.CommuterPassMode);
			// The label resource is followed by the fare with thousands separators; for example, a
			// Fare of 12345 becomes "12,345". If the mode is neither RailWay nor Bus, OmittedTerm
			// stays null.
			Fare2 = Application.Context.GetString(Resource.String.settlement_exam_commutepassprice) + String.Format("{0:#,0}", PurchaseCommuterPassInfo.Fare);

			//定期タイプで分ける
			if (appState.CommuterPassMode == AppState.CommuterPassModeState.RailWay)
			{
				//省略有効期間
				OmittedTerm = TicketPurchaseHistoryContext_.GetPassFareInfoResponse.railwayPassBuyInfo.OmittedTerm;
			}
			else if (appState.CommuterPassMode == AppState.CommuterPassModeState.Bus)
			{
				//省略有効期間
				OmittedTerm = TicketPurchaseHistoryContext_.GetPassFareInfoResponse.busPassBuyInfo.OmittedTerm;
			}
		}

		/// <summary>
		/// Emits one Unit; the subscriber of TransitionCreditCardSelectStream does the navigation.
		/// </summary>
		private void PaymentButtonClickCommand_()
		{
			((Subject<Unit>)TransitionCreditCardSelectStream).OnNext(Unit.Default);
		}

        /// <summary>
		/// 定期継続購入(クレジット決済)アクション
		/// </summary>
		public async Task TicketPurchase(CreditCardInfo creditCardInfo)
		{
			// Steps run in this order: the 3DS check, optional 3DS authentication, the railway
			// punching check, a payment token, the purchase, then completion. Each early return
			// skips the purchase and the completion event.
			await ExecuteBusyBackGroundTask(async () =>
			{
                //アプリ状態　取得
                var appstate = AppState.GetInstance();

                //ThreeDSアクション分岐
                WebAPIResponse<ThreeDSAuthenticationPaymentCheck.ResponsePayload> tdResponse
                    = await CreditCardService_.ThreeDSAuthenticationPaymentCheck(
                        GetThreeDSPurchaseType_(),
                        GetThreeDSProcessType_(),
                        creditCardInfo.AccountMethod);
                
                //3DSの場合は、3DS認証を行う
                if (tdResponse.Payload.ThreeDSAuthFlag == "1")
                {
                    // This runs only when ThreeDSAuthFlag is exactly "1"; any other value skips
                    // 3DS. The one-time token here goes only to the 3DS dialog and is not stored
                    // on creditCardInfo, so a second token is fetched for payment later.
                    BRIVARENStandardLoggerUtil.Debug("", "get OnetimeAccountToken for 3DS - Start");
                    await CreditCardService_.RegistCustomerAccessTokenAsyncThrowIfError();
                    var arg = await CreditCardService_.GetOTATokenAsync(creditCardInfo, appstate.CurrentBRIVARENCardIdm, appstate.UserNumber);
                    BRIVARENStandardLoggerUtil.Debug("", "get OnetimeAccountToken for 3DS - End");

                    // TransId from the payment check links the dialog to that check.
                    var result = await CreditCardPaymentThreeDSecureAsync(tdResponse.Payload.TransId, creditCardInfo.AccountMethod, arg);

                    switch (result.ResultType)
                    {
                        // Only on success does the flow go on, with AuthId stored on
                        // creditCardInfo so the later purchase call can carry it.
                        case CreditCardPaymentThreeDSecureWebViewResult.eResultType.Success:
                            // 認証成功時にバックエンドから受け取ったAuthIdをクレジットカード情報にコピー
                            creditCardInfo.ThreeDSAuthId = result.AuthId;
                            break;
                        case CreditCardPaymentThreeDSecureWebViewResult.eResultType.Cancel:
                            // A cancel ends the flow silently: no purchase, no error stream and no
                            // completion event.
                            return;
                        case CreditCardPaymentThreeDSecureWebViewResult.eResultType.RecoverableError:
                        // Both error kinds go to ThreeDSecureDialogErrorStream and stop the flow;
                        // the subscriber decides how to treat each kind.
                        case CreditCardPaymentThreeDSecureWebViewResult.eResultType.UnrecoverableError:
                            ((Subject<CreditCardPaymentThreeDSecureWebViewResult.eResultType>)ThreeDSecureDialogErrorStream).OnNext(result.ResultType);
                            return;
                        default:
                            // Any other result type is treated as a programming error.
                            throw new InvalidOperationException("invalid ResultType");
                    }
                }

                //パスメニュー　購入条件チェック
                if (appstate.CommuterPassMode == AppState.CommuterPassModeState.RailWay)
                {
                    // Only railway passes get this check. A failure shows the message and returns
                    // before the payment token is requested.
                    PassMenuConditionCheckResult checkResult = await PassMenuConditionUtil.CheckPunchingState();
                    if (!checkResult.Result)
                    {
                        ShowMessageDialog("", checkResult.ErrorMessage);
                        return;
                    }
                }

                // A fresh token is requested for payment and kept on creditCardInfo for
                // TicketPurchaseAsync.
                BRIVARENStandardLoggerUtil.Debug("", "get OnetimeAccountToken for Payment - Start");
                //トークン化設定
                await CreditCardService_.RegistCustomerAccessTokenAsyncThrowIfError();

                //ワンタイムアカウントトークンを取得する
                creditCardInfo.OnetimeAccountToken = await CreditCardService_.GetOTATokenAsync(creditCardInfo, appstate.CurrentBRIVARENCardIdm, appstate.UserNumber);
                BRIVARENStandardLoggerUtil.Debug("", "get OnetimeAccountToken for Payment - End");

                // A History context buys with History processing, and any other type buys with
                // Normal. Because GetThreeDSProcessType_ has already thrown for types other than
                // Continue and History, in practice only Continue reaches the Normal branch.
                if (TicketPurchaseHistoryContext_.ProcessType == TicketPurchaseHistoryContext.eProcessType.History)
                {
                    //定期購入を行う
                    await TicketPurchaseService_.TicketPurchaseAsync(creditCardInfo, PassPurchase.eProcessingType.History);
                }
                else
                {
                    //定期購入を行う
                    await TicketPurchaseService_.TicketPurchaseAsync(creditCardInfo, PassPurchase.eProcessingType.Normal);
                }

				// 購入完了
				((Subject<Unit>)TransitionTicketPurchaseCompleteStream).OnNext(Unit.Default);
			}, busyWhenDialogVisible: true);
		}

		/// <summary>
		/// 定期継続購入（Google Pay）アクション
		/// </summary>
		public async Task TicketPurchaseWithGooglePay()
		{
			await ExecuteBusyBackGroundTask(async () =>
			{
				// The request carries the pass fare and the context's gateway merchant id.
				var request = PaymentsUtil.makePaymentDataRequestArgs(PurchaseCommuterPassInfo.Fare, TicketPurchaseHistoryContext_.GatewayMerchantId);

				// Google Pay決済シート表示
				var result = await this.ShowGooglePaySheetAsync(request);
				// If the user cancels the sheet, the flow ends before any check or purchase.
				if (result.IsCancel)
				{
					return;
				}

				//パスメニュー　購入条件チェック
				if (AppState.GetInstance().CommuterPassMode == AppState.CommuterPassModeState.RailWay)
				{
					// Here the punching check runs after the user has already approved the Google
					// Pay sheet, so a failure drops a token the user has approved.
					PassMenuConditionCheckResult checkResult = await PassMenuConditionUtil.CheckPunchingState();
					if (!checkResult.Result)
					{
						ShowMessageDialog("", checkResult.ErrorMessage);
						return;
					}
				}

				// 定期継続購入
				if (TicketPurchaseHistoryContext_.ProcessType == TicketPurchaseHistoryContext.eProcessType.History)
				{
					// The token from the sheet result is passed on unchanged.
					await TicketPurchaseService_.TicketPurchaseWithGooglePayAsync(result.Token, PassPurchase.eProcessingType.History);
				}
				else
				{
					await TicketPurchaseService_.TicketPurchaseWithGooglePayAsync(result.Token, PassPurchase.eProcessingType.Normal);
				}

				// 購入完了
				((Subject<Unit>)TransitionTicketPurchaseCompleteStream).OnNext(Unit.Default);
			}, busyWhenDialogVisible: true);
		}

		/// <summary>
		/// 3Dセキュア判定用の購入種別を取得する
		/// </summary>
		private ThreeDSAuthenticationPaymentCheck.ePurchaseType GetThreeDSPurchaseType_()
		{
			// Railway passes map to the Express purchase type and buses to Bus. Any other mode
			// throws before the 3DS check is called.
			switch (AppState.GetInstance().CommuterPassMode)
			{
				case AppState.CommuterPassModeState.RailWay:
					return ThreeDSAuthenticationPaymentCheck.ePurchaseType.Express;
				case AppState.CommuterPassModeState.Bus:
					return ThreeDSAuthenticationPaymentCheck.ePurchaseType.Bus;
				default:
					throw new InvalidOperationException("AppState.CommuterPassMode不正");
			}
		}

        /// <summary>
		/// 3Dセキュア判定用の処理種別を取得する
		/// </summary>
		private ThreeDSAuthenticationPaymentCheck.eProcessType GetThreeDSProcessType_()
        {
            switch (TicketPurchaseHistoryContext_.ProcessType)
            {
                // A Continue context maps to ContinueInput and History maps to HistoryInput.
                case TicketPurchaseHistoryContext.eProcessType.Continue:
                    return ThreeDSAuthenticationPaymentCheck.eProcessType.ContinueInput;
                case TicketPurchaseHistoryContext.eProcessType.History:
                    return ThreeDSAuthenticationPaymentCheck.eProcessType.HistoryInput;
                default:
                    // Any other process type aborts the card flow before a network call is made.
                    throw new InvalidOperationException("TicketPurchaseContext_.ProcessType不正");
            }
        }
    }


}
