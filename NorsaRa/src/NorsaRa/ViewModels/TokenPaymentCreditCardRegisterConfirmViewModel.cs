/*
 * Runs the confirmation step of a credit-card token payment. The constructor copies card details
 * from the TokenPaymentContext into display texts, and the purchase command drives the whole
 * payment. After the user agrees in a yes/no dialog, the command fetches token-conversion auth
 * info, tokenizes the card, optionally runs a 3-D Secure web view, and checks the punching state
 * for railway passes. It then calls the purchase or section-change service chosen by the context's
 * Mode and emits the resulting pass info on a completion stream. Tokenizing and 3-D Secure
 * failures are pushed onto two error streams instead of being thrown, and a cancel simply ends the
 * flow.
 */
using Android.App;
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.WebAPI.PassPurchase;
using NorsaRa.JSInterface;
using NorsaRa.Services;
using NorsaRa.Utils;
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using TokenPaymentThreeDSecureWebViewResult = NorsaRa.CreditCardPaymentThreeDSecureWebViewResult;

namespace NorsaRa.ViewModels
{
    //トークン決済クレジットカード情報登録確認
    public class TokenPaymentCreditCardRegisterConfirmViewModel : BRIVARENViewModelBase
    {
        public ReactiveCommand<Unit, Task> PurchaseButtonClickCommand { get; set; }
        public string CardNumberText { get; set; }
        public string CardOwnerNameText { get; set; }
        public string ExpiryDateText { get; set; }
        public string CreditCardPhoneNumberText { get; set; }
        /// <summary>
        /// Each stream is declared as IObservable for subscribers but backed by a Subject. The
        /// publishing code casts back to Subject, so anything assigned through a setter must be a
        /// Subject of the same type; otherwise the cast yields null and OnNext throws
        /// NullReferenceException.
        /// </summary>
        public IObservable<CommuterPassInfo> TransitionPurchaseCompleteStream { get; set; } = new Subject<CommuterPassInfo>();
        public IObservable<CommuterPassInfo> TransitionSectionChangeCompleteStream { get; set; } = new Subject<CommuterPassInfo>();
        public IObservable<TokenPaymentTokenizerResult> TokenPaymentTokenizerErrorStream { get; set; } = new Subject<TokenPaymentTokenizerResult>();
        public IObservable<TokenPaymentThreeDSecureWebViewResult.eResultType> ThreeDSecureDialogErrorStream { get; set; } = new Subject<TokenPaymentThreeDSecureWebViewResult.eResultType>();
        /// <summary>
        /// Replaced in the full constructor; it carries the card data, the Mode and the purchase,
        /// history or section-change sub-context read later.
        /// </summary>
        public TokenPaymentContext TokenPaymentContext_ { get; set; } = new TokenPaymentContext();

        private ITokenPaymentService TokenPaymentService_;
        private ITicketPurchaseService TicketPurchaseService_;

        //code-lint用に空のコンストラクタを用意
        public TokenPaymentCreditCardRegisterConfirmViewModel() : base() { }

        public TokenPaymentCreditCardRegisterConfirmViewModel(ITokenPaymentService tokenPaymentService, ITicketPurchaseService ticketPurchaseService, TokenPaymentContext tokenPaymentContext) : base()
        {
            PurchaseButtonClickCommand = ReactiveCommand.Create(PurchaseButtonClickCommand_);
            TokenPaymentService_ = tokenPaymentService;
            TicketPurchaseService_ = ticketPurchaseService;
            TokenPaymentContext_ = tokenPaymentContext;

            Init();
        }

        private void Init()
        {
            // Only the masked form goes into the display text; the raw number stays in the context
            // for tokenizing.
            CardNumberText = CreditCardUtil.ToMaskedNumber(TokenPaymentContext_.CardNumber);
            CardOwnerNameText = TokenPaymentContext_.CardOwnerName;
            // Prefixes "20" to the year as stored: year "27" and month "05" give "2027/05".
            ExpiryDateText = "20" + TokenPaymentContext_.CardYear + "/" + TokenPaymentContext_.CardMonth;
            CreditCardPhoneNumberText = TokenPaymentContext_.CreditCardPhoneNumber;
        }

