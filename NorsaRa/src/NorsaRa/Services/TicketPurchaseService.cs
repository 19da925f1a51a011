using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.WebAPI;
using WebAPI = BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.GetPassInfo;
using eProcessingType = BRIVAREN.WebAPI.PassPurchase.eProcessingType;
using RequestPayload = BRIVAREN.WebAPI.PassPurchase.RequestPayload;
using BankAccountInfo = BRIVAREN.WebAPI.PassPurchase.BankAccountInfo;
using BRIVAREN.WebAPI.getTicketInfo;
using RequestCardList = BRIVAREN.WebAPI.getTicketInfo.RequestCardList;
using eRefundType = BRIVAREN.WebAPI.PassPurchase.eRefundType;
using eAccountType = BRIVAREN.WebAPI.PassPurchase.eAccountType;


namespace NorsaRa.Services
{
    /// <summary>
    /// 定期券購入サービスです。
    /// </summary>
    public class TicketPurchaseService : ITicketPurchaseService
    {
        /// <summary>
        /// Every web API call in this class goes through this repository. The constructor sets it,
        /// and because the setter is public it can be replaced later, which affects all later
        /// calls.
        /// </summary>
        public BRIVAREN.Repositorys.IWebAPI_Repository WebAPIRepository_ { get; set; }

        public ICreditCardService CreditCardService_ { get; set; }

        /// <summary>
        /// This provider does all card-side work: it writes linkage data with CardAccess, reads the
        /// pass list, and releases the card with Inactivate. Each card access in this class is
        /// paired with an Inactivate in a finally block.
        /// </summary>
        public IPASMOProvider BRIVARENPassProvider_ { get; set; }

        /// <summary>
        /// Tag passed to the debug logger before the settlement terminal update steps.
        /// </summary>
        public String TAG = "TicketPurchaseService";
        /// <summary>
        /// Stores the three dependencies as given, with no null checks. A null repository or
        /// provider only shows up as a NullReferenceException on the first call that uses it.
        /// </summary>
        public TicketPurchaseService(
            BRIVAREN.Repositorys.IWebAPI_Repository webAPIRepository,
            ICreditCardService creditCardService,
            IPASMOProvider brivaRenPassProvider
            )
        {
            this.WebAPIRepository_ = webAPIRepository;
            this.CreditCardService_ = creditCardService;
            this.BRIVARENPassProvider_ = brivaRenPassProvider;
        }

        /// <summary>
        /// 定期券購入を行います。
        /// </summary>
        /// <remarks>
        /// 定期券購入に必要なCAFIS Brain、PASMOリーダライタカード、Web APIとの通信・読み書きを行います。
        /// </remarks>
        /// <returns>TaskAwaitable</returns>
        /// <exception cref="BRIVAREN.Services.Exceptions.ResponseCodeApplicationException">WebAPI通信成功時のレスポンスコードがエラーの場合</exception>
        /// <exception cref="System.Net.Http.HttpRequestException">HTTPステータスコードがエラーの場合</exception>
        /// <exception cref="System.Net.WebException">WebAPI通信に失敗した場合</exception>
        public async Task TicketPurchaseAsync(CreditCardInfo creditCardInfo, eProcessingType processingType)
        {
            // The IDm goes into every request header and the Cid selects the card for CardAccess.
            // The user number is sent as the terminal id. All three are read once at the start, so
            // a change to AppState during the awaits below does not affect this purchase.
            var appState = AppState.GetInstance();
            var idm = appState.CurrentBRIVARENCardIdm;
            var cid = appState.CurrentBRIVARENCardCid;
            var terminalId = appState.UserNumber;

            BRIVARENStandardLoggerUtil.Debug(TAG, "CAFIS Brain: 端末情報取得");

            // 端末情報の更新と書き込み
            BRIVARENStandardLoggerUtil.Debug(TAG, "Web API: updateSettlementTerminal");
            // Registers the user number, cast to int, as the settlement terminal for this IDm. The
            // fixed 3000L argument is passed through unchanged. If this call throws, no
            // PassPurchase request is sent and the card is not touched.
            await WebAPIRepository_.UpdateSettlementTerminal(idm, (int)terminalId, 3000L);

            // 清算機タスク
            var webAPIRequest = new WebAPIRequest<RequestPayload>();
            webAPIRequest.Header.IDm = idm;
            // Only RailWay selects a railway pass. Bus, and any other mode value, falls to Bus
            // here, whereas the refund path uses a switch that leaves other modes unassigned.
            if (appState.CommuterPassMode == AppState.CommuterPassModeState.RailWay)
            {
                webAPIRequest.Payload.PassType = WebAPI.PassPurchase.ePassType.Railway;
            }
            else
            {
                webAPIRequest.Payload.PassType = WebAPI.PassPurchase.ePassType.Bus;
            }

            webAPIRequest.Payload.ProcessType = processingType;
            // Credit card settlement takes the account method and one-time account token from
            // creditCardInfo. A null ThreeDSAuthId is sent as an empty string. SettlementToken is
            // an empty array and CreditCardToken is empty, because those fields carry the
            // GooglePay and TokenPayment data.
            webAPIRequest.Payload.SettlementInformation = new WebAPI.PassPurchase.SettlementInfo
            {
                SettlementMode = WebAPI.PassPurchase.eSettlementMode.CreditCard,
                AccountMethod = creditCardInfo.AccountMethod,
                OnetimeAccountToken = creditCardInfo.OnetimeAccountToken,
                SettlementToken = new byte[0],
                ThreeDSAuthId = creditCardInfo.ThreeDSAuthId ?? "",
                CreditCardToken = "",
            };

            // 払戻方法は清算機わないので、何かしらの値をセット
            webAPIRequest.Payload.RefundType = null;
            // A purchase carries no refund, so the bank block holds empty strings and a null
            // account type. It is still sent as an object, not null.
            webAPIRequest.Payload.BankAccountInformation = new BankAccountInfo
            {
                BankCode = "",
                BranchCode = "",
                AccountType = null,
                AccountNumber = "",
                AccountName = "",
            };

            // The response drives the rest of the method: LinkageData is written to the card, and
            // ValueType, OperationBusinessId and ProcessInfoId are echoed in the confirmation. Per
            // the documented exceptions, an error response code throws here, before any card
            // access.
            var webApiResponse = await WebAPIRepository_.PassPurchase(webAPIRequest);
            var linkageData = webApiResponse.Payload.LinkageData;

            // ソフトプロテクト OFF
            Exception exception = null;
            // The card error is held in exception so that Inactivate always runs before the error
            // reaches the caller. If Inactivate itself throws, that exception propagates instead
            // and the held one is dropped.
            try
            {
                // Writes the server-issued linkage data to the card selected by the AppState Cid,
                // not to an arbitrary card on the reader.
                await BRIVARENPassProvider_.CardAccess(cid, linkageData);
            }
            catch (Exception e)
            {
                exception = e;
            }
            finally
            {
                // Runs on success and on failure, so the card is released even when the write
                // fails.
                await BRIVARENPassProvider_.Inactivate();
            }
            if (exception != null)
            {
                // Rethrowing here skips CheckDownloadResult, so the server is never asked to
                // confirm a write that did not complete.
                throw exception;
            }


            // The confirmation echoes the three identifiers from the PassPurchase response under
            // the same IDm. Its result is not examined, so only an exception thrown by the
            // repository signals a failed confirmation.
            var webAPIRequest4 = new WebAPIRequest<WebAPI.CheckDownloadResult.RequestPayload>();
            webAPIRequest4.Header.IDm = idm;
            webAPIRequest4.Payload.ValueType = webApiResponse.Payload.ValueType;
            webAPIRequest4.Payload.OperationBusinessId = webApiResponse.Payload.OperationBusinessId;
            webAPIRequest4.Payload.ProcessInfoId = webApiResponse.Payload.ProcessInfoId;
            await WebAPIRepository_.CheckDownloadResult(webAPIRequest4);

            return;
        }


