/*
 * Implements ICafisService without contacting any payment backend. Every operation builds its
 * result through CreateResult, which stamps the current time and a fixed transaction ID and copies
 * the mock's configurable Result, StatusCode, ErrorMessage, DevelopmentMessage and MoreInfo. When
 * Result is true, each operation then fills its type-specific fields with fixed sample values,
 * echoing some of its arguments; when it is false, those fields keep their defaults. Request
 * objects and delegates are not read except where noted. Each asynchronous method just runs the
 * matching synchronous method through Task.Factory.StartNew, so both paths give identical results.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using JP.Fenmevan.Sppay.Sdk.Constants;
using JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit;
using static AlnoTec.Exceptions.CafisException;

namespace AlnoTec.Services
{
    /// <summary>
    /// モック用のCafisサービスクラスです。
    /// </summary>
    public class CafisMockService : ICafisService
    {
        /// <summary>
        /// CAFIS結果の処理結果が失敗以外のときにメソッドから返す結果を取得または設定します。
        /// </summary>
        public bool Result { get; set; } = true; // デフォルトは成功

        /// <inheritdoc />
        public int? StatusCode { get; set; } = null;
        /// <inheritdoc />
        public string? ErrorMessage { get; set; } = null;
        /// <inheritdoc />
        public string? DevelopmentMessage { get; set; } = null;
        /// <inheritdoc />
        public string? MoreInfo { get; set; } = null;
        /// <inheritdoc />
        public Intent? WebPage { get; set; } = null;

        /// <summary>
        /// 新しい結果情報を生成します。
        /// </summary>
        /// <typeparam name="T">結果の型。</typeparam>
        /// <returns>生成した結果の情報。</returns>
        [SuppressMessage("CodeQuality", "IDE0079:不要な抑制を削除します", Justification = "Type argument is required.")]
        private T CreateResult<T>() where T : CafisResult, new()
        {
            // The new() constraint lets this build any result type through its parameterless
            // constructor. The mock's settings are read at call time, so changing Result or the
            // messages between calls affects only later results; results already returned keep the
            // values they were given. ProcessingDate is local DateTime.Now, and TransactionId is
            // the same constant for every result of every operation.
            var result = new T
            {
                ProcessingDate = DateTime.Now,
                TransactionId = "00000000-0000-0001-0002-01234567ABCD",
                StatusCode = StatusCode,
                ErrorMessage = ErrorMessage,
                DevelopmentMessage = DevelopmentMessage,
                MoreInfo = MoreInfo,
                Result = Result
            };
            return result;
        }

        /// <inheritdoc />
        public InitializeResult Initialize(Context? context, CSPSdkMode sdkMode, Dictionary<Java.Lang.Object, Java.Lang.Object>? sdkParam)
        {
            // Context, SDK mode and SDK parameters are ignored, so the result depends only on the
            // mock's current settings and any call reports success while Result is true.
            var result = CreateResult<InitializeResult>();
            return result;
        }

        /// <inheritdoc />
        public RegistCustomerAccessTokenResult RegistCustomerAccessToken(string accessToken)
        {
            // The access token is not stored or checked. DeleteCustomerAccessToken does not depend
            // on an earlier registration and succeeds whenever Result is true.
            var result = CreateResult<RegistCustomerAccessTokenResult>();
            return result;
        }

        /// <inheritdoc />
        public DeleteCustomerAccessTokenResult DeleteCustomerAccessToken()
        {
            var result = CreateResult<DeleteCustomerAccessTokenResult>();
            return result;
        }

        /// <inheritdoc />
        public QueryAccountInstantInputInformationResult QueryAccountInstantInputInformation(string? bankCode)
        {
            // This is the one operation that echoes its argument even on failure. BankCode is
            // assigned before the Result check, so a failed result still carries the requested
            // bank code, and a null argument stays null.
            var result = CreateResult<QueryAccountInstantInputInformationResult>();

            result.BankCode = bankCode;

            // On success all four flags are true, so a flow driven by this result asks for the
            // branch code, deposit type, account number and account name every time.
            if (result.Result)
            {
                result.MerchantId = "A000000001";
                result.MerchantUserId = "157439573940";
                result.BranchCodeFlag = true;
                result.DepositTypeFlag = true;
                result.AccountNumFlag = true;
                result.AccountNameFlag = true;
            }
            return result;
        }

        /// <inheritdoc />
        public RegistAccountCreditResult RegistAccountCredit(RegistAccountCreditRequest? request, AccountCreditDelegate accountCreditDelegate)
        {
            // Neither the request nor accountCreditDelegate is used here, so no callback runs. A
            // successful result always has the same account method, type, label and number,
            // whatever card data the request holds.
            var result = CreateResult<RegistAccountCreditResult>();

            if (result.Result)
            {
                result.MerchantId = "A000000001";
                result.MerchantUserId = "157439573939";
                result.AccountMethod = "01";
                result.AccountType = "01";
                result.AccountLabel = "〇〇用";
                result.AccountNum = "12345678";
            }
            return result;
        }

        /// <inheritdoc />
        public RegistAccountInstantResult RegistAccountInstant(RegistAccountInstantRequest? request, QueryAccountInstantInputInformationResult inputInformation, AccountInstantDelegate accountInstantDelegate)
        {
            // The request, the input-information result and accountInstantDelegate are not read.
            // On success the fields are fixed samples, except the bank processing date and time.
            var result = CreateResult<RegistAccountInstantResult>();

            if (result.Result)
            {
                result.MerchantId = "A000000001";
                result.MerchantUserId = "157439573939";
                // One DateTime.Now snapshot feeds both strings, so date and time come from the
                // same instant and cannot straddle midnight. The results are 8 digits from
                // "yyyyMMdd" and 6 digits from "HHmmss".
                var now = DateTime.Now;
                result.BankProcessingDate = now.ToString("yyyyMMdd");
                result.BankProcessingTime = now.ToString("HHmmss");
                result.BankProcessingNumber = "123456789";
                result.AccountMethod = "01";
                result.AccountType = "01";
                result.AccountLabel = "〇〇用";
                result.AccountNum = "12345678";
                result.BankCode = "1234";
                result.BranchCode = "123";
                result.DepositType = "1";

                // ギャラリー振込画面 表
                result.FinanceURL = "https://www.bank.example/ilink.cgi";
                // Method and PassingData are fixed samples set together with FinanceURL and
                // SessionInfo. PassingData is an HTML fragment of hidden input elements, kept as a
                // literal string.
                result.Method = "POST";
                result.PassingData = "<input type=\"hidden\" name=\"skno\" value=\"55555\"><input type=\"hidden\" name=\"bptn\" value=\"4\">";
                result.SessionInfo = "4ECa4772bb3a43BaA0a52c32A8d4f210";
                new Handler(Looper.MainLooper!).Post(() =>
                {
                });
            }
            return result;
        }

        /// <inheritdoc />
        public DeleteAccountResult DeleteAccount(string? accountMethod)
        {
            // Failure leaves MerchantId, MerchantUserId and AccountMethod null. On success only
            // the account method is echoed, and AccountType is never set here.
            var result = CreateResult<DeleteAccountResult>();

            if (result.Result)
            {
                result.MerchantId = "A000000001";
                result.MerchantUserId = "157439573939";
                result.AccountMethod = accountMethod;
            }
            return result;
        }

        /// <inheritdoc />
        public QueryAccountDetailResult QueryAccountDetail(string? accountMethod, string? accountType, bool expiryDateFlag, bool cardAttributeFlag)
        {
            // On success SearchResult is a single entry that echoes accountMethod and accountType.
            // The cardAttributeFlag argument has no effect on the output.
            var result = CreateResult<QueryAccountDetailResult>();

            if (result.Result)
            {
                result.MerchantId = "A000000001";
                result.MerchantUserId = "157439573939";
                // ExpiryDate is filled only when expiryDateFlag is true and is null otherwise. The
                // other entry fields are fixed samples.
                result.SearchResult = new QueryAccountMethodInfo
                {
                    AccountMethod = accountMethod,
                    AccountType = accountType,
                    AccountNum = "12345678",
                    ExpiryDate = expiryDateFlag ? "1223" : null,
                    BankCode = "1234",
                    BranchCode = "123",
                    DepositType = "1",
                    IsValid = true,
                    AccountLabel = "〇〇用"
                };
            }

            return result;
        }

        /// <inheritdoc />
        public QueryAccountListResult QueryAccountList(string? accountMethod, string? accountType, bool expiryDateFlag)
        {
            // On success the list always holds exactly two entries. Both echo the same
            // accountMethod and accountType, so they differ only in bank code, branch code, label
            // and, when expiryDateFlag is true, expiry date.
            var result = CreateResult<QueryAccountListResult>();

            if (result.Result)
            {
                result.MerchantId = "A000000001";
                result.MerchantUserId = "157439573939";
                result.SearchResult = new List<QueryAccountMethodInfo>
                {
                    new QueryAccountMethodInfo
                    {
                        AccountMethod = accountMethod,
                        AccountType = accountType,
                        AccountNum = "12345678",
                        ExpiryDate = expiryDateFlag ? "1223" : null,
                        BankCode = "1234",
                        BranchCode = "123",
                        DepositType = "1",
                        IsValid = true,
                        AccountLabel = "〇〇用"
                    },
                    new QueryAccountMethodInfo
                    {
                        AccountMethod = accountMethod,
                        AccountType = accountType,
                        AccountNum = "12345678",
                        ExpiryDate = expiryDateFlag ? "0623" : null,
                        BankCode = "0525",
                        BranchCode = "130",
                        DepositType = "1",
                        IsValid = true,
                        AccountLabel = "△□用"
                    }
                };
            }

            return result;
        }

        /// <inheritdoc />
        public InvalidateAccountResult InvalidateAccount(string? accountMethod, string? accountType)
        {
            // Only accountMethod is echoed. The accountType argument is not copied, so AccountType
            // stays null even on success.
            var result = CreateResult<InvalidateAccountResult>();

            if (result.Result)
            {
                result.MerchantId = "A000000001";
                result.MerchantUserId = "157439573939";
                result.AccountMethod = accountMethod;
            }
            return result;
        }

        /// <inheritdoc />
        public ModifyAccountCreditResult ModifyAccountCredit(ModifyAccountCreditRequest? request, AccountCreditDelegate accountCreditDelegate)
        {
            // The request and delegate are ignored, and a successful result carries the same
            // sample account as RegistAccountCredit.
            var result = CreateResult<ModifyAccountCreditResult>();

            if (result.Result)
            {
                result.MerchantId = "A000000001";
                result.MerchantUserId = "157439573939";
                result.AccountMethod = "01";
                result.AccountType = "01";
                result.AccountLabel = "〇〇用";
                result.AccountNum = "12345678";
            }
            return result;
        }

        /// <inheritdoc />
        public ModifyAccountInstantResult ModifyAccountInstant(ModifyAccountInstantRequest? request, QueryAccountInstantInputInformationResult inputInformation, AccountInstantDelegate accountInstantDelegate)
        {
            // The fields match RegistAccountInstant except that FinanceURL, Method, PassingData
            // and SessionInfo are never set, so they stay null on success. Bank processing date
            // and time again come from a single DateTime.Now snapshot.
            var result = CreateResult<ModifyAccountInstantResult>();

            if (result.Result)
            {
                result.MerchantId = "A000000001";
                result.MerchantUserId = "157439573939";
                var now = DateTime.Now;
                result.BankProcessingDate = now.ToString("yyyyMMdd");
                result.BankProcessingTime = now.ToString("HHmmss");
                result.BankProcessingNumber = "123456789";
                result.AccountMethod = "01";
                result.AccountType = "01";
                result.AccountLabel = "〇〇用";
                result.AccountNum = "12345678";
                result.BankCode = "1234";
                result.BranchCode = "123";
                result.DepositType = "1";
                new Handler(Looper.MainLooper!).Post(() =>
                {
                });
            }
            return result;
        }

        /// <inheritdoc />
        public RequestAccountOTATokenResult RequestAccountOTAToken(string? accountMethod)
        {
            // On success the account method is echoed and Token is a fixed string, so repeated
            // calls return the same token.
            var result = CreateResult<RequestAccountOTATokenResult>();

            if (result.Result)
            {
                result.MerchantId = "A000000001";
                result.MerchantUserId = "157439573939";
                result.AccountMethod = accountMethod;
                result.Token = "1234567891234567891234567890";
            }

            return result;
        }

        /// <inheritdoc />
        public QueryAccountInstantBalanceResult QueryAccountInstantBalance(string? accountMethod, string? terminalId, string? accountType)
        {
            // This is the only account operation that does not set MerchantId or MerchantUserId;
            // they stay null even on success. The three arguments are echoed, and Balance is the
            // string "1000" rather than a number.
            var result = CreateResult<QueryAccountInstantBalanceResult>();

            if (result.Result)
            {
                result.AccountMethod = accountMethod;
                result.AccountType = accountType;
                result.TerminalId = terminalId;
                result.Balance = "1000";
            }

            return result;
        }

        /// <inheritdoc />
        public ChargeResult Charge(ChargeRequest? request)
        {
            // The request is not read, so a null request is accepted. The returned Amount is
            // always 2000 whatever amount was requested, and the payment fields describe a fixed
            // sample charge.
            var result = CreateResult<ChargeResult>();

            if (result.Result)
            {
                result.MerchantId = "A000000001";
                result.MerchantUserId = "157439573939";
                result.TerminalId = "1234567890333";
                result.MerchantTransactionId = "1";
                result.AccountMethod = "01";
                result.AcqCode = "1A111112222";
                result.Amount = 2000;
                result.AccountType = "01";
                result.PaymentType = "10";
                result.StartPaymentMonthFrom = null;
                result.RevolvingCount = 1;
                result.InitialAmount = 2000;
                result.BonusMonth = null;
                result.AmountPerBonus = 0;
                result.BonusFreq = 0;
                result.ApprovalNum = "175";
                result.FacedSystemProcessingDate = "20180612";
            }

            return result;
        }

        /// <inheritdoc />
        public ChargeRefundResult ChargeRefund(ChargeRefundRequest? request)
        {
            // The request is not read. On success the result has a fixed refund Amount of 2000
            // alongside a fixed SalesAmount of 1000 and fixed sales identifiers, whatever the
            // request names.
            var result = CreateResult<ChargeRefundResult>();

            if (result.Result)
            {
                result.MerchantId = "A000000001";
                result.MerchantUserId = "157439573939";
                result.TerminalId = "1234567890333";
                result.MerchantTransactionId = "1";
                result.AccountMethod = "01";
                result.AcqCode = "1A111112222";
                result.Amount = 2000;
                result.AccountType = "01";
                result.ApprovalNum = "175";
                result.FacedSystemProcessingDate = "20180612";
                result.SalesTerminalId = "B3B2F5C6-BA14";
                result.SalesMerchantTransactionId = "B3B2F5C6-BA1420170101BELVARIO000001";
                result.PaymentTransactionId = "f5548635-ceb6-4c76-93ad-1060417b5e5e";
                result.SalesAmount = 1000;
            }

            return result;
        }

        /// <inheritdoc />
        public QueryChargeListResult QueryChargeList(QueryChargeListRequest? request)
        {
            var result = CreateResult<QueryChargeListResult>();

            if (result.Result)
            {
                result.MerchantId = "A000000001";
                result.MerchantUserId = "157439573939";
                // The request is dereferenced only on success. A null request is tolerated while
                // Result is false but throws NullReferenceException when Result is true. The
                // terminal ID and date range are echoed into the result.
                result.SearchTerminalId = request!.SearchTerminalId;
                result.SearchDateFrom = request.SearchDateFrom;
                result.SearchDateTo = request.SearchDateTo;
                // The two sample entries are fixed and are not filtered by the echoed terminal,
                // the date range or MaxNum. Each ProcessingDate is taken from DateTime.Now when
                // the list is built.
                result.SearchResult = new List<QueryChargeListInfo>
                {
                    new QueryChargeListInfo
                    {
                        MerchantUserId = "157439573939",
                        TerminalId = "AAE67298-DD64",
                        MerchantTransactionId = "AAE67298-DD6420170101BELVARIO000101",
                        AccountMethod = "01",
                        Amount = 1000,
                        ApprovalNum = "95126",
                        DealType = "01",
                        Status = "01",
                        ProcessingDate = DateTime.Now,
                        TransactionId = "a274caa2-58cc-47ea-b137-1f43814e48ee"
                    },
                    new QueryChargeListInfo
                    {
                        MerchantUserId = "157439573938",
                        TerminalId = "AAE67298-DD64",
                        MerchantTransactionId = "AAE67298-DD6420170101BELVARIO000102",
                        AccountMethod = "01",
                        Amount = 1500,
                        ApprovalNum = "98636",
                        DealType = "01",
                        Status = "01",
                        ProcessingDate = DateTime.Now,
                        TransactionId = "f02678b5-24ac-41ea-8b75-469a2e18c197"
                    }
                };
            }

            return result;
        }

        /// <inheritdoc />
        public QueryChargeDetailResult QueryChargeDetail(string? searchMerchantTransactionId, string? merchantId)
        {
            // The merchantId argument is ignored, and MerchantId is always the fixed sample. Only
            // searchMerchantTransactionId is echoed into the result.
            var result = CreateResult<QueryChargeDetailResult>();

            if (result.Result)
            {
                result.MerchantId = "A000000001";
                result.MerchantUserId = "157439573939";
                result.SearchMerchantTransactionId = searchMerchantTransactionId;
                // SearchResult is one fixed record whatever transaction was searched.
                // RefundedAmount is 0 and ProcessingDate is the current time.
                result.SearchResult = new QueryChargeDetailInfo
                {
                    MerchantUserId = "157439573938",
                    TerminalId = "AAE67298-DD64",
                    AccountMethod = "01",
                    AcqCode = "1A111112222",
                    Amount = 2000,
                    AccountType = "01",
                    PaymentType = "10",
                    StartPaymentMonthFrom = null,
                    RevolvingCount = 1,
                    InitialAmount = 2000,
                    BonusMonth = null,
                    AmountPerBonus = 0,
                    BonusFreq = 0,
                    ApprovalNum = "175",
                    FacedSystemProcessingDate = "20180612",
                    SalesTerminalId = "B3B2F5C6-BA14",
                    SalesMerchantTransactionId = "B3B2F5C6-BA1420170101BELVARIO000001",
                    PaymentTransactionId = "f5548635-ceb6-4c76-93ad-1060417b5e5e",
                    SalesAmount = 1000,
                    DealType = "01",
                    Status = "01",
                    RefundedAmount = 0,
                    ProcessingDate = DateTime.Now,
                    TransactionId = "a274caa2-58cc-47ea-b137-1f43814e48ee"
                };
            }

            return result;
        }

        #region 非同期メソッド

        /// <inheritdoc />
        public async Task<InitializeResult> InitializeAsync(Context? context, CSPSdkMode sdkMode, Dictionary<Java.Lang.Object, Java.Lang.Object>? sdkParam)
            => await Task.Factory.StartNew(() => Initialize(context, sdkMode, sdkParam));

        /// <inheritdoc />
        public async Task<RegistCustomerAccessTokenResult> RegistCustomerAccessTokenAsync(string accessToken)
            => await Task.Factory.StartNew(() => RegistCustomerAccessToken(accessToken));

        /// <inheritdoc />
        public async Task<DeleteCustomerAccessTokenResult> DeleteCustomerAccessTokenAsync()
            => await Task.Factory.StartNew(() => DeleteCustomerAccessToken());

        /// <inheritdoc />
        public async Task<QueryAccountInstantInputInformationResult> QueryAccountInstantInputInformationAsync(string? bankCode)
            => await Task.Factory.StartNew(() => QueryAccountInstantInputInformation(bankCode));

        /// <inheritdoc />
        public async Task<RegistAccountCreditResult> RegistAccountCreditAsync(RegistAccountCreditRequest? request, AccountCreditDelegate accountCreditDelegate)
            => await Task.Factory.StartNew(() => RegistAccountCredit(request, accountCreditDelegate));

        /// <inheritdoc />
        public async Task<RegistAccountInstantResult> RegistAccountInstantAsync(RegistAccountInstantRequest? request, QueryAccountInstantInputInformationResult inputInformation, AccountInstantDelegate accountInstantDelegate)
            => await Task.Factory.StartNew(() => RegistAccountInstant(request, inputInformation, accountInstantDelegate));

        /// <inheritdoc />
        public async Task<DeleteAccountResult> DeleteAccountAsync(string? accountMethod)
            => await Task.Factory.StartNew(() => DeleteAccount(accountMethod));

        /// <inheritdoc />
        public async Task<QueryAccountDetailResult> QueryAccountDetailAsync(string? accountMethod, string? accountType, bool expiryDateFlag, bool cardAttributeFlag)
            => await Task.Factory.StartNew(() => QueryAccountDetail(accountMethod, accountType, expiryDateFlag, cardAttributeFlag));

        /// <inheritdoc />
        public async Task<QueryAccountListResult> QueryAccountListAsync(string? accountMethod, string? accountType, bool expiryDateFlag)
            => await Task.Factory.StartNew(() => QueryAccountList(accountMethod, accountType, expiryDateFlag));

        /// <inheritdoc />
        public async Task<InvalidateAccountResult> InvalidateAccountAsync(string? accountMethod, string? accountType)
            => await Task.Factory.StartNew(() => InvalidateAccount(accountMethod, accountType));

        /// <inheritdoc />
        public async Task<ModifyAccountCreditResult> ModifyAccountCreditAsync(ModifyAccountCreditRequest? request, AccountCreditDelegate accountCreditDelegate)
            => await Task.Factory.StartNew(() => ModifyAccountCredit(request, accountCreditDelegate));

        /// <inheritdoc />
        public async Task<ModifyAccountInstantResult> ModifyAccountInstantAsync(ModifyAccountInstantRequest? request, QueryAccountInstantInputInformationResult inputInformation, AccountInstantDelegate accountInstantDelegate)
            => await Task.Factory.StartNew(() => ModifyAccountInstant(request, inputInformation, accountInstantDelegate));

        /// <inheritdoc />
        public async Task<RequestAccountOTATokenResult> RequestAccountOTATokenAsync(string? accountMethod)
            => await Task.Factory.StartNew(() => RequestAccountOTAToken(accountMethod));

        /// <inheritdoc />
        public async Task<QueryAccountInstantBalanceResult> QueryAccountInstantBalanceAsync(string? accountMethod, string? terminalId, string? accountType)
            => await Task.Factory.StartNew(() => QueryAccountInstantBalance(accountMethod, terminalId, accountType));

        /// <inheritdoc />
        public async Task<ChargeResult> ChargeAsync(ChargeRequest? request)
            => await Task.Factory.StartNew(() => Charge(request));

        /// <inheritdoc />
        public async Task<ChargeRefundResult> ChargeRefundAsync(ChargeRefundRequest? request)
            => await Task.Factory.StartNew(() => ChargeRefund(request));

        /// <inheritdoc />
        public async Task<QueryChargeListResult> QueryChargeListAsync(QueryChargeListRequest? request)
            => await Task.Factory.StartNew(() => QueryChargeList(request));

        /// <inheritdoc />
        public async Task<QueryChargeDetailResult> QueryChargeDetailAsync(string? searchMerchantTransactionId, string? merchantId)
            => await Task.Factory.StartNew(() => QueryChargeDetail(searchMerchantTransactionId, merchantId));

        #endregion
    }
}
