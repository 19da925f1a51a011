/*
 * Runs the member registration, upgrade and add-card flows as chains of server screen requests,
 * ending in card issuance on the device. Most flows first open a session, then send an input
 * request whose response carries a user number, then call IssueNewCardAsync. IssueNewCardAsync
 * fetches an OTP and linkage data through the web API, hands them to the pass provider, and writes
 * the new card's IDm and Cid into the AppState singleton. Each flow increments
 * AppState.NowCardNumber only after every earlier await returns without an exception, and all but
 * the anonymous and add-card flows also set IsLogin. The media-change registration is split in
 * two: the first call delivers a SPNewInitPreResponseData through a callback, and the caller
 * passes that data to MemberRegistrationIdiMediaChange2Async.
 */
using System.Reactive;
using System.Reactive.Linq;
using Android.App;
using BRIVAREN.Constants;
using BRIVAREN.Models;
using BRIVAREN.Models.BRIVAREN;
using BRIVAREN.Repositorys;
using BRIVAREN.Response;
using BRIVAREN.Server;
using BRIVAREN.Util;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.GetCard;
using NorsaRa.Platform.Cryptography;

namespace NorsaRa.Services;

using NorsaRa.Models;
using BRIVAREN.Interfaces;

/// <summary>
/// Holds no per-flow state of its own; everything that outlives a call is written to AppState.
/// </summary>
public class MemberRegistrationService : IMemberRegistrationService {
    #region インスタンス変数
    /// <summary>
    /// These dependencies are set once by the constructor and only read afterwards;
    /// WebAPIRepository_ is used only for the card fetch, while ServerIFRepository_ carries the
    /// screen requests.
    /// </summary>
    private IWebAPI_Repository WebAPIRepository_ { get; set; }
    private IServerIF_Repository ServerIFRepository_ { get; set; }
    private ISEAccessService SEAccessService_ { get; set; }
    /// <summary>
    /// Supplies the SE info for the card request, performs the issuance, and is inactivated at the
    /// end of every IssueNewCardAsync call.
    /// </summary>
    private IPASMOProvider BRIVARENPassProvider_ {get;set;}
    private IAPIParams APIParams_ { get; set; }
    private ICryptoService CryptoService_ { get; set; }
    #endregion
    
    /// <summary>
    /// Stores each argument exactly as given, with no checks, so a null dependency only shows up
    /// when a method first uses it.
    /// </summary>
    public MemberRegistrationService(IWebAPI_Repository webAPIRepository, IServerIF_Repository serverIFRepository,
        ISEAccessService sEAccessService, IPASMOProvider brivarenPassProvider, IAPIParams apiParams,
        ICryptoService cryptoService) {
        WebAPIRepository_ = webAPIRepository;
        ServerIFRepository_ = serverIFRepository;
        SEAccessService_ = sEAccessService;
        BRIVARENPassProvider_ = brivarenPassProvider;
        APIParams_ = apiParams;
        CryptoService_ = cryptoService;
    }
    
    
    /// <summary>
    /// The awaited server result is not returned, so the caller learns only that the call completed
    /// or threw.
    /// </summary>
    public async Task MailAddressCheckAsync(MailAddressInputContext mailAddressInputContext) {
        ENMailAddressInputRequestData request = new ENMailAddressInputRequestData();
        request.EN_RequestType = (int)mailAddressInputContext.Type;
        request.EN_MailAddress1 = mailAddressInputContext.MailAddress;
        var preferencesService = new PreferencesService();
        // The UUID is never put in the request as plain text; only its Base64-encoded ciphertext
        // is sent.
        var encodedUUID = CryptoService_.EncryptToBase64String(preferencesService.GetUserAgentUUID());
        request.EN_EncryptUUID = encodedUUID;

        // Only the Upgrade type sends a card IDm, read from AppState, so it must already be set
        // there (IssueNewCardAsync is one place that sets it); other types leave EN_EncryptIdm at
        // its default.
        if (mailAddressInputContext.Type == MailAddressInputContext.MailAddressInputType.Upgrade) {
            var encodedIdm = CryptoService_.EncryptToBase64String(AppState.GetInstance().CurrentBRIVARENCardIdm);
            request.EN_EncryptIdm = encodedIdm;
        }
        
        await ServerIFRepository_.ENMailAddressInput(request);
    }