        /// <summary>
        /// GooglePay purchase: it builds the same PassPurchase request, card write and download
        /// confirmation as TicketPurchaseAsync. Unlike the credit card and token variants, it goes
        /// straight to PassPurchase with no settlement terminal update first.
        /// </summary>
        public async Task TicketPurchaseWithGooglePayAsync(String googlePayToken, eProcessingType processingType)
        {
            var appState = AppState.GetInstance();
            var idm = appState.CurrentBRIVARENCardIdm;
            var cid = appState.CurrentBRIVARENCardCid;
            var terminalId = appState.UserNumber;

            var webAPIRequest = new WebAPIRequest<RequestPayload>();
            webAPIRequest.Header.IDm = idm;
            // Same mapping as the other purchase paths: RailWay gives Railway, and every other
            // mode gives Bus.
            if (appState.CommuterPassMode == AppState.CommuterPassModeState.RailWay)
            {
                webAPIRequest.Payload.PassType = WebAPI.PassPurchase.ePassType.Railway;
            }
            else
            {
                webAPIRequest.Payload.PassType = WebAPI.PassPurchase.ePassType.Bus;
            }

            webAPIRequest.Payload.ProcessType = processingType;
            // The GooglePay token string travels as its UTF-8 bytes in SettlementToken, so a token
            // "ab" is sent as the two bytes 0x61, 0x62. A null token makes GetBytes throw
            // ArgumentNullException before any request is sent. All credit card fields are left
            // empty.
            webAPIRequest.Payload.SettlementInformation = new WebAPI.PassPurchase.SettlementInfo
            {
                SettlementMode = WebAPI.PassPurchase.eSettlementMode.GooglePay,
                AccountMethod = "",
                OnetimeAccountToken = "",
                SettlementToken = System.Text.Encoding.UTF8.GetBytes(googlePayToken),
                ThreeDSAuthId = "",
                CreditCardToken = "",
            };

            // 払戻方法は清算機わないので、何かしらの値をセット
            webAPIRequest.Payload.RefundType = null;
            // No refund is involved, so the bank block is blank but present, as in the credit card
            // purchase.
            webAPIRequest.Payload.BankAccountInformation = new BankAccountInfo
            {
                BankCode = "",
                BranchCode = "",
                AccountType = null,
                AccountNumber = "",
                AccountName = "",
            };

            // The LinkageData and the three identifiers from this response feed the card write and
            // the confirmation below, so nothing after this line can run without a successful
            // response.
            var webApiResponse = await this.WebAPIRepository_.PassPurchase(webAPIRequest);
            var linkageData = webApiResponse.Payload.LinkageData;

            // ソフトプロテクト OFF
            Exception exception = null;
            // Same capture-then-rethrow order as the other flows, so Inactivate completes before
            // any card error reaches the caller.
            try
            {
                await this.BRIVARENPassProvider_.CardAccess(cid, linkageData);
            }
            catch (Exception e)
            {
                exception = e;
            }
            finally
            {
                await this.BRIVARENPassProvider_.Inactivate();
            }
            if (exception != null)
            {
                throw exception;
            }

            // Runs only when the card write succeeded. It confirms the download with the
            // identifiers echoed from the PassPurchase response.
            var webAPIRequest4 = new WebAPIRequest<WebAPI.CheckDownloadResult.RequestPayload>();
            webAPIRequest4.Header.IDm = idm;
            webAPIRequest4.Payload.ValueType = webApiResponse.Payload.ValueType;
            webAPIRequest4.Payload.OperationBusinessId = webApiResponse.Payload.OperationBusinessId;
            webAPIRequest4.Payload.ProcessInfoId = webApiResponse.Payload.ProcessInfoId;
            await this.WebAPIRepository_.CheckDownloadResult(webAPIRequest4);

            return;
        }

        /// <summary>
        /// Token payment purchase: it follows the full credit card flow, including the settlement
        /// terminal update. Only the settlement block differs.
        /// </summary>
        public async Task TicketPurchaseWithTokenPaymentAsync(string threeDSAuthId, string creditCardToken, eProcessingType processingType)
        {
            var appState = AppState.GetInstance();
            var idm = appState.CurrentBRIVARENCardIdm;
            var cid = appState.CurrentBRIVARENCardCid;
            var terminalId = appState.UserNumber;

            BRIVARENStandardLoggerUtil.Debug(TAG, "CAFIS Brain: 端末情報取得");

            // 端末情報の更新と書き込み
            BRIVARENStandardLoggerUtil.Debug(TAG, "Web API: updateSettlementTerminal");
            // Same terminal registration as TicketPurchaseAsync. A failure here stops the flow
            // before any payment request.
            await WebAPIRepository_.UpdateSettlementTerminal(idm, (int)terminalId, 3000L);

            // 清算機タスク
            var webAPIRequest = new WebAPIRequest<RequestPayload>();
            webAPIRequest.Header.IDm = idm;
            if (appState.CommuterPassMode == AppState.CommuterPassModeState.RailWay)
            {
                webAPIRequest.Payload.PassType = WebAPI.PassPurchase.ePassType.Railway;
            }
            else
            {
                webAPIRequest.Payload.PassType = WebAPI.PassPurchase.ePassType.Bus;
            }
            webAPIRequest.Payload.ProcessType = processingType;
            // The 3DS auth id and card token are passed through exactly as given. Unlike the
            // credit card path, a null ThreeDSAuthId is not replaced with an empty string. The
            // account fields and SettlementToken stay empty.
            webAPIRequest.Payload.SettlementInformation = new WebAPI.PassPurchase.SettlementInfo
            {
                SettlementMode = WebAPI.PassPurchase.eSettlementMode.TokenPayment,
                AccountMethod = "",
                OnetimeAccountToken = "",
                SettlementToken = new byte[0],
                ThreeDSAuthId = threeDSAuthId,
                CreditCardToken = creditCardToken,
            };

            // 払戻方法は清算機わないので、何かしらの値をセット
            webAPIRequest.Payload.RefundType = null;
            webAPIRequest.Payload.BankAccountInformation = new BankAccountInfo
            {
                BankCode = "",
                BranchCode = "",
                AccountType = null,
                AccountNumber = "",
                AccountName = "",
            };

            // Sends the token-paid purchase. Its response supplies both the linkage data and the
            // confirmation identifiers.
            var webApiResponse = await WebAPIRepository_.PassPurchase(webAPIRequest);
            var linkageData = webApiResponse.Payload.LinkageData;

            // ソフトプロテクト OFF
            Exception exception = null;
            // The card write is guarded as in the other flows. A failure is held until the
            // provider is inactivated.
            try
            {
                await BRIVARENPassProvider_.CardAccess(cid, linkageData);
            }
            catch (Exception e)
            {
                exception = e;
            }
            finally
            {
                await BRIVARENPassProvider_.Inactivate();
            }
            if (exception != null)
            {
                throw exception;
            }


            // Download confirmation, reached only after a successful card write.
            var webAPIRequest4 = new WebAPIRequest<WebAPI.CheckDownloadResult.RequestPayload>();
            webAPIRequest4.Header.IDm = idm;
            webAPIRequest4.Payload.ValueType = webApiResponse.Payload.ValueType;
            webAPIRequest4.Payload.OperationBusinessId = webApiResponse.Payload.OperationBusinessId;
            webAPIRequest4.Payload.ProcessInfoId = webApiResponse.Payload.ProcessInfoId;
            await WebAPIRepository_.CheckDownloadResult(webAPIRequest4);

            return;
        }

