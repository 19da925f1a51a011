/*
 * Wraps the payment SDK's API objects behind ICafisService. Each synchronous method takes an API
 * instance from CSPApiFactory, copies its arguments into the request DTO, runs Execute and wraps
 * the cast result DTO in an app result type; some calls are logged, with sensitive request fields
 * masked. The async methods take one of three paths: they run the synchronous call directly, or
 * they use CommunicateWith, which refreshes an expired customer access token and repeats the call
 * once, or, for charge, refund and balance, they first obtain a one-time token through
 * CommunicateWithOneTimeToken. Register and modify calls that carry web-page delegates also run on
 * a thread-pool task, and the nested invokers relay the SDK's show and dismiss callbacks to the
 * main looper.
 */
using System.Text.Json;
using Android.Content;
using Android.OS;
using AlnoTec.Defines;
using AlnoTec.Exceptions;
using AlnoTec.Logger;
using JP.Fenmevan.Sppay.Sdk.Api.Account;
using JP.Fenmevan.Sppay.Sdk.Api.Account.Credit;
using JP.Fenmevan.Sppay.Sdk.Api.Account.Instant;
using JP.Fenmevan.Sppay.Sdk.Api.Account.Token;
using JP.Fenmevan.Sppay.Sdk.Api.Charge;
using JP.Fenmevan.Sppay.Sdk.Api.Customer;
using JP.Fenmevan.Sppay.Sdk.Api.Initialize;
using JP.Fenmevan.Sppay.Sdk.Constants;
using JP.Fenmevan.Sppay.Sdk.Dto.Account;
using JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit;
using JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant;
using JP.Fenmevan.Sppay.Sdk.Dto.Account.Token;
using JP.Fenmevan.Sppay.Sdk.Dto.Charge;
using JP.Fenmevan.Sppay.Sdk.Dto.Customer;
using JP.Fenmevan.Sppay.Sdk.Dto.Initialize;
using JP.Fenmevan.Sppay.Sdk.Factory;

namespace AlnoTec.Services;

/// <summary>
/// Holds no state besides the injected delegate and logger, so every SDK request object lives only
/// for the span of one method call.
/// </summary>
public class CafisService : ICafisService
{
    private const string TAG = nameof(CafisService);
    
    // ICafisSdkApi
    public InitializeResult Initialize(Context context, CSPSdkMode sdkMode, Dictionary<Java.Lang.Object, Java.Lang.Object> sdkParam)
    {
        // The API object is disposed when the using block ends, so the result wrapper is built
        // inside the block while the result DTO can still be read. Every synchronous method below
        // has this same shape.
        using (var api = CSPApiFactory.GetApi<ICSPSdkInitialize>())
        {
            // リクエストセット
            var dto = (api.Dto as CSPSdkInitializeDto)!;
            // Mode, the raw parameter map and the application context are copied from the caller
            // unchanged; Initialize adds no defaults of its own.
            dto.Mode = sdkMode;
            dto.Param = sdkParam;
            dto.ApplicationContext = context;
            
            // SDK API 実行
            CafisLogger.Debug(TAG, $"Execute {api.GetType().Name}." +
                                   $"\n\t Mode = {dto.Mode.Name()}" +
                                   $"\n\t Param = {ToJson(dto.Param)}");
            // Execute runs synchronously here: the result DTO is read on the very next line, and
            // InitializeAsync does not move this call onto another thread.
            api.Execute();
            // The as cast with the null-forgiving operator yields null instead of throwing if the
            // SDK returns another DTO type, and the first member access in the log line would then
            // throw NullReferenceException. Every result cast below uses the same pattern.
            var result = (api.ResultDto as CSPSdkInitializeResultDto)!;
            // 返却値をログ出力
            CafisLogger.Debug(TAG, $"{api.GetType().Name} succeeded." +
                                   $"\n\t ProcessingDate = {result.ProcessingDate}" +
                                   $"\n\t ErrorMessage = {result.ErrorMessage}" +
                                   $"\n\t DevelopmentMessage = {result.DevelopmentMessage}" +
                                   $"\n\t MoreInfo = {result.MoreInfo}" +
                                   $"\n\t Result = {result.Result}");

            // 返却値から結果を返します
            return new InitializeResult(result);
        }
    }
    
    // ICSPCustomerAccessTokenRegister
    public RegistCustomerAccessTokenResult RegistCustomerAccessToken(string accessToken)
    {
        // CommunicateWith and CommunicateWithAsync call this method to re-register a fresh token
        // after an expiry. It calls the SDK without the retry wrapper, and those helpers depend on
        // that, because a retrying version would call itself again on another expired result.
        using (var api = CSPApiFactory.GetApi<ICSPCustomerAccessTokenRegister>())
        {
            // リクエストセット
            var dto = (api.Dto as CSPCustomerAccessTokenRegisterDto)!;
            dto.SetcAccessToken(accessToken);

            // SDK API 実行
            CafisLogger.Debug(TAG, $"Execute {api.GetType().Name}." +
                                   $"\n\t AccessToken = {dto.GetcAccessToken}");
            api.Execute();
            var result = (api.ResultDto as CSPCustomerAccessTokenRegisterResultDto)!;
            // 返却値をログ出力
            CafisLogger.Debug(TAG, $"{api.GetType().Name} succeeded." +
                                   $"\n\t ProcessingDate = {result.ProcessingDate}" +
                                   $"\n\t ErrorMessage = {result.ErrorMessage}" +
                                   $"\n\t DevelopmentMessage = {result.DevelopmentMessage}" +
                                   $"\n\t MoreInfo = {result.MoreInfo}" +
                                   $"\n\t Result = {result.Result}");

            // 返却値から結果を返します
            return new RegistCustomerAccessTokenResult(result);
        }
    }
    
    // ICSPCustomerAccessTokenDelete
    public DeleteCustomerAccessTokenResult DeleteCustomerAccessToken()
    {
        using (var api = CSPApiFactory.GetApi<ICSPCustomerAccessTokenDelete>())
        {
            var dto = (api.Dto as CSPCustomerAccessTokenDeleteDto)!;
            
            // SDK API 実行
            api.Execute();
            var result = (api.ResultDto as CSPCustomerAccessTokenDeleteResultDto)!;

            // 返却値から結果を返します
            return new DeleteCustomerAccessTokenResult(result);
        }
    }
    