    /// <summary>
    /// Sends no personal data: the anonymous request alone yields the user number, and IsLogin is
    /// left as it was.
    /// </summary>
    public async Task MemberRegistrationAnonymousAsync() {
        await RequestSPStartSettionAsync();
        var sPNewInitPreResponseData = await RequestENAnonymousFenranorNext();
        string userNumber = sPNewInitPreResponseData.VA_UserNumber;
        await IssueNewCardAsync(userNumber);
        // Reached only if issuance returned normally, so a failed issue leaves the card count
        // unchanged.
        AppState.GetInstance().NowCardNumber ++;
    }
    
    /// <summary>
    /// Same sequence as the anonymous flow, but the user number comes from the full general-input
    /// request, and success also marks the user as logged in.
    /// </summary>
    public async Task MemberRegistrationAsync(IMemberRegistrationInfo memberRegistrationInfo) {
        await RequestSPStartSettionAsync();
        var sPNewInitPreResponseData = await RequestENGeneralInputAsync(memberRegistrationInfo);
        string userNumber = sPNewInitPreResponseData.VA_UserNumber;
        await IssueNewCardAsync(userNumber);
        AppState.GetInstance().IsLogin = true;
        AppState.GetInstance().NowCardNumber ++;
    }
    
    /// <summary>
    /// First half of the media-change registration; no card is issued here. The caller must take
    /// the data given to callBack and pass it to MemberRegistrationIdiMediaChange2Async.
    /// </summary>
    public async Task MemberRegistrationIdiMediaChangeAsync(IMemberRegistrationInfo memberRegistrationInfo, Action<SPNewInitPreResponseData> callBack) {
        await RequestSPStartSettionAsync();
        // The TargetDataContents this returns is discarded; the needed data arrives later through
        // the MEUserCardInfoInput callback.
        await RequestENGeneralInputIdiMediaChangeAsync(memberRegistrationInfo);

        var request = new MEUserCardInfoInputRequestData();
        await ServerIFRepository_.MEUserCardInfoInput(request, (targetDataContents) => {
            // The lambda returns true and calls callBack only for this screen; for any other
            // screen it returns false and callBack is not called.
            if (targetDataContents.ScreenID.FromRawValue() == ScreenID.MEUserCardInfoGetFromFobNoticeOnDisplay) {
                callBack(SPNewInitPreResponseData.FromTargetDataContents(targetDataContents));
                return true;
            }
            return false;
        });
    }
    
    /// <summary>
    /// Second half of the media-change registration: issues the card for the user number that the
    /// first half delivered, then records login and the extra card.
    /// </summary>
    public async Task MemberRegistrationIdiMediaChange2Async(SPNewInitPreResponseData sPNewInitPreResponseData) {
        string userNumber = sPNewInitPreResponseData.VA_UserNumber;
        await IssueNewCardAsync(userNumber);
        AppState.GetInstance().IsLogin = true;
        AppState.GetInstance().NowCardNumber ++;
    }

    /// <summary>
    /// Unlike the registration flows, it opens no session of its own and issues no card through
    /// IssueNewCardAsync, so CurrentBRIVARENCardIdm and Cid are not changed here.
    /// </summary>
    public async Task MemberUpgradeAsync (IMemberRegistrationInfo memberRegistrationInfo) {
        await RequestENUpgradeInput(memberRegistrationInfo);
        ENUpgradeConfirmResponseData eNUpgradeConfirmResponseData = await RequestENUpgradeConfirm();
        // Linkage data here comes from the confirm response's KH_LinkageData entry rather than
        // from the web API card fetch used by the other flows.
        string linkageData = eNUpgradeConfirmResponseData.EN_Contents["KH_LinkageData"].Text;
        await SEAccessService_.SEAccessAsyncReturnTargetContents(linkageData);
        AppState.GetInstance().IsLogin = true;
        AppState.GetInstance().NowCardNumber ++;
    }
    
    /// <summary>
    /// Adds a card for a user who already has one; IsLogin is not touched.
    /// </summary>
    public async Task AddCardAsync(string brivarenName) {
        await RequestSPStartSettionAsync();
        AppState appState = AppState.GetInstance();
        // The current IDm must be read before IssueNewCardAsync runs, because issuance overwrites
        // it with the new card's IDm.
        await RequestADAddFenranorInputOnDisplay(appState.CurrentBRIVARENCardIdm);
        var sPNewInitPreResponseData = await RequestADAddFenranorInput(brivarenName);
        string userNumber = sPNewInitPreResponseData.VA_UserNumber;
        await IssueNewCardAsync(userNumber);
        AppState.GetInstance().NowCardNumber ++;
    }
    
    
    /// <summary>
    /// Opens a session and returns the server's on-display response unchanged, for the caller to
    /// inspect before any upgrade input.
    /// </summary>
    public async Task<ENUpgradeInputOnDisplayResponseData> GetMemberUpgradeDisplayInfo(string idm, string oneTimeKey) {
        await RequestSPStartSettionAsync();
        var request = new ENUpgradeInputOnDisplayRequestData() {
            EN_Idm = idm,
            EN_OneTimeKey = oneTimeKey
        };
        return await ServerIFRepository_.ENUpgradeInputOnDisplay(request);
    }
    
    
    
    
    