        /// <summary>
        /// Web APIの定期券情報取得を行います。
        /// </summary>
        /// <remarks>
        /// 払戻を行う定期券を取得します。
        /// </remarks>
        /// <returns>レスポンスのペイロード</returns>
        /// <param name="passType">定期券種別</param>
        /// <exception cref="System.Net.Http.HttpRequestException">HTTPステータスコードがエラーの場合</exception>
        /// <exception cref="System.Net.WebException">WebAPI通信に失敗した場合</exception>
        public async Task<WebAPIResponse<BRIVAREN.WebAPI.GetPassInfo.ResponsePayload>> GetPassInfoForRefund(BRIVAREN.WebAPI.GetPassInfo.eTicketDistinguish passType)
        {
            // Looks up passes for refund with the HistorySearch processing type under the current
            // card IDm. The response is returned without any result-code check, so the caller must
            // inspect it.
            var appState = AppState.GetInstance();
            var webAPIRequest = new WebAPIRequest<BRIVAREN.WebAPI.GetPassInfo.RequestPayload>();
            webAPIRequest.Header.IDm = appState.CurrentBRIVARENCardIdm;
            webAPIRequest.Payload.ProcessingType = BRIVAREN.WebAPI.GetPassInfo.eProcessingType.HistorySearch; // 更新履歴検索
            webAPIRequest.Payload.TicketDistinguish = passType;
            var webAPIResponse = await this.WebAPIRepository_.GetPassInfo(webAPIRequest);
            return webAPIResponse;
        }

        /// <summary>
        /// 定期券払戻を行います。
        /// </summary>
        /// <remarks>
        /// 定期券払戻に必要なCAFIS Brain、PASMOリーダライタカード、Web APIとの通信・読み書きを行います。
        /// </remarks>
        /// <returns>TaskAwaitable</returns>
        /// <param name="ticketRefundContext">定期券払戻に必要な情報を格納したコンテキスト</param>
        /// <exception cref="BRIVAREN.Services.Exceptions.ResponseCodeApplicationException">WebAPI通信成功時のレスポンスコードがエラーの場合</exception>
        /// <exception cref="System.Net.Http.HttpRequestException">HTTPステータスコードがエラーの場合</exception>
        /// <exception cref="System.Net.WebException">WebAPI通信に失敗した場合</exception>
        public async Task TicketRefundAsync(TicketRefundContext ticketRefundContext)
        {
            // Refund needs no payment and no settlement terminal update. The flow is PassRefund,
            // then the card write, then the upload confirmation.
            var appState = AppState.GetInstance();
            var idm = appState.CurrentBRIVARENCardIdm;
            var cid = appState.CurrentBRIVARENCardCid;

            // 払戻タスク
            var webAPIRequest = new WebAPIRequest<WebAPI.PassRefund.RequestPayload>();
            webAPIRequest.Header.IDm = idm;
            // Only RailWay and Bus are handled. Any other mode leaves PassType as the new payload
            // had it, because there is no default case.
            switch (appState.CommuterPassMode)
            {
                case AppState.CommuterPassModeState.RailWay:
                    webAPIRequest.Payload.PassType = WebAPI.PassRefund.ePassType.Railway;
                    break;
                case AppState.CommuterPassModeState.Bus:
                    webAPIRequest.Payload.PassType = WebAPI.PassRefund.ePassType.Bus;
                    break;
            }
            // The three card-based refund kinds (CreditCard, GooglePay, CreditCardToken) all
            // become CreditCard on the wire, and Bank maps to Bank. Any other value leaves
            // RefundType as the payload had it.
            switch (ticketRefundContext.RefundType)
            {
                case TicketRefundContext.eRefundType.CreditCard:
                case TicketRefundContext.eRefundType.GooglePay:
                case TicketRefundContext.eRefundType.CreditCardToken:
                    webAPIRequest.Payload.RefundType = WebAPI.PassRefund.eRefundType.CreditCard;
                    break;
                case TicketRefundContext.eRefundType.Bank:
                    webAPIRequest.Payload.RefundType = WebAPI.PassRefund.eRefundType.Bank;
                    break;
            }
            // A blank bank block is always sent. It is overwritten below only when the refund goes
            // to a bank account.
            webAPIRequest.Payload.BankAccountInformation = new WebAPI.PassRefund.BankAccountInfo
            {
                BankCode = "",
                BranchCode = "",
                AccountType = null,
                AccountNumber = "",
                AccountName = "",
            };
            // For a Bank refund the context must carry a non-null RefundBankAccountInfo, or this
            // throws NullReferenceException. The account type is cast by numeric value, so an
            // underlying value of 2 becomes PassRefund.eAccountType value 2 whatever its name.
            // Both types must therefore keep matching numbers.
            if (ticketRefundContext.RefundType == TicketRefundContext.eRefundType.Bank)
            {
                var pass_bankAccountInfo = webAPIRequest.Payload.BankAccountInformation;
                pass_bankAccountInfo.BankCode = ticketRefundContext.RefundBankAccountInfo.BankCode;
                pass_bankAccountInfo.BranchCode = ticketRefundContext.RefundBankAccountInfo.BankBranchCode;
                pass_bankAccountInfo.AccountType = (WebAPI.PassRefund.eAccountType)ticketRefundContext.RefundBankAccountInfo.BankAccountType;
                pass_bankAccountInfo.AccountNumber = ticketRefundContext.RefundBankAccountInfo.BankAccountNumber;
                pass_bankAccountInfo.AccountName = ticketRefundContext.RefundBankAccountInfo.BankAccountName;
            }
            // An error response code surfaces as an exception here, before the card is touched.
            // Otherwise the response carries the linkage data for the card write.
            var webApiResponse = await this.WebAPIRepository_.PassRefund(webAPIRequest);
            var linkageData = webApiResponse.Payload.LinkageData;

            // ソフトプロテクト OFF
            Exception exception = null;
            // Same guarded write as the purchase flows: any error waits until Inactivate has run.
            try
            {
                await BRIVARENPassProvider_.CardAccess(cid, linkageData);
            }
            catch (Exception e)
            {
                exception = e;
            }
            finally
            {
                await BRIVARENPassProvider_.Inactivate();
            }
            if (exception != null)
            {
                throw exception;
            }

            // アップロード結果確認
            var webAPIRequest3 = new WebAPIRequest<WebAPI.CheckUpLoadResult.RequestPayload>();
            webAPIRequest3.Header.IDm = idm;
            webAPIRequest3.Payload.ValueType = webApiResponse.Payload.ValueType;
            webAPIRequest3.Payload.OperationBusinessId = webApiResponse.Payload.OperationBusinessId;
            webAPIRequest3.Payload.ProcessInfoId = webApiResponse.Payload.ProcessInfoId;
            // The refund is confirmed through CheckUploadResult, whereas the purchase,
            // section-change and reissue flows use CheckDownloadResult. It echoes the same three
            // identifiers from the PassRefund response.
            var response3 = await WebAPIRepository_.CheckUploadResult(webAPIRequest3);

            return;
        }