        /// <summary>
        /// 購入ボタン押下時処理
        /// </summary>
        private async Task PurchaseButtonClickCommand_()
        {
            var args = new YesNoDialogInteractionArgs(
                Application.Context.GetString(Resource.String.AskToPurchase),
                "",
                Application.Context.GetString(Resource.String.Yes));

            // Only a true answer continues; a false answer ends the command without any service
            // call.
            var answer = await YesNoDialogInteraction.Handle(args);
            if (answer)
            {
                await ExecuteBusyBackGroundTask(async () =>
                {
                    // APIレスポンス取得
                    var tokenPaymentResponse = await TokenPaymentService_.GetAuthInfoForTokenConv(TokenPaymentContext_);

                    // クレジットカードトークン取得 WebViewの非同期スレッドにメインスレッドからの処理を投げているので、showDialogActionの前にawait
                    var tokenResult = await TokenPaymentService_.TokenizeAsync(
                        tokenPaymentResponse.Payload.MerchantId,
                        tokenPaymentResponse.Payload.TokenKey,
                        new BRIVARENToken.CardObjectInfo
                        {
                            card_number = TokenPaymentContext_.CardNumber,
                            cvc = TokenPaymentContext_.CardSecurityCode,
                            expire_month = TokenPaymentContext_.CardMonth,
                            expire_year = TokenPaymentContext_.CardYear,
                            name = TokenPaymentContext_.CardOwnerName
                        },
                        tokenPaymentResponse.Payload.TokenTransId
                    );

                    // On any non-success result the tokenizer result is published on its error
                    // stream and the lambda returns, so no 3DS step, purchase or transition
                    // follows.
                    if (tokenResult.ResultType != TokenPaymentTokenizerResult.eResultType.Success)
                    {
                        // クレジットカードトークン取得失敗時
                        (TokenPaymentTokenizerErrorStream as Subject<TokenPaymentTokenizerResult>)!.OnNext(tokenResult);
                        return;
                    }

                    // 3DS runs only when the flag string equals "1"; otherwise this stays empty
                    // and is passed to the purchase call as is.
                    string threeDSAuthId = "";

                    // 3DS認証要求フラグ
                    if (tokenPaymentResponse.Payload.ThreeDSAuthFlag == "1")
                    {

                        // 3DS認証WebView呼出
                        var webViewResult = await TokenPaymentThreeDSecureAsync(tokenPaymentResponse.Payload.TokenTransId, tokenResult.Token);

                        // Success stores the auth id and continues; both error kinds are published
                        // on the 3DS error stream and stop the flow; Cancel stops silently; any
                        // other value throws ArgumentException out of the busy task.
                        switch (webViewResult.ResultType)
                        {
                            case TokenPaymentThreeDSecureWebViewResult.eResultType.Success:
                                // 認証ID取得
                                threeDSAuthId = webViewResult.AuthId;
                                break;
                            case TokenPaymentThreeDSecureWebViewResult.eResultType.RecoverableError:
                            case TokenPaymentThreeDSecureWebViewResult.eResultType.UnrecoverableError:
                                // 3DS認証エラー時
                                (ThreeDSecureDialogErrorStream as Subject<TokenPaymentThreeDSecureWebViewResult.eResultType>)!.OnNext(webViewResult.ResultType);
                                return;
                            case TokenPaymentThreeDSecureWebViewResult.eResultType.Cancel:
                                // 3DS認証キャンセル
                                return;
                            default:
                                throw new ArgumentException("invalid ResultType");
                        }
                    }

                    // The punching check applies only in railway mode. On failure its message is
                    // shown in a dialog with an empty title and the purchase is skipped, although
                    // tokenizing and any 3DS step have already run.
                    if (AppState.GetInstance().CommuterPassMode == AppState.CommuterPassModeState.RailWay)//鉄道のみ
                    {
                        var validatePunching = await PassMenuConditionUtil.CheckPunchingState();
                        if(!validatePunching.Result)
                        {
                            ShowMessageDialog("", validatePunching.ErrorMessage);
                            return;
                        }
                    }

                    // The transition runs only after the purchase call returns without throwing;
                    // an exception from the service skips it.
                    await TicketPurchase(threeDSAuthId, tokenResult.Token);
                    TransitionPurchaseComplete();
                });
            }
        }