    // ICSPAccountInstantInputInformationQuery
    public QueryAccountInstantInputInformationResult QueryAccountInstantInputInformation(string bankCode)
    {
        // Takes a single bank code. Its result type is the one that RegistAccountInstant and
        // ModifyAccountInstant accept as their optional inputInformation argument.
        using (var api = CSPApiFactory.GetApi<ICSPAccountInstantInputInformationQuery>())
        {
            // リクエストセット
            var dto = (api.Dto as CSPAccountInstantInputInformationQueryDto)!;
            dto.BankCode = bankCode;
            
            // SDK API 実行
            api.Execute();
            var result = (api.ResultDto as CSPAccountInstantInputInformationQueryResultDto)!;

            // 返却値から結果を返します
            return new QueryAccountInstantInputInformationResult(result);
        }
    }
    
    // ICSPAccountCreditRegister
    public RegistAccountCreditResult RegistAccountCredit(RegistAccountCreditRequest request, AccountCreditDelegate? accountCreditDelegate)
    {
        using (var api = CSPApiFactory.GetApi<ICSPAccountCreditRegister>())
        {
            // リクエストセット
            var dto = (api.Dto as CSPAccountCreditDto)!;
            // The account type is fixed here instead of taken from the request, and
            // ModifyAccountCredit sets the same value, so every credit registration and
            // modification carries the same account type.
            dto.AccountType = "01";
            dto.AccountNum = request.AccountNum;
            // Each nullable request flag maps to a boxed Java Boolean or to null, so an unset flag
            // reaches the SDK as absent and not as false. For example, IsRequiredAuth = null
            // leaves dto.IsRequiredAuth null, while true becomes Boolean.TRUE.
            dto.IsRequiredAuth = request.IsRequiredAuth == null ? null : Java.Lang.Boolean.ValueOf(request.IsRequiredAuth.Value);
            dto.ExpiryDate = request.ExpiryDate;
            dto.Cvv = request.Cvv;
            dto.AccountLabel = request.AccountLabel;
            dto.Activation = request.Activation == null ? null : Java.Lang.Boolean.ValueOf(request.Activation.Value);
            dto.IsThreeDSecure = request.IsThreeDSecure == null ? null : Java.Lang.Boolean.ValueOf(request.IsThreeDSecure.Value);
            dto.CardAttributeJudgeType = request.CardAttributeJudgeType;
            dto.CardholderName = request.CardholderName;
            dto.CardholderEmailAddress = request.CardholderEmailAddress;
            dto.CardholderCellNum = request.CardholderCellNum;
            // Without a delegate, no invoker is attached, and the SDK has no object to call when
            // it wants to show or dismiss a web page.
            if (accountCreditDelegate != null)
            {
                // The invoker derives from Java.Lang.Object so the SDK can hold it as an
                // ICSPAccountCreditDelegate; it forwards each callback to the managed delegate on
                // the main thread.
                dto.Delegate = new AccountCreditDelegateInvoker(accountCreditDelegate);
            }

            // SDK API 実行
            CafisLogger.Debug(TAG, $"Execute {api.GetType().Name}." +
                                   $"\n\t AccountType = {dto.AccountType}" +
                                   $"\n\t AccountNum = {(dto.AccountNum == null ? null : "***")}" +
                                   $"\n\t IsRequiredAuth = {dto.IsRequiredAuth?.BooleanValue()}" +
                                   $"\n\t ExpiryDate = {dto.ExpiryDate}" +
                                   $"\n\t Cvv = {(dto.Cvv == null ? null : "***")}" +
                                   $"\n\t AccountLabel = {dto.AccountLabel}" +
                                   $"\n\t Activation = {dto.Activation?.BooleanValue()}" +
                                   $"\n\t IsThreeDSecure = {dto.IsThreeDSecure?.BooleanValue()}" +
                                   $"\n\t CardAttributeJudgeType = {dto.CardAttributeJudgeType}" +
                                   $"\n\t CardholderName = {(dto.CardholderName == null ? null : "***")}" +
                                   $"\n\t CardholderEmailAddress = {(dto.CardholderEmailAddress == null ? null : "***")}" +
                                   $"\n\t CardholderCellNum = {(dto.CardholderCellNum == null ? null : "***")}");
            // The request log just above masks the card number, CVV and cardholder contact fields.
            // Each prints as *** when set and as empty when null, so the log shows which fields
            // were supplied without showing their values.
            api.Execute();
            // Credit and instant registration and modification all read this same
            // CSPAccountRegisterResultDto type, and each wraps it in its own result class.
            var result = (api.ResultDto as CSPAccountRegisterResultDto)!;
            // 返却値をログ出力
            CafisLogger.Debug(TAG, $"{api.GetType().Name} succeeded." +
                                   $"\n\t MerchantId = {result.MerchantId}" +
                                   $"\n\t MerchantUserId = {result.MerchantUserId}" +
                                   $"\n\t AccountMethod = {result.AccountMethod}" +
                                   $"\n\t AccountType = {result.AccountType}" +
                                   $"\n\t AccountLabel = {result.AccountLabel}" +
                                   $"\n\t AccountNum = {result.AccountNum}" +
                                   $"\n\t ExpiryDate = {result.ExpiryDate}" +
                                   $"\n\t CardCompanyId = {result.CardCompanyId}" +
                                   $"\n\t CardAttributeCode = {result.CardAttributeCode}" +
                                   $"\n\t CardAttributeLabel = {result.CardAttributeLabel}" +
                                   $"\n\t AllianceCode = {result.AllianceCode}" +
                                   $"\n\t OptionalData1 = {result.OptionalData1}" +
                                   $"\n\t OptionalData2 = {result.OptionalData2}" +
                                   $"\n\t OptionalData3 = {result.OptionalData3}" +
                                   $"\n\t OptionalData4 = {result.OptionalData4}" +
                                   $"\n\t OptionalData5 = {result.OptionalData5}" +
                                   $"\n\t ProcessingDate = {result.ProcessingDate}" +
                                   $"\n\t TransactionId = {result.TransactionId}" +
                                   $"\n\t StatusCode = {result.StatusCode?.IntValue()}" +
                                   $"\n\t ErrorMessage = {result.ErrorMessage}" +
                                   $"\n\t DevelopmentMessage = {result.DevelopmentMessage}" +
                                   $"\n\t MoreInfo = {result.MoreInfo}" +
                                   $"\n\t Result = {result.Result}");

            // 返却値から結果を返します
            return new RegistAccountCreditResult(result);
        }
    }
    