        /// <summary>
        /// 定期券継続購入取扱データ照会を行います。
        /// </summary>
        /// <remarks>
        /// 定期券継続購入取扱データ照会を行います。
        /// </remarks>
        /// <returns>TaskAwaitable</returns>
        /// <param name="passType">定期券種別</param>
        /// <exception cref="BRIVAREN.Services.Exceptions.ResponseCodeApplicationException">WebAPI通信成功時のレスポンスコードがエラーの場合</exception>
        /// <exception cref="System.Net.Http.HttpRequestException">HTTPステータスコードがエラーの場合</exception>
        /// <exception cref="System.Net.WebException">WebAPI通信に失敗した場合</exception>
        public async Task<WebAPIResponse<BRIVAREN.WebAPI.GetPassInfo.ResponsePayload>> GetPassInfoForContinue(
            BRIVAREN.WebAPI.GetPassInfo.eTicketDistinguish passType
        )
        {
            // Same request shape as GetPassInfoForRefund, but with the Continue processing type.
            // The result code is not checked before the response is returned.
            var appState = AppState.GetInstance();
            var webAPIRequest = new WebAPIRequest<BRIVAREN.WebAPI.GetPassInfo.RequestPayload>();
            webAPIRequest.Header.IDm = appState.CurrentBRIVARENCardIdm;
            webAPIRequest.Payload.ProcessingType = BRIVAREN.WebAPI.GetPassInfo.eProcessingType.Continue;
            webAPIRequest.Payload.TicketDistinguish = passType;
            var webAPIResponse = await WebAPIRepository_.GetPassInfo(webAPIRequest);
            return webAPIResponse;
        }

        /// <summary>
        /// 定期券履歴から購入に必要な定期券情報詳細要求合成APIを呼び出します。
        /// </summary>
        /// <remarks>
        /// Web APIの<code>GetPassFareInfo</code>を履歴を利用して呼び出します。
        /// </remarks>
        /// <returns>レスポンスのペイロード</returns>
        /// <param name="ticketPurchaseHistoryContext">定期券購入・履歴タスクの個々志を引き渡すコンテキスト</param>
        /// <exception cref="System.Net.Http.HttpRequestException">HTTPステータスコードがエラーの場合</exception>
        /// <exception cref="System.Net.WebException">WebAPI通信に失敗した場合</exception>
        public async Task<WebAPIResponse<BRIVAREN.WebAPI.GetPassFareInfo.ResponsePayload>> GetPassFareInfoForHistory(TicketPurchaseHistoryContext ticketPurchaseHistoryContext, BRIVAREN.WebAPI.GetPassFareInfo.eProcessingType processingType)
        {
            // The pass type follows CommuterPassMode. Both key infos come from the earlier
            // GetPassInfo response and fall back to empty strings when that response or its
            // railway or bus block is null.
            var appState = AppState.GetInstance();
            var passType = appState.CommuterPassMode == AppState.CommuterPassModeState.RailWay ? BRIVAREN.WebAPI.GetPassFareInfo.eTicketDistinguish.Railway : BRIVAREN.WebAPI.GetPassFareInfo.eTicketDistinguish.Bus;
            var railwayKeyInfo = ticketPurchaseHistoryContext.GetPassInfoResponse?.railwayPassBuyInfo?.KeyInfo ?? "";
            var busKeyInfo = ticketPurchaseHistoryContext.GetPassInfoResponse?.busPassBuyInfo?.KeyInfo ?? "";
            // The term code string is parsed and cast to the enum, so code "3" becomes eTermType
            // value 3. A non-numeric code throws FormatException, and a null code throws
            // ArgumentNullException, before any request is sent.
            var term = (BRIVAREN.WebAPI.GetPassFareInfo.eTermType)Int32.Parse(ticketPurchaseHistoryContext.SelectedTerm.Code);
            var startDate = ticketPurchaseHistoryContext.SelectedTerm.From;
            var endDate = ticketPurchaseHistoryContext.EndDate;
            // A non-null StartDate in the context overrides the term's From date. Otherwise From
            // is used as is, even when it is null.
            if (ticketPurchaseHistoryContext.StartDate != null)
            {
                startDate = ticketPurchaseHistoryContext.StartDate;
            }
            // Both key infos are forwarded whatever the pass type. The end date from the context
            // reaches only the bus block.
            var response = await RequestGetPassFareInfo(processingType, passType, railwayKeyInfo, busKeyInfo, term, startDate, endDate);
            return response;
        }

        /// <summary>
        /// 定期券申込受付ステータス: 済 から購入に必要な定期券情報詳細要求合成APIを呼び出します。
        /// </summary>
        /// <remarks>
        /// Web APIの<code>GetPassFareInfo</code>呼び出します。
        /// </remarks>
        /// <returns>レスポンスのペイロード</returns>
        /// <param name="ticketPurchaseReservedContext">定期券購入・済タスクの個々志を引き渡すコンテキスト</param>
        /// <exception cref="System.Net.Http.HttpRequestException">HTTPステータスコードがエラーの場合</exception>
        /// <exception cref="System.Net.WebException">WebAPI通信に失敗した場合</exception>
        public async Task<WebAPIResponse<BRIVAREN.WebAPI.GetPassFareInfo.ResponsePayload>> GetPassFareInfoForReserved(TicketPurchaseReservedContext ticketPurchaseReservedContext, BRIVAREN.WebAPI.GetPassFareInfo.eProcessingType processingType)
        {
            // Reserved variant: the same key info and term handling as the history variant, but a
            // non-null SelectedDate overrides the term start.
            var passType = AppState.GetInstance().CommuterPassMode == AppState.CommuterPassModeState.RailWay ? BRIVAREN.WebAPI.GetPassFareInfo.eTicketDistinguish.Railway : BRIVAREN.WebAPI.GetPassFareInfo.eTicketDistinguish.Bus;
            var railwayKeyInfo = ticketPurchaseReservedContext.GetPassInfoResponse?.railwayPassBuyInfo?.KeyInfo ?? "";
            var busKeyInfo = ticketPurchaseReservedContext.GetPassInfoResponse?.busPassBuyInfo?.KeyInfo ?? "";
            var term = (BRIVAREN.WebAPI.GetPassFareInfo.eTermType)Int32.Parse(ticketPurchaseReservedContext.SelectedTerm.Code);

            var startDate = ticketPurchaseReservedContext.SelectedTerm.From;
            if (ticketPurchaseReservedContext.SelectedDate != null)
            {
                startDate = ticketPurchaseReservedContext.SelectedDate;
            }
            // The end date is always null here, so the bus block's EndDate is sent as null.
            var response = await RequestGetPassFareInfo(processingType, passType, railwayKeyInfo, busKeyInfo, term, startDate, null);
            return response;
        }