        //券面購入処理
        private async Task TicketPurchase(string threeDSAuthId, string creditCardToken)
        {
            // Three modes share one purchase method and differ only in processing type; section
            // change uses a separate method that also receives the section-change context. Any
            // other mode throws ArgumentException before the transition.
            switch (TokenPaymentContext_.Mode)
            {
                case TokenPaymentContext.eMode.NewReservation:
                    await TicketPurchaseService_.TicketPurchaseWithTokenPaymentAsync(threeDSAuthId, creditCardToken, eProcessingType.券面購入新規);
                    break;
                case TokenPaymentContext.eMode.History:
                    await TicketPurchaseService_.TicketPurchaseWithTokenPaymentAsync(threeDSAuthId, creditCardToken, eProcessingType.券面購入更新履歴);
                    break;
                case TokenPaymentContext.eMode.Continue:
                    await TicketPurchaseService_.TicketPurchaseWithTokenPaymentAsync(threeDSAuthId, creditCardToken, eProcessingType.券面購入継続);
                    break;
                case TokenPaymentContext.eMode.SectionChangeReservation:
                    await TicketPurchaseService_.TicketSectionChangeWithTokenPaymentAsync(TokenPaymentContext_.TicketSectionChangeContext, threeDSAuthId, creditCardToken, eProcessingType.区間変更精算_トークン決済);
                    break;
                default:
                    throw new ArgumentException("invalid Mode");
            }
        }

        private void TransitionPurchaseComplete()
        {
            var state = AppState.GetInstance();
            // The pass info source depends on Mode. New reservation reads the purchase context's
            // response, and section change reads the section-change context's response and uses
            // its own stream. History and Continue both read the history context's fare response
            // and go to the purchase-complete stream.
            switch (TokenPaymentContext_.Mode)
            {
                case TokenPaymentContext.eMode.NewReservation:
                    var newReservationCommuterPassInfo = GetPassInfoResponseUtil.GetPurchaseCommuterPassInfo(TokenPaymentContext_.TicketPurchaseContext.GetPassInfoResponse, state.CommuterPassMode);

                    ExecTransitionStreamOnNext(TransitionPurchaseCompleteStream, newReservationCommuterPassInfo);
                    break;
                case TokenPaymentContext.eMode.SectionChangeReservation:
                    var sectionChangeReservationCommuterPassInfo = GetPassInfoResponseUtil.GetPurchaseCommuterPassInfo(TokenPaymentContext_.TicketSectionChangeContext.GetPassInfoResponse, state.CommuterPassMode);

                    ExecTransitionStreamOnNext(TransitionSectionChangeCompleteStream, sectionChangeReservationCommuterPassInfo);
                    break;
                case TokenPaymentContext.eMode.History:
                case TokenPaymentContext.eMode.Continue:
                    var continueCommuterPassInfo = GetPassInfoResponseUtil.GetContinueCommuterPassInfo(TokenPaymentContext_.TicketPurchaseHistoryContext.GetPassFareInfoResponse, state.CommuterPassMode);

                    ExecTransitionStreamOnNext(TransitionPurchaseCompleteStream, continueCommuterPassInfo);
                    break;
                default:
                    throw new ArgumentException("invalid Mode");
            }
        }
    }
}