    #region Private

    
    /// <summary>
    /// Each flow except MailAddressCheckAsync and MemberUpgradeAsync starts with this call, before
    /// sending its input request.
    /// </summary>
    private async Task RequestSPStartSettionAsync() {
        await ServerIFRepository_.SPStartSession();
    }
    
    /// <summary>
    /// Maps the registration info onto the general-input request. A null BirthDay sends year, month
    /// and day as 0 each. The credit flag and card type are fixed, whatever the input.
    /// </summary>
    private async Task<SPNewInitPreResponseData> RequestENGeneralInputAsync(IMemberRegistrationInfo memberRegistrationInfo) {
        var request = new ENGeneralInputRequestData()
        {
            EN_MailAddress1 = memberRegistrationInfo.MailAddress,
            EN_CreditNasiFlg = true,
            EN_MailAddress2 = memberRegistrationInfo.PcMailAddress,
            EN_Password = memberRegistrationInfo.Password1,
            EN_FenranorCardName = memberRegistrationInfo.BrivarenName,
            EN_LastNameKanji = memberRegistrationInfo.FamillyName,
            EN_FirstNameKanji = memberRegistrationInfo.GivenName,
            EN_LastNameKana = memberRegistrationInfo.FamillyNameKana,
            EN_FirstNameKana = memberRegistrationInfo.GivenNameKana,
            EN_Birthday_Year = memberRegistrationInfo.BirthDay?.Year ?? 0,
            EN_Birthday_Day = memberRegistrationInfo.BirthDay?.Day ?? 0,
            EN_Birthday_Month = memberRegistrationInfo.BirthDay?.Month ?? 0,
            EN_Sex = GetEnSex(memberRegistrationInfo.Gender),
            EN_ZipCode = memberRegistrationInfo.PostalCode,
            EN_PhoneNumber1 = memberRegistrationInfo.HomePhoneNumber,
            EN_PhoneNumber3 = memberRegistrationInfo.PhoneNumber,
            EN_MailDeliveryServiceFlg = memberRegistrationInfo.MailDelivery,
            EN_ReminderQuestion = memberRegistrationInfo.SecretQuestion,
            EN_ReminderAnswer = memberRegistrationInfo.SecretQuestionAnswer,
            EN_CreditCardEntryFlg = memberRegistrationInfo.RegistrationCreditCard,
            EN_IdiMediaChangeFlg = memberRegistrationInfo.BrivarenMediaChange,
            EN_FenranorType = ENFenranorType.PiTaPa,
            EN_OneTimeKey = memberRegistrationInfo.OneTimeKey
        };
        return await ServerIFRepository_.ENGeneralInput(request);
    }
    
    /// <summary>
    /// Field for field the same request as RequestENGeneralInputAsync but sent to the media-change
    /// endpoint, so a change to one mapping must be repeated in the other and in
    /// RequestENUpgradeInput.
    /// </summary>
    private async Task<TargetDataContents> RequestENGeneralInputIdiMediaChangeAsync(IMemberRegistrationInfo memberRegistrationInfo) {
        var request = new ENGeneralInputRequestData()
        {
            EN_MailAddress1 = memberRegistrationInfo.MailAddress,
            EN_CreditNasiFlg = true,
            EN_MailAddress2 = memberRegistrationInfo.PcMailAddress,
            EN_Password = memberRegistrationInfo.Password1,
            EN_FenranorCardName = memberRegistrationInfo.BrivarenName,
            EN_LastNameKanji = memberRegistrationInfo.FamillyName,
            EN_FirstNameKanji = memberRegistrationInfo.GivenName,
            EN_LastNameKana = memberRegistrationInfo.FamillyNameKana,
            EN_FirstNameKana = memberRegistrationInfo.GivenNameKana,
            EN_Birthday_Year = memberRegistrationInfo.BirthDay?.Year ?? 0,
            EN_Birthday_Day = memberRegistrationInfo.BirthDay?.Day ?? 0,
            EN_Birthday_Month = memberRegistrationInfo.BirthDay?.Month ?? 0,
            EN_Sex = GetEnSex(memberRegistrationInfo.Gender),
            EN_ZipCode = memberRegistrationInfo.PostalCode,
            EN_PhoneNumber1 = memberRegistrationInfo.HomePhoneNumber,
            EN_PhoneNumber3 = memberRegistrationInfo.PhoneNumber,
            EN_MailDeliveryServiceFlg = memberRegistrationInfo.MailDelivery,
            EN_ReminderQuestion = memberRegistrationInfo.SecretQuestion,
            EN_ReminderAnswer = memberRegistrationInfo.SecretQuestionAnswer,
            EN_CreditCardEntryFlg = memberRegistrationInfo.RegistrationCreditCard,
            EN_IdiMediaChangeFlg = memberRegistrationInfo.BrivarenMediaChange,
            EN_FenranorType = ENFenranorType.PiTaPa,
            EN_OneTimeKey = memberRegistrationInfo.OneTimeKey
        };
        return await ServerIFRepository_.ENGeneralInputIdiMediaChange(request);
    }
    