        /// <summary>
        /// Builds one GetPassFareInfo request holding both a railway and a bus TPassBuyInfo with
        /// the same term and start date. Only the bus block receives an end date.
        /// </summary>
        private async Task<WebAPIResponse<BRIVAREN.WebAPI.GetPassFareInfo.ResponsePayload>> RequestGetPassFareInfo(
            BRIVAREN.WebAPI.GetPassFareInfo.eProcessingType processingType,
            BRIVAREN.WebAPI.GetPassFareInfo.eTicketDistinguish ticketDistinguish,
            string railwayKeyInfo,
            string busKeyInfo,
            BRIVAREN.WebAPI.GetPassFareInfo.eTermType term,
            DateTime? startDate,
            DateTime? endDate
        )
        {

            var appState = AppState.GetInstance();

            var request = new WebAPIRequest<BRIVAREN.WebAPI.GetPassFareInfo.RequestPayload>();
            request.Header.IDm = appState.CurrentBRIVARENCardIdm;
            request.Payload.ProcessingType = processingType;
            request.Payload.TicketDistinguish = ticketDistinguish;

            // 鉄道向け
            var railwayPassBuyInfo = new BRIVAREN.WebAPI.GetPassFareInfo.TPassBuyInfo();
            railwayPassBuyInfo.KeyInfo = railwayKeyInfo;
            railwayPassBuyInfo.Term = term;
            // A null start date becomes an empty string rather than null. A present date is
            // formatted through DateTimeUtil.ToDateStringYYYY_MM_DD.
            if (startDate != null)
            {
                railwayPassBuyInfo.StartDate = DateTimeUtil.ToDateStringYYYY_MM_DD((DateTime)startDate);
            }
            else
            {
                railwayPassBuyInfo.StartDate = "";
            }
            // The railway block never gets an EndDate assignment here, whatever endDate holds.
            request.Payload.RailwayPassBuyInfo = railwayPassBuyInfo;

            // バス向け
            var busPassBuyInfo = new BRIVAREN.WebAPI.GetPassFareInfo.TPassBuyInfo();
            busPassBuyInfo.KeyInfo = busKeyInfo;
            busPassBuyInfo.Term = term;
            // Same start date rule as the railway block, so both blocks always carry identical
            // StartDate strings.
            if (startDate != null)
            {
                busPassBuyInfo.StartDate = DateTimeUtil.ToDateStringYYYY_MM_DD((DateTime)startDate);
            }
            else
            {
                busPassBuyInfo.StartDate = "";
            }
            // Unlike StartDate, a missing end date stays null instead of becoming an empty string.
            if (endDate == null)
            {
                busPassBuyInfo.EndDate = null;
            }
            else
            {
                busPassBuyInfo.EndDate = DateTimeUtil.ToDateStringYYYY_MM_DD((DateTime)endDate);
            }

            request.Payload.BusPassBuyInfo = busPassBuyInfo;

            // Returned without a result-code check. Callers decide what to do with an error code
            // in the payload.
            var response = await this.WebAPIRepository_.GetPassFareInfo(request);

            return response;
        }

        /// <summary>
        /// 定期券履歴取得を行います。
        /// </summary>
        /// <remarks>
        /// 定期券履歴一覧の表示に必要な定期券情報を取得する目的でWeb API呼び出しを行います。
        /// </remarks>
        /// <returns>レスポンスのペイロード</returns>
        /// <param name="passType">定期券種別</param>
        /// <exception cref="System.Net.Http.HttpRequestException">HTTPステータスコードがエラーの場合</exception>
        /// <exception cref="System.Net.WebException">WebAPI通信に失敗した場合</exception>
        public async Task<WebAPIResponse<BRIVAREN.WebAPI.GetPassInfo.ResponsePayload>> GetPassInfoForHistory(
            BRIVAREN.WebAPI.GetPassInfo.eTicketDistinguish passType
        )
        {
            // History processing type for the pass history list. Otherwise identical to the refund
            // and continue lookups.
            var appState = AppState.GetInstance();
            var webAPIRequest = new WebAPIRequest<BRIVAREN.WebAPI.GetPassInfo.RequestPayload>();
            webAPIRequest.Header.IDm = appState.CurrentBRIVARENCardIdm;
            webAPIRequest.Payload.ProcessingType = BRIVAREN.WebAPI.GetPassInfo.eProcessingType.History;
            webAPIRequest.Payload.TicketDistinguish = passType;
            var webAPIResponse = await WebAPIRepository_.GetPassInfo(webAPIRequest);
            return webAPIResponse;
        }

        /// <summary>
        ///     定期券変更を行います。
        /// </summary>
        /// <param name="ticketSectionChangeContext">定期券変更情報</param>
        /// <param name="creditCardInfo">クレジットカード情報</param>
        /// <param name="processingType">処理種別</param>
        /// <returns></returns>
        /// <exception cref="BRIVAREN.Services.Exceptions.ResponseCodeApplicationException">WebAPI通信成功時のレスポンスコードがエラーの場合</exception>
        /// <exception cref="System.Net.Http.HttpRequestException">HTTPステータスコードがエラーの場合</exception>
        /// <exception cref="System.Net.WebException">WebAPI通信に失敗した場合</exception>
        public async Task TicketSectionChangeAsync(TicketSectionChangeContext ticketSectionChangeContext, CreditCardInfo creditCardInfo, eProcessingType processingType)
        {
            // Section change with a credit card: the same steps as TicketPurchaseAsync, but the
            // request is built by the section-change helpers. Those helpers also carry the refund
            // destination from the context.
            var appState = AppState.GetInstance();
            var idm = appState.CurrentBRIVARENCardIdm;
            var cid = appState.CurrentBRIVARENCardCid;
            var terminalId = appState.UserNumber;

            BRIVARENStandardLoggerUtil.Debug(TAG, "CAFIS Brain: 端末情報取得");

            // 端末情報の更新と書き込み
            BRIVARENStandardLoggerUtil.Debug(TAG, "Web API: updateSettlementTerminal");
            // The settlement terminal is registered before the section-change purchase, as in the
            // credit card and token purchase paths.
            await WebAPIRepository_.UpdateSettlementTerminal(idm, (int)terminalId, 3000L);


            // 清算機タスク
            var webApiResponse = await RequestPassPurchaseForSectionChangeWithCreditCard(idm, ticketSectionChangeContext, creditCardInfo, processingType);
            var linkageData = webApiResponse.Payload.LinkageData;

            // ソフトプロテクト OFF
            Exception exception = null;
            // Guarded card write: Inactivate runs before any error is rethrown, and the
            // confirmation below is skipped on failure.
            try
            {
                await BRIVARENPassProvider_.CardAccess(cid, linkageData);
            }
            catch (Exception e)
            {
                exception = e;
            }
            finally
            {
                await BRIVARENPassProvider_.Inactivate();
            }
            if (exception != null)
            {
                throw exception;
            }


            // アップロード結果確認
            var webAPIRequest = new WebAPIRequest<BRIVAREN.WebAPI.CheckDownloadResult.RequestPayload>();
            webAPIRequest.Header.IDm = idm;
            webAPIRequest.Payload.ValueType = webApiResponse.Payload.ValueType;
            webAPIRequest.Payload.OperationBusinessId = webApiResponse.Payload.OperationBusinessId;
            webAPIRequest.Payload.ProcessInfoId = webApiResponse.Payload.ProcessInfoId;
            // Confirms with CheckDownloadResult using the identifiers from the section-change
            // PassPurchase response.
            await WebAPIRepository_.CheckDownloadResult(webAPIRequest);

            return;
        }