    // ICSPAccountInstantRegister
    public RegistAccountInstantResult RegistAccountInstant(RegistAccountInstantRequest request, QueryAccountInstantInputInformationResult? inputInformation, AccountInstantDelegate? accountInstantDelegate)
    {
        using (var api = CSPApiFactory.GetApi<ICSPAccountInstantRegister>())
        {
            // リクエストセット
            var dto = (api.Dto as CSPAccountInstantDto)!;
            // Fixed account type for instant accounts, matching ModifyAccountInstant; the credit
            // methods use a different fixed value.
            dto.AccountType = "02";
            dto.AccountNum = request.AccountNum;
            dto.IsRequiredTransfer = request.IsRequiredTransfer == null ? null : Java.Lang.Boolean.ValueOf(request.IsRequiredTransfer.Value);
            dto.BankCode = request.BankCode;
            dto.BranchCode = request.BranchCode;
            dto.DepositType = request.DepositType;
            dto.AccountName = request.AccountName;
            dto.AccountLabel = request.AccountLabel;
            dto.Activation = request.Activation == null ? null : Java.Lang.Boolean.ValueOf(request.Activation.Value);
            // inputInformation is optional. When it is given, its fields are copied into a new SDK
            // result DTO, because the SDK request holds its own DTO type and not the app's result
            // wrapper.
            if (inputInformation != null)
            {
                // The nullable flags are converted the same way as the request flags: null stays
                // null, and true or false becomes a Java Boolean.
                var dto2 = new CSPAccountInstantInputInformationQueryResultDto()
                {
                    MerchantId = inputInformation.MerchantId,
                    MerchantUserId = inputInformation.MerchantUserId,
                    AccountMethod = inputInformation.AccountMethod,
                    AccountType = inputInformation.AccountType,
                    BankCode = inputInformation.BankCode,
                    BranchCodeFlag = inputInformation.BranchCodeFlag == null ? null : Java.Lang.Boolean.ValueOf(inputInformation.BranchCodeFlag.Value),
                    DepositTypeFlag = inputInformation.DepositTypeFlag == null ? null : Java.Lang.Boolean.ValueOf(inputInformation.DepositTypeFlag.Value),
                    AccountNumFlag = inputInformation.AccountNumFlag == null ? null : Java.Lang.Boolean.ValueOf(inputInformation.AccountNumFlag.Value),
                    AccountNameFlag = inputInformation.AccountNameFlag == null ? null : Java.Lang.Boolean.ValueOf(inputInformation.AccountNameFlag.Value)
                };
                dto.InputInformationQueryResultDto = dto2;
            }
            if (accountInstantDelegate != null)
            {
                // Uses the instant-account invoker, which implements ICSPAccountInstantDelegate
                // instead of the credit interface.
                dto.Delegate = new AccountInstantDelegateInvoker(accountInstantDelegate);
            }

            // SDK API 実行
            api.Execute();
            var result = (api.ResultDto as CSPAccountRegisterResultDto)!;

            // 返却値から結果を返します
            return new RegistAccountInstantResult(result);
        }
    }
    
    // ICSPAccountDelete
    public DeleteAccountResult DeleteAccount(string accountMethod)
    {
        using (var api = CSPApiFactory.GetApi<ICSPAccountDelete>())
        {
            // リクエストセット
            var dto = (api.Dto as CSPAccountDto)!;
            // Only the account method is sent to pick the account to delete; unlike
            // InvalidateAccount, no account type is set.
            dto.AccountMethod = accountMethod;
            
            // SDK API 実行
            api.Execute();
            // Delete and invalidate both read the plain CSPAccountResultDto and not the register
            // result type.
            var result = (api.ResultDto as CSPAccountResultDto)!;

            // 返却値から結果を返します
            return new DeleteAccountResult(result);
        }
    }
    
    // ICSPAccountQueryDetail
    public QueryAccountDetailResult QueryAccountDetail(string accountMethod, string accountType, bool expiryDateFlag, bool cardAttributeFlag)
    {
        using (var api = CSPApiFactory.GetApi<ICSPAccountQueryDetail>())
        {
            // リクエストセット
            var dto = (api.Dto as CSPAccountDto)!;
            dto.AccountMethod = accountMethod;
            dto.AccountType = accountType;
            // Unlike the methods that take request objects, this query takes plain bools, so both
            // flags are always sent as non-null Java Booleans.
            dto.ExpiryDateFlag = Java.Lang.Boolean.ValueOf(expiryDateFlag);
            dto.CardAttributeFlag = Java.Lang.Boolean.ValueOf(cardAttributeFlag);

            // SDK API 実行
            api.Execute();
            var result = (api.ResultDto as CSPAccountQueryDetailResultDto)!;

            // 返却値から結果を返します
            return new QueryAccountDetailResult(result);
        }
    }
    
    // ICSPAccountQueryList
    public QueryAccountListResult QueryAccountList(string accountMethod, string accountType, bool expiryDateFlag)
    {
        using (var api = CSPApiFactory.GetApi<ICSPAccountQueryList>())
        {
            // リクエストセット
            var dto = (api.Dto as CSPAccountDto)!;
            dto.AccountMethod = accountMethod;
            dto.AccountType = accountType;
            dto.ExpiryDateFlag = Java.Lang.Boolean.ValueOf(expiryDateFlag);

            // SDK API 実行
            CafisLogger.Debug(TAG, $"Execute {api.GetType().Name}." +
                                   $"\n\t AccountMethod = {dto.AccountMethod}" +
                                   $"\n\t AccountType = {dto.AccountType}" +
                                   $"\n\t ExpiryDateFlag = {dto.ExpiryDateFlag?.BooleanValue()}");
            api.Execute();
            var result = (api.ResultDto as CSPAccountQueryListResultDto)!;
            // 返却値をログ出力
            CafisLogger.Debug(TAG, $"{api.GetType().Name} succeeded." +
                                   $"\n\t MerchantId = {result.MerchantId}" +
                                   $"\n\t MerchantUserId = {result.MerchantUserId}" +
                                   $"\n\t AccountMethod = {result.AccountMethod}" +
                                   $"\n\t AccountType = {result.AccountType}" +
                                   $"\n\t ProcessingDate = {result.ProcessingDate}" +
                                   $"\n\t TransactionId = {result.TransactionId}" +
                                   $"\n\t StatusCode = {result.StatusCode?.IntValue()}" +
                                   $"\n\t ErrorMessage = {result.ErrorMessage}" +
                                   $"\n\t DevelopmentMessage = {result.DevelopmentMessage}" +
                                   $"\n\t MoreInfo = {result.MoreInfo}" +
                                   $"\n\t Result = {result.Result}");
            // A null list and an empty list are logged alike, as a single line; the loop below
            // runs only when at least one entry exists.
            if (result.AccountMethodInfo == null || result.AccountMethodInfo.Count == 0)
            {
                CafisLogger.Debug(TAG, $"\n\t AccountMethoInfo: null or empty.");
            }
            else
            {
                // Each account entry gets its own log call, so a list of three accounts writes
                // three AccountMethodInfo blocks after the summary line.
                foreach (var info in result.AccountMethodInfo)
                {
                    CafisLogger.Debug(TAG, $"\n\t AccountMethodInfo:" +
                                           $"\n\t\t AccountMethod = {info.AccountMethod}" +
                                           $"\n\t\t AccountType = {info.AccountType}" +
                                           $"\n\t\t AccountNum = {info.AccountNum}" +
                                           $"\n\t\t ExpiryDate = {info.ExpiryDate}" +
                                           $"\n\t\t BankCode = {info.BankCode}" +
                                           $"\n\t\t BranchCode = {info.BranchCode}" +
                                           $"\n\t\t DepositType = {info.DepositType}" +
                                           $"\n\t\t IsValid = {info.IsValid?.BooleanValue()}" +
                                           $"\n\t\t BalanceReferFlag = {info.BalanceReferFlag?.BooleanValue()}");
                }
            }
            
            // 返却値から結果を返します
            return new QueryAccountListResult(result);
        }
    }
    