    /// <summary>
    /// Compares against localized resource strings, so the gender text must come from the same
    /// resources in the same locale. Text equal to the Men_C string gives Men; null or any
    /// unmatched text gives Undefined.
    /// </summary>
    private ENSex GetEnSex(string gender) {
        if (gender == Application.Context.GetString(Resource.String.BRIVAREN_IDInfoInput_Men_C)) {
            return ENSex.Men;
        } else if (gender == Application.Context.GetString(Resource.String.BRIVAREN_IDInfoInput_Women_C)) {
            return ENSex.Women;
        }
        return ENSex.Undefined;
    }
    
    /// <summary>
    /// The request is sent with no fields set; the response supplies the user number.
    /// </summary>
    private async Task<SPNewInitPreResponseData> RequestENAnonymousFenranorNext() {
        var request = new ENAnonymousFenranorNextRequestData();
        return await ServerIFRepository_.ENAnonymousFenranorNext(request);
    }
    
    /// <summary>
    /// Returns true only when the server answers with the confirm-request or duplicate-mail screen;
    /// every other screen ID gives false.
    /// </summary>
    private async Task<bool> RequestENGeneralConfirmNextAsync() {
        var request = new ENGeneralConfirmNextRequestData();
        var result = await ServerIFRepository_.ENGeneralConfirmNext(request);
        switch (result.EN_ScreenID) {
            case ScreenID.ENGeneralConfirmConfirmRequest:
            case ScreenID.ENGeneralConfirmDupMailRequest:
                return true;
            default:
                return false;
        }
    }
    
    /// <summary>
    /// Sends an empty no-charge request and returns the server's response as is.
    /// </summary>
    private async Task<SPNewInitPreResponseData> RequestICSFInputAsync() {
        var request = new ICSFInputNoChargeRequestData();
        return await ServerIFRepository_.ICSFInputNoCharge(request);
    }

    /// <summary>
    /// Returns the raw response; callers must check its result code before reading the payload.
    /// </summary>
    private async Task<WebAPIResponse<ResponsePayload>> RequestGetCardAsync(WebAPIRequest<RequestPayload> request) {
        return await WebAPIRepository_.getCard(request);
    }
    
    /// <summary>
    /// Asks the web API for card data for this user number and this device's SE, has the provider
    /// issue the card, and stores the issued IDm and Cid.
    /// </summary>
    private async Task IssueNewCardAsync(string userNumber) {
        try {
            var appState = AppState.GetInstance();
            var request = new WebAPIRequest<RequestPayload>();
            request.Payload.UserNumber = userNumber;
            var seInfo = await BRIVARENPassProvider_.GetSeInfoAsync();
            request.Payload.SeType = seInfo.SeType;
            request.Payload.SeId = seInfo.SeId;
            request.Payload.SepId = seInfo.SepId;
            // The three SE fields must be filled before this call, since they identify the device
            // the card is issued to.
            var gerCardResponseData = await RequestGetCardAsync(request);
            // The result code is checked before the payload is read, so Otp and LinkageData are
            // only used once that check has returned.
            WebAPIUtil.CheckWebAPIResultCodeError(gerCardResponseData);
            var otp = gerCardResponseData.Payload.Otp;
            var linkageData = gerCardResponseData.Payload.LinkageData;
            var issuedPass =
                await BRIVARENPassProvider_.IssueNewCard(linkageData, otp);
            
            // Updated only after the provider returns, so later calls that read
            // CurrentBRIVARENCardIdm see the newly issued card.
            appState.ChangeCurrentBRIVARENCardIdm(issuedPass.IDm);
            appState.ChangeCurrentBRIVARENCardCid(issuedPass.Cid);
        }
        finally {
            // Runs after success and after any exception in the fetch or issue steps, so the
            // provider is inactivated either way. If Inactivate itself throws, that exception
            // replaces the original one.
            await BRIVARENPassProvider_.Inactivate();
        }
    }
    