        /// <summary>
        /// GooglePay section change: like the GooglePay purchase, it skips the settlement terminal
        /// update and goes straight to the request.
        /// </summary>
        public async Task TicketSectionChangeWithGooglePayAsync(TicketSectionChangeContext ticketSectionChangeContext, String googlePayToken, eProcessingType processingType)
        {
            var appState = AppState.GetInstance();
            var idm = appState.CurrentBRIVARENCardIdm;
            var cid = appState.CurrentBRIVARENCardCid;
            var terminalId = appState.UserNumber;


            // 清算機タスク
            var webApiResponse = await RequestPassPurchaseForSectionChangeWithGooglePay(idm, googlePayToken, ticketSectionChangeContext, processingType);
            var linkageData = webApiResponse.Payload.LinkageData;


            // ソフトプロテクト OFF
            Exception exception = null;
            // Same capture-then-inactivate order as every other card write in this class.
            try
            {
                await this.BRIVARENPassProvider_.CardAccess(cid, linkageData);
            }
            catch (Exception e)
            {
                exception = e;
            }
            finally
            {
                await this.BRIVARENPassProvider_.Inactivate();
            }
            if (exception != null)
            {
                throw exception;
            }


            // アップロード結果確認
            var webAPIRequest = new WebAPIRequest<BRIVAREN.WebAPI.CheckDownloadResult.RequestPayload>();
            webAPIRequest.Header.IDm = idm;
            webAPIRequest.Payload.ValueType = webApiResponse.Payload.ValueType;
            webAPIRequest.Payload.OperationBusinessId = webApiResponse.Payload.OperationBusinessId;
            webAPIRequest.Payload.ProcessInfoId = webApiResponse.Payload.ProcessInfoId;
            // Reached only when the card write succeeded.
            await this.WebAPIRepository_.CheckDownloadResult(webAPIRequest);

            return;
        }

        /// <summary>
        /// Token payment section change: the terminal update, then the request built with the 3DS
        /// auth id and card token, then the card write and confirmation.
        /// </summary>
        public async Task TicketSectionChangeWithTokenPaymentAsync(TicketSectionChangeContext ticketSectionChangeContext, String threeDSAuthId, String creditCardToken, eProcessingType processingType)
        {
            var appState = AppState.GetInstance();
            var idm = appState.CurrentBRIVARENCardIdm;
            var cid = appState.CurrentBRIVARENCardCid;
            var terminalId = appState.UserNumber;

            BRIVARENStandardLoggerUtil.Debug(TAG, "CAFIS Brain: 端末情報取得");

            // 端末情報の更新と書き込み
            BRIVARENStandardLoggerUtil.Debug(TAG, "Web API: updateSettlementTerminal");
            // Terminal registration before the payment request. A failure here leaves the card
            // untouched.
            await WebAPIRepository_.UpdateSettlementTerminal(idm, (int)terminalId, 3000L);


            // 清算機タスク
            var webApiResponse = await RequestPassPurchaseForSectionChangeWithTokenPayment(idm, threeDSAuthId, creditCardToken, ticketSectionChangeContext, processingType);
            var linkageData = webApiResponse.Payload.LinkageData;

            // ソフトプロテクト OFF
            Exception exception = null;
            // The card error is held until the provider is inactivated.
            try
            {
                await BRIVARENPassProvider_.CardAccess(cid, linkageData);
            }
            catch (Exception e)
            {
                exception = e;
            }
            finally
            {
                await BRIVARENPassProvider_.Inactivate();
            }
            if (exception != null)
            {
                throw exception;
            }


            // アップロード結果確認
            var webAPIRequest = new WebAPIRequest<BRIVAREN.WebAPI.CheckDownloadResult.RequestPayload>();
            webAPIRequest.Header.IDm = idm;
            webAPIRequest.Payload.ValueType = webApiResponse.Payload.ValueType;
            webAPIRequest.Payload.OperationBusinessId = webApiResponse.Payload.OperationBusinessId;
            webAPIRequest.Payload.ProcessInfoId = webApiResponse.Payload.ProcessInfoId;
            // Download confirmation with the echoed identifiers.
            await WebAPIRepository_.CheckDownloadResult(webAPIRequest);

            return;
        }

        private async Task<WebAPIResponse<BRIVAREN.WebAPI.PassPurchase.ResponsePayload>> RequestPassPurchaseForSectionChangeWithCreditCard(String idm, TicketSectionChangeContext ticketSectionChangeContext, CreditCardInfo creditCardInfo, eProcessingType processingType)
        {
            // Same credit card settlement block as TicketPurchaseAsync: a null ThreeDSAuthId
            // becomes an empty string, and the token fields are blank.
            var settlementInfo = new WebAPI.PassPurchase.SettlementInfo
            {
                SettlementMode = WebAPI.PassPurchase.eSettlementMode.CreditCard,
                AccountMethod = creditCardInfo.AccountMethod,
                OnetimeAccountToken = creditCardInfo.OnetimeAccountToken,
                SettlementToken = new byte[0],
                ThreeDSAuthId = creditCardInfo.ThreeDSAuthId ?? "",
                CreditCardToken = "",
            };
            var response = await RequestPassPurchaseForSectionChange(idm, settlementInfo, ticketSectionChangeContext, processingType);
            return response;
        }

        private async Task<WebAPIResponse<BRIVAREN.WebAPI.PassPurchase.ResponsePayload>> RequestPassPurchaseForSectionChangeWithGooglePay(String idm, String googlePayToken, TicketSectionChangeContext ticketSectionChangeContext, eProcessingType processingType)
        {
            // The GooglePay token is sent as UTF-8 bytes, and the card fields are blank.
            var settlementInfo = new WebAPI.PassPurchase.SettlementInfo
            {
                SettlementMode = WebAPI.PassPurchase.eSettlementMode.GooglePay,
                AccountMethod = "",
                OnetimeAccountToken = "",
                SettlementToken = System.Text.Encoding.UTF8.GetBytes(googlePayToken),
                ThreeDSAuthId = "",
                CreditCardToken = "",
            };
            var response = await RequestPassPurchaseForSectionChange(idm, settlementInfo, ticketSectionChangeContext, processingType);
            return response;
        }

        private async Task<WebAPIResponse<BRIVAREN.WebAPI.PassPurchase.ResponsePayload>> RequestPassPurchaseForSectionChangeWithTokenPayment(String idm, String threeDSAuthId, String creditCardToken, TicketSectionChangeContext ticketSectionChangeContext, eProcessingType processingType)
        {
            // The 3DS auth id and card token are forwarded unchanged, null included, and
            // SettlementToken is empty.
            var settlementInfo = new WebAPI.PassPurchase.SettlementInfo
            {
                SettlementMode = WebAPI.PassPurchase.eSettlementMode.TokenPayment,
                AccountMethod = "",
                OnetimeAccountToken = "",
                SettlementToken = new byte[0],
                ThreeDSAuthId = threeDSAuthId,
                CreditCardToken = creditCardToken,
            };
            var response = await RequestPassPurchaseForSectionChange(idm, settlementInfo, ticketSectionChangeContext, processingType);
            return response;
        }