    // ICSPAccountInvalidate
    public InvalidateAccountResult InvalidateAccount(string accountMethod, string accountType)
    {
        using (var api = CSPApiFactory.GetApi<ICSPAccountInvalidate>())
        {
            // リクエストセット
            var dto = (api.Dto as CSPAccountDto)!;
            dto.AccountMethod = accountMethod;
            dto.AccountType = accountType;

            // SDK API 実行
            api.Execute();
            var result = (api.ResultDto as CSPAccountResultDto)!;

            // 返却値から結果を返します
            return new InvalidateAccountResult(result);
        }
    }
    
    // ICSPAccountCreditModify
    public ModifyAccountCreditResult ModifyAccountCredit(ModifyAccountCreditRequest request, AccountCreditDelegate? accountCreditDelegate)
    {
        using (var api = CSPApiFactory.GetApi<ICSPAccountCreditModify>())
        {
            // リクエストセット
            var dto = (api.Dto as CSPAccountCreditDto)!;
            dto.AccountMethod = request.AccountMethod;
            // Modify sends AccountMethod to name the existing account, a field the register call
            // leaves unset; the other fields mirror RegistAccountCredit.
            dto.AccountType = "01";
            dto.AccountNum = request.AccountNum;
            dto.IsRequiredAuth = request.IsRequiredAuth == null ? null : Java.Lang.Boolean.ValueOf(request.IsRequiredAuth.Value);
            dto.ExpiryDate = request.ExpiryDate;
            dto.Cvv = request.Cvv;
            dto.AccountLabel = request.AccountLabel;
            dto.Activation = request.Activation == null ? null : Java.Lang.Boolean.ValueOf(request.Activation.Value);
            dto.IsThreeDSecure = request.IsThreeDSecure == null ? null : Java.Lang.Boolean.ValueOf(request.IsThreeDSecure.Value);
            dto.CardAttributeJudgeType = request.CardAttributeJudgeType;
            // ExpiryDateFlag belongs to the modify request only; RegistAccountCredit never sets
            // it.
            dto.ExpiryDateFlag = request.ExpiryDateFlag == null ? null : Java.Lang.Boolean.ValueOf(request.ExpiryDateFlag.Value);
            dto.CardholderName = request.CardholderName;
            dto.CardholderEmailAddress = request.CardholderEmailAddress;
            dto.CardholderCellNum = request.CardholderCellNum;
            if (accountCreditDelegate != null)
            {
                dto.Delegate = new AccountCreditDelegateInvoker(accountCreditDelegate);
            }

            // SDK API 実行
            CafisLogger.Debug(TAG, $"Execute {api.GetType().Name}." +
                                   $"\n\t AccountMethod = {dto.AccountMethod}" +
                                   $"\n\t AccountType = {dto.AccountType}" +
                                   $"\n\t AccountNum = {(dto.AccountNum == null ? null : "***")}" +
                                   $"\n\t IsRequiredAuth = {dto.IsRequiredAuth?.BooleanValue()}" +
                                   $"\n\t ExpiryDate = {dto.ExpiryDate}" +
                                   $"\n\t Cvv = {(dto.Cvv == null ? null : "***")}" +
                                   $"\n\t AccountLabel = {dto.AccountLabel}" +
                                   $"\n\t Activation = {dto.Activation?.BooleanValue()}" +
                                   $"\n\t IsThreeDSecure = {dto.IsThreeDSecure?.BooleanValue()}" +
                                   $"\n\t CardAttributeJudgeType = {dto.CardAttributeJudgeType}" +
                                   $"\n\t ExpiryDateFlag = {dto.ExpiryDateFlag?.BooleanValue()}" +
                                   $"\n\t CardholderName = {(dto.CardholderName == null ? null : "***")}" +
                                   $"\n\t CardholderEmailAddress = {(dto.CardholderEmailAddress == null ? null : "***")}" +
                                   $"\n\t CardholderCellNum = {(dto.CardholderCellNum == null ? null : "***")}");
            api.Execute();
            var result = (api.ResultDto as CSPAccountRegisterResultDto)!;
            // 返却値をログ出力
            CafisLogger.Debug(TAG, $"{api.GetType().Name} succeeded." +
                                   $"\n\t MerchantId = {result.MerchantId}" +
                                   $"\n\t MerchantUserId = {result.MerchantUserId}" +
                                   $"\n\t AccountMethod = {result.AccountMethod}" +
                                   $"\n\t AccountType = {result.AccountType}" +
                                   $"\n\t AccountLabel = {result.AccountLabel}" +
                                   $"\n\t AccountNum = {result.AccountNum}" +
                                   $"\n\t ExpiryDate = {result.ExpiryDate}" +
                                   $"\n\t CardCompanyId = {result.CardCompanyId}" +
                                   $"\n\t CardCompanyName = {result.CardCompanyName}" +
                                   $"\n\t CardAttributeCode = {result.CardAttributeCode}" +
                                   $"\n\t CardAttributeLabel = {result.CardAttributeLabel}" +
                                   $"\n\t AllianceCode = {result.AllianceCode}" +
                                   $"\n\t OptionalData1 = {result.OptionalData1}" +
                                   $"\n\t OptionalData2 = {result.OptionalData2}" +
                                   $"\n\t OptionalData3 = {result.OptionalData3}" +
                                   $"\n\t OptionalData4 = {result.OptionalData4}" +
                                   $"\n\t OptionalData5 = {result.OptionalData5}" +
                                   $"\n\t ProcessingDate = {result.ProcessingDate}" +
                                   $"\n\t TransactionId = {result.TransactionId}" +
                                   $"\n\t StatusCode = {result.StatusCode?.IntValue()}" +
                                   $"\n\t ErrorMessage = {result.ErrorMessage}" +
                                   $"\n\t DevelopmentMessage = {result.DevelopmentMessage}" +
                                   $"\n\t MoreInfo = {result.MoreInfo}" +
                                   $"\n\t Result = {result.Result}");

            // 返却値から結果を返します
            return new ModifyAccountCreditResult(result);
        }
    }
    