    /// <summary>
    /// Returns the server's response directly, without checking it.
    /// </summary>
    private async Task<IssueNewCardResponseData>  RequestIssueNewCardAsync(IssueNewCardRequestData request) {
        return await ServerIFRepository_.IssueNewCard(request);
    }
    
    /// <summary>
    /// The request carries only the IDm passed in.
    /// </summary>
    private async Task<ADAddFenranorInputOnDisplayResponseData>    RequestADAddFenranorInputOnDisplay(string idm) {
        var request = new ADAddFenranorInputOnDisplayRequestData()
        {
            AD_Idm = idm
        };
        return await ServerIFRepository_.ADAddFenranorInputOnDisplay(request);
    }
    
    /// <summary>
    /// Card type and radio button ID (0) are fixed; only the card name comes from the caller.
    /// </summary>
    private async Task<SPNewInitPreResponseData>    RequestADAddFenranorInput(string brivarenName) {
        var request = new ADAddFenranorInputRequestData()
        {
            EN_FenranorType = ADAddFenranorInputRequestData.FenranorType.PiTaPa,
            AD_FenranorCardName = brivarenName,
            AD_RadioButtonId = 0
        };
        return await ServerIFRepository_.ADAddFenranorInput(request);
    }
    
    /// <summary>
    /// Same personal fields as the general-input request, but without the media-change flag, card
    /// type and one-time key.
    /// </summary>
    private async Task<ENUpgradeInputResponseData> RequestENUpgradeInput(IMemberRegistrationInfo memberRegistrationInfo) {
        var request = new ENUpgradeInputRequestData()
        {
            EN_MailAddress1 = memberRegistrationInfo.MailAddress,
            EN_CreditNasiFlg = true,
            EN_MailAddress2 = memberRegistrationInfo.PcMailAddress,
            EN_Password = memberRegistrationInfo.Password1,
            EN_FenranorCardName = memberRegistrationInfo.BrivarenName,
            EN_LastNameKanji = memberRegistrationInfo.FamillyName,
            EN_FirstNameKanji = memberRegistrationInfo.GivenName,
            EN_LastNameKana = memberRegistrationInfo.FamillyNameKana,
            EN_FirstNameKana = memberRegistrationInfo.GivenNameKana,
            EN_Birthday_Year = memberRegistrationInfo.BirthDay?.Year ?? 0,
            EN_Birthday_Day = memberRegistrationInfo.BirthDay?.Day ?? 0,
            EN_Birthday_Month = memberRegistrationInfo.BirthDay?.Month ?? 0,
            EN_Sex = GetEnSex(memberRegistrationInfo.Gender),
            EN_ZipCode = memberRegistrationInfo.PostalCode,
            EN_PhoneNumber1 = memberRegistrationInfo.HomePhoneNumber,
            EN_PhoneNumber3 = memberRegistrationInfo.PhoneNumber,
            EN_MailDeliveryServiceFlg = memberRegistrationInfo.MailDelivery,
            EN_ReminderQuestion = memberRegistrationInfo.SecretQuestion,
            EN_ReminderAnswer = memberRegistrationInfo.SecretQuestionAnswer,
            EN_CreditCardEntryFlg = memberRegistrationInfo.RegistrationCreditCard
        };
        return await ServerIFRepository_.ENUpgradeInput(request);
    }

    /// <summary>
    /// Sends an empty confirm request; MemberUpgradeAsync reads KH_LinkageData from the response's
    /// EN_Contents.
    /// </summary>
    private async Task<ENUpgradeConfirmResponseData> RequestENUpgradeConfirm() {
        var request = new ENUpgradeConfirmRequestData();
        return await ServerIFRepository_.ENUpgradeConfirm(request);
    }
    
    /// <summary>
    /// Passes the response's idm and cid, with the value 10000, to the provider's three-argument
    /// IssueNewCard.
    /// </summary>
    private async Task MakeJsonBrivarenCard_(IssueNewCardResponseData issueNewCardResponse) {
        await BRIVARENPassProvider_.IssueNewCard(issueNewCardResponse.idm, issueNewCardResponse.cid, 10000);
    }
    #endregion
}