        /// <summary>
        /// Shared builder for all three section-change payment variants. Only settlementInfo
        /// differs between them, and everything else comes from AppState and the context.
        /// </summary>
        private async Task<WebAPIResponse<BRIVAREN.WebAPI.PassPurchase.ResponsePayload>> RequestPassPurchaseForSectionChange(
            string idm,
            WebAPI.PassPurchase.SettlementInfo settlementInfo,
            TicketSectionChangeContext ticketSectionChangeContext,
            eProcessingType processingType
        )
        {
            var appState = AppState.GetInstance();
            var webAPIRequest = new WebAPIRequest<BRIVAREN.WebAPI.PassPurchase.RequestPayload>();
            webAPIRequest.Header.IDm = idm;

            // 対象の定期券種別の設定
            if (appState.CommuterPassMode == AppState.CommuterPassModeState.RailWay)
            {
                webAPIRequest.Payload.PassType = WebAPI.PassPurchase.ePassType.Railway;
            }
            else
            {
                webAPIRequest.Payload.PassType = WebAPI.PassPurchase.ePassType.Bus;
            }

            // 処理区分の設定
            webAPIRequest.Payload.ProcessType = processingType;

            // Unlike the plain purchase, which sends a null RefundType, a section change maps the
            // context's refund kind. Card-based kinds become CreditCard, Bank stays Bank, and
            // other values leave the field unset.
            switch (ticketSectionChangeContext.RefundType)
            {
                case TicketRefundContext.eRefundType.CreditCard:
                case TicketRefundContext.eRefundType.GooglePay:
                case TicketRefundContext.eRefundType.CreditCardToken:
                    webAPIRequest.Payload.RefundType = WebAPI.PassPurchase.eRefundType.CreditCard;
                    break;
                case TicketRefundContext.eRefundType.Bank:
                    webAPIRequest.Payload.RefundType = WebAPI.PassPurchase.eRefundType.Bank;
                    break;
            }

            webAPIRequest.Payload.SettlementInformation = settlementInfo;
            // Blank bank block by default. It is filled below only for a Bank refund.
            webAPIRequest.Payload.BankAccountInformation = new BankAccountInfo
            {
                BankCode = "",
                BranchCode = "",
                AccountType = null,
                AccountNumber = "",
                AccountName = "",
            };

            // 銀行払戻の場合
            if (ticketSectionChangeContext.RefundType == TicketRefundContext.eRefundType.Bank)
            {
                // RefundBankAccountInfo must be non-null for a Bank refund. The account type is
                // cast numerically into PassPurchase.eAccountType, so the two types must keep
                // matching values.
                var pass_bankAccountInfo = webAPIRequest.Payload.BankAccountInformation;
                pass_bankAccountInfo.BankCode = ticketSectionChangeContext.RefundBankAccountInfo.BankCode;
                pass_bankAccountInfo.BranchCode = ticketSectionChangeContext.RefundBankAccountInfo.BankBranchCode;
                pass_bankAccountInfo.AccountType = (eAccountType)ticketSectionChangeContext.RefundBankAccountInfo.BankAccountType;
                pass_bankAccountInfo.AccountNumber = ticketSectionChangeContext.RefundBankAccountInfo.BankAccountNumber;
                pass_bankAccountInfo.AccountName = ticketSectionChangeContext.RefundBankAccountInfo.BankAccountName;
            }

            // Sends the request and returns the raw response. The caller takes the linkage data
            // and identifiers from it.
            var webApiResponse = await WebAPIRepository_.PassPurchase(webAPIRequest);
            return webApiResponse;
        }


        /// <summary>
        /// Cancels the reservation with a single web call for the current card IDm. There is no
        /// card access, so no Inactivate is needed. Any mode other than RailWay is sent as Bus.
        /// </summary>
        public async Task DeletePassReservationAsync()
        {
            var appState = AppState.GetInstance();
            var idm = appState.CurrentBRIVARENCardIdm;

            // 済され定解除タスク
            var webAPIRequest5 = new WebAPIRequest<WebAPI.DeletePassReservation.RequestPayload>();
            webAPIRequest5.Header.IDm = idm;

            if (appState.CommuterPassMode == AppState.CommuterPassModeState.RailWay)
            {
                webAPIRequest5.Payload.PassType = WebAPI.DeletePassReservation.ePassType.Railway;
            }
            else
            {
                webAPIRequest5.Payload.PassType = WebAPI.DeletePassReservation.ePassType.Bus;
            }
            // The response is not examined, so only a thrown exception tells the caller that
            // cancellation failed.
            await WebAPIRepository_.DeletePassReservation(webAPIRequest5);
            return;
        }



        /// <summary>
        /// Reissue goes through PassPurchase with no payment: SettlementMode is null, all tokens
        /// are empty, and there is no refund and no settlement terminal update. The card write and
        /// download confirmation then follow as in a purchase.
        /// </summary>
        public async Task TicketReissueAsync(eProcessingType processingType)
        {
            var appState = AppState.GetInstance();
            var idm = appState.CurrentBRIVARENCardIdm;
            var cid = appState.CurrentBRIVARENCardCid;
            var terminalId = appState.UserNumber;

            // 清算機タスク
            var webAPIRequest = new WebAPIRequest<RequestPayload>();
            webAPIRequest.Header.IDm = idm;
            if (appState.CommuterPassMode == AppState.CommuterPassModeState.RailWay)
            {
                webAPIRequest.Payload.PassType = WebAPI.PassPurchase.ePassType.Railway;
            }
            else
            {
                webAPIRequest.Payload.PassType = WebAPI.PassPurchase.ePassType.Bus;
            }
            webAPIRequest.Payload.ProcessType = processingType;
            // With nothing to charge, the whole settlement block is empty and SettlementMode is
            // null, so the server treats the request by processingType alone.
            webAPIRequest.Payload.SettlementInformation = new WebAPI.PassPurchase.SettlementInfo
            {
                SettlementMode = null,
                AccountMethod = "",
                OnetimeAccountToken = "",
                SettlementToken = new byte[0],
                ThreeDSAuthId = "",
                CreditCardToken = "",
            };
            webAPIRequest.Payload.RefundType = null;
            webAPIRequest.Payload.BankAccountInformation = new BankAccountInfo
            {
                BankCode = "",
                BranchCode = "",
                AccountType = null,
                AccountNumber = "",
                AccountName = "",
            };
            // The response still supplies LinkageData and the three confirmation identifiers,
            // exactly as for a paid purchase.
            var webApiResponse = await WebAPIRepository_.PassPurchase(webAPIRequest);
            var linkageData = webApiResponse.Payload.LinkageData;

            // ソフトプロテクト OFF
            Exception exception = null;
            // Guarded card write: Inactivate always runs, and any error is rethrown afterwards.
            try
            {
                await this.BRIVARENPassProvider_.CardAccess(cid, linkageData);
            }
            catch (Exception e)
            {
                exception = e;
            }
            finally
            {
                await this.BRIVARENPassProvider_.Inactivate();
            }
            if (exception != null)
            {
                throw exception;
            }


            // アップロード結果確認
            var webAPIRequest4 = new WebAPIRequest<WebAPI.CheckDownloadResult.RequestPayload>();
            webAPIRequest4.Header.IDm = idm;
            webAPIRequest4.Payload.ValueType = webApiResponse.Payload.ValueType;
            webAPIRequest4.Payload.OperationBusinessId = webApiResponse.Payload.OperationBusinessId;
            webAPIRequest4.Payload.ProcessInfoId = webApiResponse.Payload.ProcessInfoId;
            // Confirms the reissued data with the echoed identifiers.
            await WebAPIRepository_.CheckDownloadResult(webAPIRequest4);
        }