    // ICSPAccountInstantModify
    public ModifyAccountInstantResult ModifyAccountInstant(ModifyAccountInstantRequest request, QueryAccountInstantInputInformationResult? inputInformation, AccountInstantDelegate? accountInstantDelegate)
    {
        using (var api = CSPApiFactory.GetApi<ICSPAccountInstantModify>())
        {
            // リクエストセット
            var dto = (api.Dto as CSPAccountInstantDto)!;
            dto.AccountMethod = request.AccountMethod;
            dto.AccountType = "02";
            dto.AccountNum = request.AccountNum;
            dto.IsRequiredTransfer = request.IsRequiredTransfer == null ? null : Java.Lang.Boolean.ValueOf(request.IsRequiredTransfer.Value);
            dto.BankCode = request.BankCode;
            dto.BranchCode = request.BranchCode;
            dto.DepositType = request.DepositType;
            dto.AccountName = request.AccountName;
            dto.AccountLabel = request.AccountLabel;
            dto.Activation = request.Activation == null ? null : Java.Lang.Boolean.ValueOf(request.Activation.Value);
            // As in credit modification, ExpiryDateFlag is sent here, although instant
            // registration does not send it.
            dto.ExpiryDateFlag = request.ExpiryDateFlag == null ? null : Java.Lang.Boolean.ValueOf(request.ExpiryDateFlag.Value);
            // This copy matches the input-information copy in RegistAccountInstant field for
            // field.
            if (inputInformation != null)
            {
                var dto2 = new CSPAccountInstantInputInformationQueryResultDto()
                {
                    MerchantId = inputInformation.MerchantId,
                    MerchantUserId = inputInformation.MerchantUserId,
                    AccountMethod = inputInformation.AccountMethod,
                    AccountType = inputInformation.AccountType,
                    BankCode = inputInformation.BankCode,
                    BranchCodeFlag = inputInformation.BranchCodeFlag == null ? null : Java.Lang.Boolean.ValueOf(inputInformation.BranchCodeFlag.Value),
                    DepositTypeFlag = inputInformation.DepositTypeFlag == null ? null : Java.Lang.Boolean.ValueOf(inputInformation.DepositTypeFlag.Value),
                    AccountNumFlag = inputInformation.AccountNumFlag == null ? null : Java.Lang.Boolean.ValueOf(inputInformation.AccountNumFlag.Value),
                    AccountNameFlag = inputInformation.AccountNameFlag == null ? null : Java.Lang.Boolean.ValueOf(inputInformation.AccountNameFlag.Value)
                };
                dto.InputInformationQueryResultDto = dto2;
            }
            if (accountInstantDelegate != null)
            {
                dto.Delegate = new AccountInstantDelegateInvoker(accountInstantDelegate);
            }

            // SDK API 実行
            api.Execute();
            var result = (api.ResultDto as CSPAccountRegisterResultDto)!;

            // 返却値から結果を返します
            return new ModifyAccountInstantResult(result);
        }
    }
    
    // ICSPAccountOTATokenRequest
    public RequestAccountOTATokenResult RequestAccountOTAToken(string accountMethod)
    {
        using (var api = CSPApiFactory.GetApi<ICSPAccountOTATokenRequest>())
        {
            // リクエストセット
            var dto = (api.Dto as CSPAccountOTATokenRequestDto)!;
            // The token in this result is what CommunicateWithOneTimeToken hands on to the charge,
            // refund and balance calls; the result log below masks it.
            dto.AccountMethod = accountMethod;

            // SDK API 実行
            CafisLogger.Debug(TAG, $"Execute {api.GetType().Name}." +
                                   $"\n\t AccountMethod = {dto.AccountMethod}");
            api.Execute();
            var result = (api.ResultDto as CSPAccountOTATokenRequestResultDto)!;
            // 返却値をログ出力
            CafisLogger.Debug(TAG, $"{api.GetType().Name} succeeded." +
                                   $"\n\t MerchantId = {result.MerchantId}" +
                                   $"\n\t MerchantUserId = {result.MerchantUserId}" +
                                   $"\n\t AccountMethod = {result.AccountMethod}" +
                                   $"\n\t Token = {(result.Token == null ? null : "***")}" +
                                   $"\n\t ProcessingDate = {result.ProcessingDate}" +
                                   $"\n\t TransactionId = {result.TransactionId}" +
                                   $"\n\t StatusCode = {result.StatusCode?.IntValue()}" +
                                   $"\n\t ErrorMessage = {result.ErrorMessage}" +
                                   $"\n\t DevelopmentMessage = {result.DevelopmentMessage}" +
                                   $"\n\t MoreInfo = {result.MoreInfo}" +
                                   $"\n\t Result = {result.Result}");

            // 返却値から結果を返します
            return new RequestAccountOTATokenResult(result);
        }
    }
    
    // ICSPAccountInstantBalanceQuery
    public QueryAccountInstantBalanceResult QueryAccountInstantBalance(string accountMethod, string terminalId, string accountType, string token)
    {
        using (var api = CSPApiFactory.GetApi<ICSPAccountInstantBalanceQuery>())
        {
            // リクエストセット
            var dto = (api.Dto as CSPAccountInstantBalanceQueryDto)!;
            dto.AccountMethod = accountMethod;
            dto.TerminalId = terminalId;
            dto.AccountType = accountType;
            // The token comes from the caller: QueryAccountInstantBalanceAsync fills it from
            // RequestAccountOTAToken and does not take it as a parameter.
            dto.Token = token;

            // SDK API 実行
            api.Execute();
            var result = (api.ResultDto as CSPAccountInstantBalanceQueryResultDto)!;

            // 返却値から結果を返します
            return new QueryAccountInstantBalanceResult(result);
        }
    }
    
    // ICSPCharge
    public ChargeResult Charge(ChargeRequest request, string otaToken)
    {
        using (var api = CSPApiFactory.GetApi<ICSPCharge>())
        {
            // リクエストセット
            var dto = (api.Dto as CSPChargeDto)!;
            dto.MerchantId = request.MerchantId;
            dto.TerminalId = request.TerminalId;
            dto.MerchantTransactionId = request.MerchantTransactionId;
            dto.SettlementUnitId = request.SettlementUnitId;
            dto.AppId = request.AppId;
            dto.AccountMethod = request.AccountMethod;
            // The token is passed as a separate argument and not as a request field, because
            // CommunicateWithOneTimeToken obtains it just before this call.
            dto.Token = otaToken;
            // Each nullable int becomes a boxed Java Integer or null, so a null Amount is sent as
            // absent and not as zero.
            dto.Amount = request.Amount == null ? null : Java.Lang.Integer.ValueOf(request.Amount.Value);
            dto.IsRequiredAttribute = request.IsRequiredAttribute == null ? null : Java.Lang.Boolean.ValueOf(request.IsRequiredAttribute.Value);
            dto.AccountType = request.AccountType;
            dto.PaymentType = request.PaymentType;
            dto.StartPaymentMonthFrom = request.StartPaymentMonthFrom;
            dto.RevolvingCount = request.RevolvingCount == null ? null : Java.Lang.Integer.ValueOf(request.RevolvingCount.Value);
            dto.InitialAmount = request.InitialAmount == null ? null : Java.Lang.Integer.ValueOf(request.InitialAmount.Value);
            dto.BonusMonth = request.BonusMonth;
            dto.AmountPerBonus = request.AmountPerBonus == null ? null : Java.Lang.Integer.ValueOf(request.AmountPerBonus.Value);
            dto.BonusFreq = request.BonusFreq == null ? null : Java.Lang.Integer.ValueOf(request.BonusFreq.Value);
            dto.Cvv = request.Cvv;
            dto.ProcessorAuthenticationKeyIndex = request.ProcessorAuthenticationKeyIndex;
            // The key index and MAC are passed through from the request; nothing here computes
            // them.
            dto.MAC = request.MAC;

            // SDK API 実行
            api.Execute();
            var result = (api.ResultDto as CSPChargeResultDto)!;

            // 返却値から結果を返します
            return new ChargeResult(result);
        }
    }
    
    // ICSPChargeRefund
    public ChargeRefundResult ChargeRefund(ChargeRefundRequest request, string otaToken)
    {
        using (var api = CSPApiFactory.GetApi<ICSPChargeRefund>())
        {
            // リクエストセット
            var dto = (api.Dto as CSPChargeRefundDto)!;
            dto.SalesMerchantTransactionId = request.SalesMerchantTransactionId;
            dto.MerchantId = request.MerchantId;
            dto.TerminalId = request.TerminalId;
            dto.MerchantTransactionId = request.MerchantTransactionId;
            dto.AccountMethod = request.AccountMethod;
            dto.Token = otaToken;
            dto.Amount = request.Amount == null ? null : Java.Lang.Integer.ValueOf(request.Amount.Value);
            dto.AccountType = request.AccountType;
            dto.ProcessorAuthenticationKeyIndex = request.ProcessorAuthenticationKeyIndex;
            dto.MAC = request.MAC;

            // SDK API 実行
            api.Execute();
            var result = (api.ResultDto as CSPChargeRefundResultDto)!;

            // 返却値から結果を返します
            return new ChargeRefundResult(result);
        }
    }
    