        /// <summary>
        /// 学生専用定期券予約申込を行います。
        /// </summary>
        /// <remarks>
        /// 学生専用定期券予約申込を申し込みます。
        /// </remarks>
        /// <returns>TaskAwaitable</returns>
        /// <param name="ticketReservationStudentPassContext">定期券購入・学生専用定期券向けの入力情報を格納したコンテキスト</param>
        /// <exception cref="System.Net.Http.HttpRequestException">HTTPステータスコードがエラーの場合</exception>
        /// <exception cref="System.Net.WebException">WebAPI通信に失敗した場合</exception>
        public async Task ReservationSchoolPassAsync(NorsaRa.Models.TicketReservationStudentPassContext ticketReservationStudentPassContext)
        {
            // Builds a school-pass reservation request from the student context and sends it under
            // the current card IDm. No card access and no payment are involved.
            var pass_requestPayload = new BRIVAREN.WebAPI.SchoolPassReserve.RequestPayload();

            // Only RailWay and Bus set PassType. Any other mode leaves the payload default.
            switch (AppState.GetInstance().CommuterPassMode)
            {
                case AppState.CommuterPassModeState.RailWay:
                    pass_requestPayload.PassType = WebAPI.SchoolPassReserve.ePassType.Railway;
                    break;
                case AppState.CommuterPassModeState.Bus:
                    pass_requestPayload.PassType = WebAPI.SchoolPassReserve.ePassType.Bus;
                    break;
            }

            // Maps New, Continue and History one to one. Any other value leaves ProcessType as the
            // payload had it.
            switch (ticketReservationStudentPassContext.ProcessType)
            {
                case NorsaRa.Models.TicketReservationStudentPassContext.eProcessType.New:
                    pass_requestPayload.ProcessType = WebAPI.SchoolPassReserve.eProcessingType.New;
                    break;
                case NorsaRa.Models.TicketReservationStudentPassContext.eProcessType.Continue:
                    pass_requestPayload.ProcessType = WebAPI.SchoolPassReserve.eProcessingType.Continue;
                    break;
                case NorsaRa.Models.TicketReservationStudentPassContext.eProcessType.History:
                    pass_requestPayload.ProcessType = WebAPI.SchoolPassReserve.eProcessingType.History;
                    break;
            }

            // 継続を選択しているかつ、再交付もしくは途中下車をしていない場合、新規処理として扱う
            if (ticketReservationStudentPassContext.InductionType == NorsaRa.Models.TicketReservationStudentPassContext.eInductionType.ReStart)
            {
                pass_requestPayload.ProcessType = WebAPI.SchoolPassReserve.eProcessingType.New;
            }

            // Student details and the four card and certificate images are copied as given, with
            // no validation here.
            pass_requestPayload.StudentInformation = new WebAPI.SchoolPassReserve.StudentInformation()
            {
                GraduationYM = ticketReservationStudentPassContext.GraduationYM,
                SchoolName = ticketReservationStudentPassContext.SchoolName,
                SchoolAddress = ticketReservationStudentPassContext.SchoolAddress,
                StudentAddress = ticketReservationStudentPassContext.StudentAddress,
                SpecialNote = ticketReservationStudentPassContext.SpecialNote,
                StudentCardFront = ticketReservationStudentPassContext.StudentCardFrontPicture,
                StudentCardBack = ticketReservationStudentPassContext.StudentCardBackPicture,
                SchoolCertificateFront = ticketReservationStudentPassContext.CertificateFrontPicture,
                SchoolCertificateBack = ticketReservationStudentPassContext.CertificateBackPicture
            };

            // The built payload replaces the request's own. The result is not checked, so only
            // exceptions signal a failure.
            var webAPIRequest = new WebAPIRequest<WebAPI.SchoolPassReserve.RequestPayload>();
            webAPIRequest.Payload = pass_requestPayload;
            var idm = AppState.GetInstance().CurrentBRIVARENCardIdm;
            webAPIRequest.Header.IDm = idm;
            await WebAPIRepository_.SchoolPassReserve(webAPIRequest);

            return;
        }


        /// <summary>
        /// 定期券情報取得を行い、InActivateする
        /// </summary>
        /// <remarks>
        /// お気に入り通勤駅情報．デフォルト有無し　かつ　定期券情報取得.登録済定期券情報一覧あり
        /// の場合に呼び出す。
        /// </remarks>
        /// <returns>レスポンスのペイロード</returns>
        /// <exception cref="System.Net.Http.HttpRequestException">HTTPステータスコードがエラーの場合</exception>
        /// <exception cref="System.Net.WebException">WebAPI通信に失敗した場合</exception>
        public async Task<BRIVAREN.WebAPI.getTicketInfo.ResponsePayload> GetTicketInfoPassTaskAsync(string idm)
        {
            //  InActivateしてからの取得ができない場合のため、GetCardInfo取得してから処理を行う
            List<BRIVAREN.Models.BRIVAREN.IPASMOPass> passes = null;
            // The pass list is read from the card before any web call, and the provider is
            // inactivated in finally. A read error still releases the card, then propagates,
            // because there is no catch.
            try
            {
                passes = await this.BRIVARENPassProvider_.GetBRIVARENPassListAsync();
            }
            finally
            {
                await this.BRIVARENPassProvider_.Inactivate();
            }
            // If the provider returns a null list, this Select throws ArgumentNullException before
            // any request is built.
            var cids = passes.Select(pass => { return pass.Cid; }).ToList();


            //定期券情報取得取扱データ
            List<BRIVAREN.WebAPI.getTicketInfo.RequestCardList> cardList = new List<RequestCardList>();
            // Adds one card entry per pass read, with that pass's IDm and Cid and an empty
            // history. No passes means an empty CardList is sent.
            foreach (var pass in passes)
            {
                var data = new BRIVAREN.WebAPI.getTicketInfo.RequestCardList();
                data.Idm = pass.IDm;
                data.Cid = pass.Cid;
                data.HistoryData = "";
                cardList.Add(data);
            }
            // Type and Param are sent empty. Target asks for both the railway and the bus commuter
            // pass task in one call.
            var Param = new BRIVAREN.WebAPI.getTicketInfo.RequestPayload()
            {
                //プロセス情報IDをWeb APIから取得する再の値として指定してください
                Type = "",
                //プロセス情報IDをWeb
                //APIから取得する際の値として指定してください
                Param = "",
                //情報取得対象キー
                Target = new List<String> { "railwayCommuterPassTask", "busCommuterPassTask" },
                //通勤定期券対象ICカードリスト
                CardList = cardList

            };

            var webAPIRequest = new WebAPIRequest<BRIVAREN.WebAPI.getTicketInfo.RequestPayload>()
            {
                Payload = Param
            };
            // The header IDm comes from the argument rather than AppState, and null is sent as an
            // empty string.
            webAPIRequest.Header.IDm = idm ?? "";
            var webAPIResponse =
                await this.WebAPIRepository_.getTicketInfo(webAPIRequest);
            
            // Unlike the other query methods here, this one checks the response's result code
            // through WebAPIUtil.CheckWebAPIResultCodeError before the payload is returned.
            BRIVAREN.Util.WebAPIUtil.CheckWebAPIResultCodeError(webAPIResponse);
            var payload = webAPIResponse.Payload;

            return payload;
        }

    }
}