    // ICSPChargeQueryList
    public QueryChargeListResult QueryChargeList(QueryChargeListRequest request)
    {
        using (var api = CSPApiFactory.GetApi<ICSPChargeQueryList> ())
        {
            // リクエストセット
            var dto = (api.Dto as CSPChargeQueryListDto)!;
            dto.SearchTerminalId = request.SearchTerminalId;
            // Both dates use the invariant format info, so the string always has Gregorian year,
            // month and day in that order, separated by hyphens, whatever culture the device uses.
            dto.SearchDateFrom = request.SearchDateFrom.ToString("yyyy-MM-dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            dto.SearchDateTo = request.SearchDateTo.ToString("yyyy-MM-dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            dto.SearchIndex = request.SearchIndex;
            // MaxNum is a plain int in the request, so it is always sent, even when it is zero.
            dto.MaxNum = Java.Lang.Integer.ValueOf(request.MaxNum);

            // SDK API 実行
            api.Execute();
            var result = (api.ResultDto as CSPChargeQueryListResultDto)!;

            // 返却値から結果を返します
            return new QueryChargeListResult(result);
        }
    }
    
    // ICSPChargeQueryDetail
    public QueryChargeDetailResult QueryChargeDetail(string searchMerchantTransactionId, string merchantId)
    {
        using (var api = CSPApiFactory.GetApi<ICSPChargeQueryDetail>())
        {
            // リクエストセット
            var dto = (api.Dto as CSPChargeQueryDetailDto)!;
            dto.SearchMerchantTransactionId = searchMerchantTransactionId;
            dto.MerchantId = merchantId;

            // SDK API 実行
            api.Execute();
            var result = (api.ResultDto as CSPChargeQueryDetailResultDto)!;

            // 返却値から結果を返します
            return new QueryChargeDetailResult(result);
        }
    }
    
    // Private Methods
    private string ToJson(IDictionary<Java.Lang.Object, Java.Lang.Object> dict) =>
        JsonSerializer.Serialize(dict
            .ToDictionary(pair => pair.Key.ToString()!, pair => pair.Value.ToString()!));
    
    /// <summary>
    /// Supplies the customer access token that CommunicateWith and CommunicateWithAsync fetch when
    /// a call reports an expired token.
    /// </summary>
    private ICafisDelegate CafisDelegate { get; }
    /// <summary>
    /// Receives the debug lines of every logging call in this class.
    /// </summary>
    private ICafisLogger CafisLogger { get; }
    
    /// <summary>
    /// Both dependencies are stored as given, with no null check. A null delegate would throw only
    /// inside the try block of the token refresh, and it would then surface as
    /// GetCustomerAccessTokenFailedException.
    /// </summary>
    public CafisService(ICafisDelegate cafisDelegate, ICafisLogger cafisLogger)
    {
        CafisDelegate = cafisDelegate;
        CafisLogger = cafisLogger;
    }
    
    // ICafisSdkApi
    public async Task<InitializeResult> InitializeAsync(Context context, CSPSdkMode sdkMode, Dictionary<Java.Lang.Object, Java.Lang.Object> sdkParam)
    {
        // Task.FromResult receives a value that is already computed, so Initialize runs
        // synchronously on the caller's thread and the returned task is already complete. This
        // path has no expired-token retry.
        return await Task.FromResult(Initialize(context, sdkMode, sdkParam));
    }
    
    // ICSPCustomerAccessTokenRegister
    public async Task<RegistCustomerAccessTokenResult> RegistCustomerAccessTokenAsync(string accessToken)
    {
        // Runs without the retry wrapper, as InitializeAsync does, so an expired result is
        // returned to the caller as it is.
        return await Task.FromResult(RegistCustomerAccessToken(accessToken));
    }
    
    // ICSPCustomerAccessTokenDelete
    public async Task<DeleteCustomerAccessTokenResult> DeleteCustomerAccessTokenAsync()
    {
        return await Task.FromResult(DeleteCustomerAccessToken());
    }
    
    // ICSPAccountInstantInputInformationQuery
    public async Task<QueryAccountInstantInputInformationResult> QueryAccountInstantInputInformationAsync(string bankCode)
    {
        // CommunicateWith invokes the lambda before its first await, so the SDK call runs on the
        // caller's thread. Only an expired-token result leads to an await on the delegate.
        var task = CommunicateWith(() => QueryAccountInstantInputInformation(bankCode));
        return await task;
    }
    
    // ICSPAccountCreditRegister
    public async Task<RegistAccountCreditResult> RegistAccountCreditAsync(RegistAccountCreditRequest request, AccountCreditDelegate? accountCreditDelegate)
    {
        // StartNew moves the whole exchange, including any token refresh, onto a thread-pool
        // thread. The caller's thread stays free while the SDK, through the invoker, may ask the
        // main looper to show a web page.
        return await Task.Factory.StartNew(() =>
        {
            var task = CommunicateWith(() => RegistAccountCredit(request, accountCreditDelegate));
            // Wait blocks the pool thread until CommunicateWith finishes. A failure inside it is
            // thrown as an AggregateException, and awaiting the outer task rethrows that
            // AggregateException, so callers see the real exception nested one level down, where
            // Unwrap can extract it.
            task.Wait();
            return task.Result;
        });
    }
    
    // ICSPAccountInstantRegister
    public async Task<RegistAccountInstantResult> RegistAccountInstantAsync(RegistAccountInstantRequest request, QueryAccountInstantInputInformationResult? inputInformation, AccountInstantDelegate? accountInstantDelegate)
    {
        return await Task.Factory.StartNew(() =>
        {
            // Same thread-pool wrapping as RegistAccountCreditAsync, used here for instant-account
            // registration with its optional input information.
            var task = CommunicateWith(() => RegistAccountInstant(request, inputInformation, accountInstantDelegate));
            task.Wait();
            return task.Result;
        });
    }
    
    // ICSPAccountDelete
    public async Task<DeleteAccountResult> DeleteAccountAsync(string accountMethod)
    {
        var task = CommunicateWith(() => DeleteAccount(accountMethod));
        return await task;
    }
    
    // ICSPAccountQueryDetail
    public async Task<QueryAccountDetailResult> QueryAccountDetailAsync(string accountMethod, string accountType, bool expiryDateFlag, bool cardAttributeFlag)
    {
        var task = CommunicateWith(() => QueryAccountDetail(accountMethod, accountType, expiryDateFlag, cardAttributeFlag));
        return await task;
    }
    
    // ICSPAccountQueryList
    public async Task<QueryAccountListResult> QueryAccountListAsync(string accountMethod, string accountType, bool expiryDateFlag)
    {
        var task = CommunicateWith(() => QueryAccountList(accountMethod, accountType, expiryDateFlag));
        return await task;
    }
    
    // ICSPAccountInvalidate
    public async Task<InvalidateAccountResult> InvalidateAccountAsync(string accountMethod, string accountType)
    {
        var task = CommunicateWith(() => InvalidateAccount(accountMethod, accountType));
        return await task;
    }
        
    // ICSPAccountCreditModify
    public async Task<ModifyAccountCreditResult> ModifyAccountCreditAsync(ModifyAccountCreditRequest request, AccountCreditDelegate? accountCreditDelegate)
    {
        return await Task.Factory.StartNew(() =>
        {
            var task = CommunicateWith(() => ModifyAccountCredit(request, accountCreditDelegate));
            task.Wait();
            return task.Result;
        });
    }
    
    // ICSPAccountInstantModify
    public async Task<ModifyAccountInstantResult> ModifyAccountInstantAsync(ModifyAccountInstantRequest request, QueryAccountInstantInputInformationResult? inputInformation, AccountInstantDelegate? accountInstantDelegate)
    {
        return await Task.Factory.StartNew(() =>
        {
            var task = CommunicateWith(() => ModifyAccountInstant(request, inputInformation, accountInstantDelegate));
            task.Wait();
            return task.Result;
        });
    }
    
    // ICSPAccountOTATokenRequest
    public async Task<RequestAccountOTATokenResult> RequestAccountOTATokenAsync(string accountMethod)
    {
        // Goes through CommunicateWith directly; CommunicateWithOneTimeToken uses the same
        // combination as its first step.
        var task = CommunicateWith(() => RequestAccountOTAToken(accountMethod));
        return await task;
    }
    
    // ICSPAccountInstantBalanceQuery
    public async Task<QueryAccountInstantBalanceResult> QueryAccountInstantBalanceAsync(string accountMethod, string terminalId, string accountType)
    {
        // The synchronous method's token parameter is filled by CommunicateWithOneTimeToken, which
        // first requests a token for the same accountMethod.
        var task = CommunicateWithOneTimeToken(accountMethod, otaToken => QueryAccountInstantBalance(accountMethod, terminalId, accountType, otaToken));
        return await task;
    }
    
    // ICSPCharge
    public async Task<ChargeResult> ChargeAsync(ChargeRequest request)
    {
        // The one-time token is requested for the request's own AccountMethod, so the token and
        // the charge name the same account.
        var task = CommunicateWithOneTimeToken(request.AccountMethod, otaToken => Charge(request, otaToken));
        return await task;
    }
    
    // ICSPChargeRefund
    public async Task<ChargeRefundResult> ChargeRefundAsync(ChargeRefundRequest request)
    {
        var task = CommunicateWithOneTimeToken(request.AccountMethod, otaToken => ChargeRefund(request, otaToken));
        return await task;
    }
    
    // ICSPChargeQueryList
    public async Task<QueryChargeListResult> QueryChargeListAsync(QueryChargeListRequest request)
    {
        var task = CommunicateWith(() => QueryChargeList(request));
        return await task;
    }
    
    // ICSPChargeQueryDetail
    public async Task<QueryChargeDetailResult> QueryChargeDetailAsync(string searchMerchantTransactionId, string merchantId)
    {
        var task = CommunicateWith(() => QueryChargeDetail(searchMerchantTransactionId, merchantId));
        return await task;
    }
    
    // Account Instant
    private class AccountInstantDelegateInvoker : Java.Lang.Object, ICSPAccountInstantDelegate
    {
        /// <summary>
        /// This field is nullable: an invoker built with null still accepts callbacks from the SDK
        /// and then drops them.
        /// </summary>
        private AccountInstantDelegate? Delegate { get; }
        
        /// <summary>
        /// The SDK calls this with a possibly null Intent, which is passed on unchanged with
        /// DelegateType.Dismiss.
        /// </summary>
        public void DismissWebPage(Intent? p0)
        {
            // A Handler on the main looper queues the invocation for the UI thread, so the managed
            // delegate never runs on the SDK's calling thread. Post returns at once, and this
            // method does not wait for the delegate to finish.
            using (var handler = new Handler(Looper.MainLooper!))
            {
                handler.Post(() =>
                {
                    // Delegate is read when the posted action runs; if it is null, the posted
                    // action does nothing.
                    Delegate?.Invoke(DelegateType.Dismiss, p0);
                });
            }
        }

        /// <summary>
        /// Works like DismissWebPage but forwards DelegateType.Show.
        /// </summary>
        public void ShowWebPage(Intent? p0)
        {
            using (var handler = new Handler(Looper.MainLooper!))
            {
                handler.Post(() =>
                {
                    Delegate?.Invoke(DelegateType.Show, p0);
                });
            }
        }
        
        public AccountInstantDelegateInvoker(AccountInstantDelegate? accountInstantDelegate)
        {
            Delegate = accountInstantDelegate;
        }
    }
    
    // Account Credit
    private class AccountCreditDelegateInvoker : Java.Lang.Object, ICSPAccountCreditDelegate
    {
        /// <summary>
        /// The credit invoker matches the instant invoker member for member; only the SDK interface
        /// and the managed delegate type differ.
        /// </summary>
        private AccountCreditDelegate? Delegate { get; }

        public void DismissWebPage(Intent? p0)
        {
            using (var handler = new Handler(Looper.MainLooper!))
            {
                handler.Post(() =>
                {
                    Delegate?.Invoke(DelegateType.Dismiss, p0);
                });
            }
        }

        public void ShowWebPage(Intent? p0)
        {
            using (var handler = new Handler(Looper.MainLooper!))
            {
                handler.Post(() =>
                {
                    Delegate?.Invoke(DelegateType.Show, p0);
                });
            }
        }
        
        public AccountCreditDelegateInvoker(AccountCreditDelegate? accountCreditDelegate)
        {
            Delegate = accountCreditDelegate;
        }
    }
    
    // Utility

    /// <summary>
    /// AggregateException にネストされた例外を取り出す
    /// </summary>
    protected static Exception Unwrap(Exception ex)
    {
#pragma warning disable CS0168
        // Only aggregates with exactly one inner exception are peeled.
        // AggregateException(AggregateException(IOException)) becomes the IOException after two
        // passes, while an aggregate with zero or two inner exceptions is returned unchanged.
        while (ex is AggregateException { InnerExceptions.Count: 1 } x)
#pragma warning restore CS0168
        {
            ex = x.InnerExceptions[0];
        }
        return ex;
    }

    /// <summary>
    /// Runs the call once. If the result reports an expired token, it refreshes the customer access
    /// token and runs the call exactly once more, and it returns that second result even if the
    /// token has expired again. Everything before the refresh runs synchronously on the caller's
    /// thread.
    /// </summary>
    protected async Task<TResult> CommunicateWith<TResult>(Func<TResult> func) where TResult : CafisResult
    {
        // 最初のリクエストを実行
        var result = func.Invoke();
        // トークン遷移エラー発生時
        if (result.IsTokenExpired)
        {
            string customerAccessToken;
            RegistCustomerAccessTokenResult registCustomerAccessTokenResult;
            // Any exception from the delegate is rethrown as GetCustomerAccessTokenFailedException
            // with the unwrapped cause, including one wrapped in AggregateException, so callers
            // see one exception type for a failed fetch.
            try
            {
                // トークンを取得
                customerAccessToken = await CafisDelegate.GetCustomerAccessTokenAsync();
            }
            catch (Exception ex)
            {
                // トークン取得時に失敗が発生した場合はエラー
#pragma warning disable CS0168, IDE0059
                throw new GetCustomerAccessTokenFailedException("Get customer access token failed.", Unwrap(ex));
#pragma warning restore CS0168
            }
            // customerAccessToken を Cafis に登録する
            registCustomerAccessTokenResult = RegistCustomerAccessToken(customerAccessToken);
            // A false Result from re-registration ends the call with
            // RegistCustomerAccessTokenFailedException carrying that result, and the original
            // request is not repeated.
            if (!registCustomerAccessTokenResult.Result)
            {
                // customerAccessToken を Cafis への登録に失敗、アプリの再起動が必要
                throw new RegistCustomerAccessTokenFailedException(registCustomerAccessTokenResult);
            }
            // 最初のリクエストを２回目
            result = func.Invoke();
        }
        // Returns the first result when no expiry was reported, otherwise the result of the retry.
        return result;
    }

    /// <summary>
    /// Same refresh-and-retry flow as CommunicateWith, but for a function that returns a task. The
    /// function is awaited both times, so the second call starts only after re-registration has
    /// succeeded.
    /// </summary>
    protected async Task<TResult> CommunicateWithAsync<TResult>(Func<Task<TResult>> func) where TResult : CafisResult
    {
        // 最初のリクエストを実行
        var result = await func.Invoke();
        // トークン遷移エラー発生時
        if (result.IsTokenExpired)
        {
            string customerAccessToken;
            RegistCustomerAccessTokenResult registCustomerAccessTokenResult;
            try
            {
                // トークンを取得
                customerAccessToken = await CafisDelegate.GetCustomerAccessTokenAsync();
            }
            catch (Exception ex)
            {
                // トークン取得時に失敗が発生した場合はエラー
#pragma warning disable CS0168, IDE0059
                throw new GetCustomerAccessTokenFailedException("Get customer access token failed.", Unwrap(ex));
#pragma warning restore CS0168
            }
            // customerAccessToken を Cafis に登録する
            registCustomerAccessTokenResult = RegistCustomerAccessToken(customerAccessToken);
            if (!registCustomerAccessTokenResult.Result)
            {
                // customerAccessToken を Cafis への登録に失敗、アプリの再起動が必要
                throw new RegistCustomerAccessTokenFailedException(registCustomerAccessTokenResult);
            }
            // 最初のリクエストを２回目
            result = await func.Invoke();
        }
        return result;
    }

    // ワンタイムトークンで通信を実行
    protected async Task<TResult> CommunicateWithOneTimeToken<TResult>(string accountMethod, Func<string, TResult> func) where TResult : CafisResult
    {
        // ワンタイムトークンを取得
        return await CommunicateWithAsync(async () =>
        {
            // The one-time-token request has its own expiry retry through CommunicateWith,
            // separate from the outer retry.
            var result = await CommunicateWith(() => RequestAccountOTAToken(accountMethod));
            // A failed token request stops here with CafisException, so func is never called
            // without a usable token.
            if (!result.Result)
            {
                throw new CafisException(result);
            }
            // func is synchronous. If its result reports an expired token, CommunicateWithAsync
            // reruns this whole lambda after the refresh, so a new one-time token is requested
            // before func runs again.
            return func.Invoke(result.Token);
        });
    }
}
