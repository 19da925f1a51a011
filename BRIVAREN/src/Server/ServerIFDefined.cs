/*
 * Holds the per-page request methods that sit on top of the shared transport in ServerIF. Most
 * form methods follow one path: RequestUri joins FRMP or FRMPSTL to a page path and may append the
 * stored session ID. FormParamSerializer turns the request object into form fields, and
 * PostFormAsync posts them as Shift-JIS. A handler passed to Expected then swaps the parsed
 * TargetDataContents or JObject for a typed model or an UnexpectedScreenID. Errors in the reply
 * stay inside the returned stream, while URL and transport failures surface as ApplicationError.
 * SPStartSession, SPFenranorRegistInfoCheck, SFAIPayCharge and Step1 write session state, and
 * later calls that append a session ID read whatever these stored last.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using LanneTia.Session;
using BRIVAREN.Response;
using BRIVAREN.Helper.Form;
using System.Collections.Generic;
using IO.Swagger.Model;
using BRIVAREN.Constants;
using BRIVAREN.Exceptions;

namespace BRIVAREN.Server
{
    public partial class ServerIF
    {
        /// <summary>
        /// Empty by default, which leaves the Basic Authorization header off (see createClient).
        /// </summary>
        public string BasicAuthUserName { get; set; } = "";
        /// <summary>
        /// Like the user name, this is read again by createClient for each HttpClient it builds.
        /// Changing it between calls therefore changes the Authorization header of the next request
        /// without building a new ServerIF.
        /// </summary>
        public string BasicAuthPassword { get; set; } = "";
        // ADAddFenranorInputOnDisplay
        public async Task<ResponseStream<ADAddFenranorInputOnDisplayResponseData>>
            ADAddFenranorInputOnDisplay(ADAddFenranorInputOnDisplayRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ka/ad/ADAddFenranorInput.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // Each form method builds its parameters from the request object with
            // FormParamSerializer before sending.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<ADAddFenranorInputOnDisplayResponseData> response =
                await PostFormAsync<ADAddFenranorInputOnDisplayResponseData>(uri, parameters);

            // The handler runs only when the reply parsed as TargetDataContents. Set replaces that
            // with the typed model in the same stream.
            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    // FromTargetDataContents gets the whole parsed contents with no screen ID
                    // test. Every screen except commonMessage is converted into this model;
                    // parseResponse has already wrapped commonMessage as MsMessageResponseData.
                    response.Set(ADAddFenranorInputOnDisplayResponseData.FromTargetDataContents(contents));
                });
            // The stream is returned whatever the reply held. It may be the converted model, a
            // message wrapper, a non-form reply as parsed, or an exception that parseResponse
            // stored instead of throwing.
            return response;
        }

        // ADAddFenranorInput
        public async Task<ResponseStream<SPNewInitPreResponseData>>
            ADAddFenranorInput(ADAddFenranorInputRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ka/ad/ADAddFenranorInput.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // This post goes to the same page as ADAddFenranorInputOnDisplay. Only the request
            // type, and so the set of serialized fields, tells the two calls apart.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<SPNewInitPreResponseData> response =
                await PostFormAsync<SPNewInitPreResponseData>(uri, parameters);

            // Only addFenranorConfirm and newInitPre screens become a model. A screen ID that is
            // unknown or null is recorded as UnexpectedScreenID, not thrown.
            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    // The raw text is mapped once to the enum, so the tests below compare enum
                    // values and not strings. passwordLogin does the opposite.
                    var screenID = ScreenIDExtensions.FromRawValue(contents.ScreenID);
                    if (screenID.HasValue &&
                    (
                        screenID.Value == ScreenID.addFenranorConfirm ||
                        screenID.Value == ScreenID.newInitPre
                    ))
                    {
                        // Both accepted screens map to the same SPNewInitPreResponseData, and this
                        // code keeps no record of which of the two screens it was.
                        var model = SPNewInitPreResponseData.FromTargetDataContents(contents);
                        response.Set(model);
                    }
                    else
                    {
                        // The raw ScreenID text is passed on, not the mapped value. The caller
                        // therefore sees what the server sent even when FromRawValue could not
                        // read it.
                        response.Set(new UnexpectedScreenID(contents.ScreenID));
                    }
                });
            return response;
        }

        // ADAddFenranorConfirmNext
        public async Task<ResponseStream<ADAddFenranorConfirmNextResponseData>>
            ADAddFenranorConfirmNext(ADAddFenranorConfirmNextRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ka/ad/ADAddFenranorConfirm.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // ADAddFenranorConfirmNext and ADAddFenranorConfirmRegister post to the same confirm
            // page and differ in request type and in how the reply is read.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<ADAddFenranorConfirmNextResponseData> response =
                await PostFormAsync<ADAddFenranorConfirmNextResponseData>(uri, parameters);

            // Any screen ID other than the two charge screens is reported as UnexpectedScreenID.
            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    var screenID = ScreenIDExtensions.FromRawValue(contents.ScreenID);
                    if (screenID.HasValue &&
                    (
                        screenID.Value == ScreenID.sfCharge ||
                        screenID.Value == ScreenID.sfChargeCommuterPass
                    ))
                    {
                        // Only the screen ID is returned; the caller uses it to choose the next
                        // charge page.
                        var model = new ADAddFenranorConfirmNextResponseData {
                            AD_ScreenID = screenID.Value
                        };
                        // The model carries only the enum value and drops the contents.
                        // ENUpgradeInput keeps them.
                        response.Set(model);
                    }
                    else
                    {
                        response.Set(new UnexpectedScreenID(contents.ScreenID));
                    }
                });
            return response;
        }

        // ADAddFenranorConfirmRegister
        public async Task<ResponseStream<SPNewInitPreResponseData>>
            ADAddFenranorConfirmRegister(ADAddFenranorConfirmRegisterRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ka/ad/ADAddFenranorConfirm.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // Posts to the same page as ADAddFenranorConfirmNext. Only the request fields and the
            // handling of the reply below differ.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<SPNewInitPreResponseData> response =
                await PostFormAsync<SPNewInitPreResponseData>(uri, parameters);

            // No screen ID check is made here, unlike ADAddFenranorInput, even though both return the
            // same type.
            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    var model = SPNewInitPreResponseData.FromTargetDataContents(contents);
                    response.Set(model);
                });
            // The model here can come from any screen, so a caller that needs to know which screen
            // followed must read it from the model's own data.
            return response;
        }

        // CMAnnouncement
        public async Task<ResponseStream<MesiaXML>> CMAnnouncement(
            CMAnnouncementRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            var uri = RequestUri(FRMPSTL + "/ai/cm/CMAnnouncement.aspx", false);

            // HTTP Parameters 組立
            Dictionary<string, string> parameters;
            // The fields go into the URL of a GET and not into a Shift-JIS form body, so their
            // encoding is whatever TextUtil.QueryString produces. For a path with no query and
            // fields {A:1}, the URL ends in ?A=1.
            FormParamSerializer.Serialize(requestData, out parameters);
            // Serialized request fields become query parameters of this GET. Any names already in
            // the URL are kept unless a field has the same name.
            uri = RequestUri(uri.ToString(), parameters);

            // アクセス
            ResponseStream<MesiaXML> response = await GetAsync<MesiaXML>(uri);
            // Passing null as the handler accepts the parsed XML as it is, with no conversion.
            response.Expected<MesiaXML>(
                null
                );
            // Returned with the XML wrapper from parseResponse as the expected value. No
            // conversion handler runs in this method.
            return response;
        }
        // CMRecoveryStart
        public async Task<ResponseStream<MesiaXML>> CMRecoveryStart(
            CMRecoveryStartRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            var uri = RequestUri(FRMPSTL + "/ai/cm/CMRecoveryStart.aspx", false);

            // HTTP Parameters 組立
            Dictionary<string, string> parameters;
            // The same kind of request fields as in CMAnnouncement are sent here, but as a POST
            // body. The page is on FRMPSTL and no session ID is added.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<MesiaXML> response = await PostFormAsync<MesiaXML>(uri, parameters);
            // No handler is given, so the only conversion applied is the one in parseResponse,
            // which pairs an XML reply with the URI that was requested.
            response.Expected<MesiaXML>(
                null
                );
            return response;
        }

        // CMAnnouncementDC
        public async Task<ResponseStream<CMAnnouncementDCResponseData>> CMAnnouncementDC()
        {
            // URI 組立(RequestURI内でsessionID追加)
            var uri = RequestUri(FRMPSTL + "/ai/cm/CMAnnouncementDC.aspx", false);

            // アクセス
            ResponseStream<CMAnnouncementDCResponseData> response =
                await PostFormAsync<CMAnnouncementDCResponseData>(uri, null);
            // There is no request object; the URL alone says what is asked. A TargetDataContents
            // reply is turned into the typed model with no screen ID test.
            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    // CMAnnouncementDCResponseData builds itself from the contents, so any field
                    // this model needs must be present in the server's reply.
                    var model = CMAnnouncementDCResponseData.FromTargetDataContents(contents);
                    response.Set(model);
                }
                );
            // A failure in FromTargetDataContents is thrown from the handler. How that reaches the
            // caller is decided inside ResponseStream.Expected.
            return response;
        }

        // DCPass
        public async Task<ResponseStream<DCPassResponseData>>
            DCPass(DCPassRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMPSTL}/ai/dc/DCPass.aspx", addSessionID: false);

            // HTTP Parameters 組立
            Dictionary<string, string> parameters;
            // All four DC methods share this shape: a FRMPSTL page under /ai/dc, no session ID,
            // and a TargetDataContents reply converted with no screen ID test.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<DCPassResponseData> response =
                await PostFormAsync<DCPassResponseData>(uri, parameters);

            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    // Each DC model type has its own FromTargetDataContents. Adding a field to a
                    // reply means changing that converter, not this method.
                    var model = DCPassResponseData.FromTargetDataContents(contents);
                    response.Set(model);
                });
            return response;
        }

        // DCGreenTicket
        public async Task<ResponseStream<DCGreenTicketResponseData>>
            DCGreenTicket(DCGreenTicketRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMPSTL}/ai/dc/DCGreenTicket.aspx", addSessionID: false);

            // HTTP Parameters 組立
            Dictionary<string, string> parameters;
            // Same pattern as DCPass, pointed at the green ticket page. The request object's
            // fields alone decide the form body.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<DCGreenTicketResponseData> response =
                await PostFormAsync<DCGreenTicketResponseData>(uri, parameters);

            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    // The converted model replaces the parsed contents in the same stream, so the
                    // caller never sees the raw TargetDataContents on success.
                    var model = DCGreenTicketResponseData.FromTargetDataContents(contents);
                    response.Set(model);
                });
            return response;
        }

        // DCExpressTicket
        public async Task<ResponseStream<DCExpressTicketResponseData>>
            DCExpressTicket(DCExpressTicketRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMPSTL}/ai/dc/DCExpressTicket.aspx", addSessionID: false);

            // HTTP Parameters 組立
            Dictionary<string, string> parameters;
            // Same pattern as DCPass, for the express ticket page, again on FRMPSTL and without a
            // session ID.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<DCExpressTicketResponseData> response =
                await PostFormAsync<DCExpressTicketResponseData>(uri, parameters);

            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    var model = DCExpressTicketResponseData.FromTargetDataContents(contents);
                    response.Set(model);
                });
            return response;
        }

        // DCAllTicket
        public async Task<ResponseStream<DCAllTicketResponseData>>
            DCAllTicket(DCAllTicketRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMPSTL}/ai/dc/DCAllTicket.aspx", addSessionID: false);

            // HTTP Parameters 組立
            Dictionary<string, string> parameters;
            // Same pattern as DCPass for the page that lists all tickets. None of the four DC
            // calls depends on a stored session.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<DCAllTicketResponseData> response =
                await PostFormAsync<DCAllTicketResponseData>(uri, parameters);

            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    var model = DCAllTicketResponseData.FromTargetDataContents(contents);
                    response.Set(model);
                });
            return response;
        }

        // ENMailAddressInput
        // メール連携入力
        public async Task<ResponseStream<ENMailAddressInputResponseData>>
            ENMailAddressInput(ENMailAddressInputRequestData requestData)
        {
            // This is a compact form of the common pattern and behaves like the longer ones: it
            // appends the session ID, posts the fields and converts the contents without a screen
            // test.
            Uri uri = RequestUri($"{FRMP}/ka/en/ENMailAddressInput.aspx", addSessionID: true);

            Dictionary<string, string> parameters;
            FormParamSerializer.Serialize(requestData, out parameters);

            ResponseStream<ENMailAddressInputResponseData> response =
                await PostFormAsync<ENMailAddressInputResponseData>(uri, parameters);

            // Although the lambda is a single expression, it writes the model into the same stream
            // it was registered on, as the longer handlers do.
            response.Expected<TargetDataContents>(
                (TargetDataContents contents) => response.Set(ENMailAddressInputResponseData.FromTargetDataContents(contents)));
            return response;
        }

        // ENGeneralInput
        // 科目の新規購入系、経由地修正
        public async Task<ResponseStream<SPNewInitPreResponseData>>
            ENGeneralInput(ENGeneralInputRequestData requestData)
        {
            // 科目の新規購入系はセッションが存在しない
            if (requestData.EN_IdiMediaChangeFlg)
            {
                // This method is for the flag-false case only. The flag-true case must use
                // ENGeneralInputIdiMediaChange, which hands back the raw contents.
                throw new ArgumentException("requestData.EN_IdiMediaChangeFlg is not false");
            }

            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ka/en/ENGeneralInput.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // The same page also serves ENGeneralInputIdiMediaChange. The guard above keeps the
            // two apart, because this method only accepts the two screens tested below.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<SPNewInitPreResponseData> response =
                await PostFormAsync<SPNewInitPreResponseData>(uri, parameters);

            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    // An unmapped or null raw value gives no enum value and so can never equal
                    // generalConfirm or newInitPre.
                    var screenID = ScreenIDExtensions.FromRawValue(contents.ScreenID);
                    // Accepts generalConfirm or newInitPre. Any other screen is recorded as
                    // UnexpectedScreenID.
                    if (screenID.HasValue &&
                    (
                        screenID.Value == ScreenID.generalConfirm ||
                        screenID.Value == ScreenID.newInitPre
                    ))
                    {
                        var model = SPNewInitPreResponseData.FromTargetDataContents(contents);
                        // Both allowed screens become the same model type, as in
                        // ADAddFenranorInput.
                        response.Set(model);
                    }
                    else
                    {
                        response.Set(new UnexpectedScreenID(contents.ScreenID));
                    }
                }
                );
            return response;
        }

        /// <summary>
        /// Handles the same page as ENGeneralInput with the flag true. The raw contents are
        /// returned, because the next screen is not fixed here.
        /// </summary>
        public async Task<ResponseStream<TargetDataContents>>
            ENGeneralInputIdiMediaChange(ENGeneralInputRequestData requestData)
        {
            // 鉄道の種類変更はセッションを開始する
            if (!requestData.EN_IdiMediaChangeFlg)
            {
                // Called with the flag false, this throws before any request is sent.
                throw new ArgumentException("requestData.EN_IdiMediaChangeFlg is not true");
            }
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ka/en/ENGeneralInput.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // With the flag true, the reply is returned unconverted, so reading the ScreenID and
            // choosing the next step are left to the caller.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<TargetDataContents> response =
                await PostFormAsync<TargetDataContents>(uri, parameters);

            // There is no handler, so any screen passes through. A commonMessage reply is already
            // an MsMessageResponseData from parseResponse.
            response.Expected<TargetDataContents>(
                null
                );
            return response;
        }

        // ENUpgradeInputOnDisplay
        public async Task<ResponseStream<ENUpgradeInputOnDisplayResponseData>>
            ENUpgradeInputOnDisplay(ENUpgradeInputOnDisplayRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ka/en/ENUpgradeInput.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // OnDisplay and the two calls after it all post to ENUpgradeInput.aspx. Which action
            // is meant shows only in the request type that is serialized.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<ENUpgradeInputOnDisplayResponseData> response =
                await PostFormAsync<ENUpgradeInputOnDisplayResponseData>(uri, parameters);

            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    // There is no screen ID test here, unlike ENUpgradeInput below, which posts to
                    // the same page and accepts only upgradeConfirm.
                    var model = ENUpgradeInputOnDisplayResponseData.FromTargetDataContents(contents);
                    response.Set(model);
                });
            return response;
        }

        // ENUpgradeInput
        public async Task<ResponseStream<ENUpgradeInputResponseData>>
            ENUpgradeInput(ENUpgradeInputRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ka/en/ENUpgradeInput.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // Second of the three calls to ENUpgradeInput.aspx. It expects the upgradeConfirm
            // screen back.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<ENUpgradeInputResponseData> response =
                await PostFormAsync<ENUpgradeInputResponseData>(uri, parameters);

            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    var screenID = ScreenIDExtensions.FromRawValue(contents.ScreenID);
                    // Only upgradeConfirm is accepted; the whole contents are kept alongside the
                    // screen ID for the confirm step.
                    if (screenID.HasValue && screenID.Value == ScreenID.upgradeConfirm)
                    {
                        // EN_Contents holds the full parsed reply, so every field of the
                        // upgradeConfirm screen stays available next to the enum value.
                        var model = new ENUpgradeInputResponseData {
                            EN_ScreenID = screenID.Value,
                            EN_Contents = contents
                        };
                        response.Set(model);
                    }
                    else
                    {
                        // Any other screen, including another known one, becomes
                        // UnexpectedScreenID with the raw text the server sent.
                        response.Set(new UnexpectedScreenID(contents.ScreenID));
                    }
                });
            return response;
        }

        // ENUpgradeInputReturn
        public async Task<ResponseStream<TargetDataContents>>
            ENUpgradeInputReturn(ENUpgradeInputReturnRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ka/en/ENUpgradeInput.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // Third call to the same page. The reply is taken raw, with no screen test and no
            // model.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<TargetDataContents> response =
                await PostFormAsync<TargetDataContents>(uri, parameters);

            response.Expected<TargetDataContents>(
                null
                );
            return response;
        }

        // ENSecurityCodeInput
        public async Task<ResponseStream<ENSecurityCodeInputResponseData>>
            ENSecurityCodeInput(ENSecurityCodeInputRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ka/en/ENSecurityCodeInput.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // Posts to the security code page with the session ID. The reply is wrapped but not
            // restricted to a set of screens.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<ENSecurityCodeInputResponseData> response =
                await PostFormAsync<ENSecurityCodeInputResponseData>(uri, parameters);

            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    // No list of allowed screens is used. The caller reads from EN_ScreenID which
                    // screen followed, and the full contents travel with it.
                    var screenID = ScreenIDExtensions.FromRawValue(contents.ScreenID);
                    // Any known screen ID is accepted here. Only an ID that cannot be parsed is
                    // reported as unexpected.
                    if (screenID.HasValue)
                    {
                        // The contents are kept whole, so a caller can act on whichever screen
                        // arrived without sending the request again.
                        var model = new ENSecurityCodeInputResponseData {
                            EN_ScreenID = screenID.Value,
                            EN_Contents = contents
                        };
                        response.Set(model);
                    }
                    else
                    {
                        response.Set(new UnexpectedScreenID(contents.ScreenID));
                    }
                });
            return response;
        }

        // ENGeneralConfirmNext
        public async Task<ResponseStream<ENGeneralConfirmNextResponseData>>
            ENGeneralConfirmNext(ENGeneralConfirmNextRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ka/en/ENGeneralConfirm.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // Posts to ENGeneralConfirm.aspx. ENGeneralConfirmRegister uses the same page and
            // accepts any screen.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<ENGeneralConfirmNextResponseData> response
                = await PostFormAsync<ENGeneralConfirmNextResponseData>(uri, parameters);

            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    var screenID = ScreenIDExtensions.FromRawValue(contents.ScreenID);
                    // Same two-charge-screen rule as ADAddFenranorConfirmNext.
                    if (screenID.HasValue &&
                        (
                        screenID.Value == ScreenID.sfCharge ||
                        screenID.Value == ScreenID.sfChargeCommuterPass
                    ))
                    {
                        // Only the screen ID is kept, in the same shape as
                        // ADAddFenranorConfirmNextResponseData. The contents are dropped.
                        var model = new ENGeneralConfirmNextResponseData {
                            EN_ScreenID = screenID.Value,
                        };
                        response.Set(model);
                    }
                    else
                    {
                        response.Set(new UnexpectedScreenID(contents.ScreenID));
                    }
                }
                );
            return response;
        }

        // ENGeneralConfirmRegister
        public async Task<ResponseStream<SPNewInitPreResponseData>>
            ENGeneralConfirmRegister(ENGeneralConfirmRegisterRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ka/en/ENGeneralConfirm.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // Same confirm page as ENGeneralConfirmNext. Here any screen is accepted, while Next
            // allows only the two charge screens.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<SPNewInitPreResponseData> response
                = await PostFormAsync<SPNewInitPreResponseData>(uri, parameters);

            response.Expected<TargetDataContents>(
                 (TargetDataContents contents) =>
                 {
                     // The model can come from whichever screen the server returned, since nothing
                     // checks ScreenID before this conversion.
                     var model = SPNewInitPreResponseData.FromTargetDataContents(contents);
                     response.Set(model);
                 }
                );
            return response;
        }

        // ENUpgradeConfirm
        public async Task<ResponseStream<ENUpgradeConfirmResponseData>>
            ENUpgradeConfirm(ENUpgradeConfirmRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ka/en/ENUpgradeConfirm.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // Posts to ENUpgradeConfirm.aspx with the session ID, after the ENUpgradeInput step
            // that accepted upgradeConfirm.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<ENUpgradeConfirmResponseData> response =
                await PostFormAsync<ENUpgradeConfirmResponseData>(uri, parameters);

            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    var screenID = ScreenIDExtensions.FromRawValue(contents.ScreenID);
                    // There is no HasValue check here; a screen ID that cannot be parsed makes
                    // .Value throw inside the handler.
                    var model = new ENUpgradeConfirmResponseData {
                        EN_ScreenID = screenID.Value,
                        EN_Contents = contents
                    };
                    // The contents are stored whole next to the screen ID, as in
                    // ENSecurityCodeInput.
                    response.Set(model);
                });
            return response;
        }

        // ENAnonymousFenranorNext
        public async Task<ResponseStream<SPNewInitPreResponseData>>
            ENAnonymousFenranorNext(ENAnonymousFenranorNextRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ka/en/ENAnonymousFenranor.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // Next and Register both post to ENAnonymousFenranor.aspx and read replies the same
            // way. Only the request type differs.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<SPNewInitPreResponseData> response =
                await PostFormAsync<SPNewInitPreResponseData>(uri, parameters);

            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    // No screen test is made, so every TargetDataContents reply except
                    // commonMessage becomes SPNewInitPreResponseData.
                    var model = SPNewInitPreResponseData.FromTargetDataContents(contents);
                    response.Set(model);
                });
            return response;
        }

        // ENAnonymousFenranorRegister
        public async Task<ResponseStream<SPNewInitPreResponseData>>
            ENAnonymousFenranorRegister(ENAnonymousFenranorRegisterRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ka/en/ENAnonymousFenranor.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // Second call to ENAnonymousFenranor.aspx. Its body matches ENAnonymousFenranorNext
            // apart from the request type.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<SPNewInitPreResponseData> response =
                await PostFormAsync<SPNewInitPreResponseData>(uri, parameters);

            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    var model = SPNewInitPreResponseData.FromTargetDataContents(contents);
                    response.Set(model);
                });
            return response;
        }

        // ENIdmDuplicationCheck
        public async Task<ResponseStream<TargetDataContents>>
            ENIdmDuplicationCheck(ENIdmDuplicationCheckRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ka/en/ENIdmDuplicationCheck.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // The duplication check result is returned as raw contents. This method reads none of
            // its fields.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<TargetDataContents> response =
                await PostFormAsync<TargetDataContents>(uri, parameters);

            // There is no handler, so the caller gets TargetDataContents, a message wrapper, or
            // whatever else parseResponse stored.
            response.Expected<TargetDataContents>(
                null
                );
            return response;
        }

        // ETAIExpressTicketPurchaseRefund
        public async Task<ResponseStream<MesiaXML>>
            ETAIExpressTicketPurchaseRefund(ETAIExpressTicketPurchaseRefundRequestData requestData)
        {
            // Purchase, refund and quick purchase post to the same page; only the request fields
            // differ.
            return await ETAIExpressTicket(requestData);
        }

        /// <summary>
        /// Quick purchase shares the helper with purchase and refund. None of the three makes a
        /// screen check.
        /// </summary>
        public async Task<ResponseStream<MesiaXML>>
            ETAIExpressTicketQuickPurchase(ETAIExpressTicketQuickPurchaseRequestData requestData)
        {
            // Forwarding keeps the public method typed while the helper accepts any object.
            return await ETAIExpressTicket(requestData);
        }

        /// <summary>
        /// requestData is object so that more than one request type can share this helper.
        /// FormParamSerializer chooses the fields from the runtime type.
        /// </summary>
        private async Task<ResponseStream<MesiaXML>> ETAIExpressTicket(object requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ai/et/ETAIExpressTicket.aspx", addSessionID: false);

            // postData 組立
            Dictionary<string, string> parameters;
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<MesiaXML> response =
                await PostFormAsync<MesiaXML>(uri, parameters);

            // The express ticket page on FRMP is posted without the session ID, and its XML reply
            // is returned in the wrapper parseResponse built, together with the request URI.
            response.Expected<MesiaXML>(
                null
                );
            return response;
        }

        // ETTicketPurchaseConfirm
        public async Task<ResponseStream<TargetDataContents>> ETTicketPurchaseConfirm(
            ETTicketPayRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/et/bo/ETTicketPurchaseConfirm.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // ETTicketPurchaseConfirm and ETTicketChangeConfirm take the same
            // ETTicketPayRequestData and differ only in the page. Both append the session ID.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<TargetDataContents> response =
                await PostFormAsync<TargetDataContents>(uri, parameters);

            // The reply is returned raw, so any screen check is left to the caller.
            response.Expected<TargetDataContents>(
                null
                );
            return response;
        }

        // ETTicketChangeConfirm
        public async Task<ResponseStream<TargetDataContents>> ETTicketChangeConfirm(
            ETTicketPayRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/et/bo/ETTicketChangeConfirm.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // The change confirm page takes the same request type as purchase confirm, so one
            // request object can be sent to either page.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<TargetDataContents> response =
                await PostFormAsync<TargetDataContents>(uri, parameters);

            response.Expected<TargetDataContents>(
                null
                );
            return response;
        }

        // getCard
        public async Task<ResponseStream<GetCardResponseData>>
            getCard(GetCardRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            var uri = new Uri(GetCardURL);

            // HTTP Parameters 組立
            string requestJson = requestData.ToJson().ToString();

            // アクセス
            ResponseStream<GetCardResponseData> response =
                await PostJsonAsync<GetCardResponseData>(uri, requestJson);

            // The handler runs only for a JSON object reply; an XML or form reply stays as it was
            // parsed.
            response.Expected<JObject>(
                (JObject json) =>
                {
                    // This handler is reached only after a send to GetCardURL. That URL is used as
                    // given: it gets no FRMP path and no session ID. If new Uri rejects the URL,
                    // it throws before PostJsonAsync's try, so the error is not turned into
                    // ApplicationError.
                    var model = GetCardResponseData.FromJson(json);
                    // The typed card model replaces the JObject in the stream on success.
                    response.Set(model);
                });
            return response;
        }

        // GRAIGreenTicketPurchaseRefund
        public async Task<ResponseStream<MesiaXML>>
            GRAIGreenTicketPurchaseRefund(GRAIGreenTicketPurchaseRefundRequestData requestData)
        {
            // The refund inquiry goes through the same helper and page as purchase.
            return await GRAIGreenTicket(requestData);
        }

        // GRAIGreenTicket
        // 払戻照会も同じURLにアクセスする
        private async Task<ResponseStream<MesiaXML>>
            GRAIGreenTicket(object requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ai/gr/GRAIGreenTicket.aspx", addSessionID: false);

            // postData 組立
            Dictionary<string, string> parameters;
            // The green ticket page on FRMP is posted without the session ID, and its XML reply is
            // kept as parseResponse built it.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<MesiaXML> response =
                await PostFormAsync<MesiaXML>(uri, parameters);

            response.Expected<MesiaXML>(
                null
                );
            return response;
        }

        // GRConfirmPay
        public async Task<ResponseStream<TargetDataContents>> GRConfirmPay(
            GRConfirmPayRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/kh/gr/GRConfirm.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // The green ticket pay confirm page lives under /kh/gr and appends the session ID,
            // unlike the /ai/gr purchase page above.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<TargetDataContents> response =
                await PostFormAsync<TargetDataContents>(uri, parameters);

            // The contents come back unconverted for the caller to read.
            response.Expected<TargetDataContents>(
                null
                );
            return response;
        }

        // ICSFInputCreditCharge
        [Obsolete("PASMO版では廃止", true)]
        public async Task<ResponseStream<SPNewInitPreResponseData>>
            ICSFInputCreditCharge(ICSFInputCreditChargeRequestData requestData)
        {
            // With error set to true, Obsolete makes any direct call to this method fail to
            // compile. The body still forwards to ICSFInputCharge like the two methods below.
            return await ICSFInputCharge(requestData);
        }

        // ICSFInputPayCharge
        public async Task<ResponseStream<SPNewInitPreResponseData>>
            ICSFInputPayCharge(ICSFInputPayChargeRequestData requestData)
        {
            // Pay charge and no-charge share one helper and one page. Only the serialized request
            // fields differ.
            return await ICSFInputCharge(requestData);
        }

        // ICSFInputNoCharge
        public async Task<ResponseStream<SPNewInitPreResponseData>>
            ICSFInputNoCharge(ICSFInputNoChargeRequestData requestData)
        {
            // The no-charge variant also expects newInitPre, because the helper applies one screen
            // rule to every caller.
            return await ICSFInputCharge(requestData);
        }

        // ICSFInput(ICSFInputCharge)
        private async Task<ResponseStream<SPNewInitPreResponseData>>
            ICSFInputCharge(object requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/kh/ic/ICSFInput.aspx", addSessionID: false);

            // postData 組立
            Dictionary<string, string> parameters;
            // Same page as ICSFInputIssueTeiki, which does send the session ID; the two differ in
            // this.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<SPNewInitPreResponseData> response =
                await PostFormAsync<SPNewInitPreResponseData>(uri, parameters);

            // Only newInitPre is accepted from this page. Any other known screen, and any unknown
            // one, becomes UnexpectedScreenID.
            response.Expected<TargetDataContents>(
                (TargetDataContents contents) => {
                    var screenID = ScreenIDExtensions.FromRawValue(contents.ScreenID);
                    if (screenID.HasValue && screenID.Value == ScreenID.newInitPre)
                    {
                        var model = SPNewInitPreResponseData.FromTargetDataContents(contents);
                        // Only the success path replaces the contents with the model, so a caller
                        // checking for SPNewInitPreResponseData sees it only on newInitPre.
                        response.Set(model);
                    }
                    else
                    {
                        response.Set(new UnexpectedScreenID(contents.ScreenID));
                    }
            });
            return response;
        }

        // ICSFInputIssueTeiki
        [Obsolete("PASMO版では廃止", true)]
        public async Task<ResponseStream<MesiaXML>>
            ICSFInputIssueTeiki(ICSFInputIssueTeikiRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/kh/ic/ICSFInput.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // Obsolete with error true applies here as well, so this session-appending post to
            // ICSFInput.aspx can no longer be called directly.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<MesiaXML> response =
                await PostFormAsync<MesiaXML>(uri, parameters);

            response.Expected<MesiaXML>(
                null
                );
            return response;
        }

        // IssueNewCard
        public async Task<ResponseStream<IssueNewCardResponseData>>
            IssueNewCard(IssueNewCardRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            var uri = new Uri(IssueNewCardURL);

            // HTTP Parameters 組立
            string requestJson = requestData.ToJson().ToString();

            // アクセス
            ResponseStream<IssueNewCardResponseData> response =
                await PostJsonAsync<IssueNewCardResponseData>(uri, requestJson);

            // IssueNewCardURL is used as given, like GetCardURL. The reply is converted only when
            // parseResponse produced a JObject.
            response.Expected<JObject>(
                (JObject json) =>
                {
                    // FromJson builds the issue result from the parsed object. A failure there is
                    // thrown from this handler.
                    var model = IssueNewCardResponseData.FromJson(json);
                    response.Set(model);
                });
            return response;
        }

        // ITConfirmPay
        public async Task<ResponseStream<TargetDataContents>> ITConfirmPay(
            ITConfirmPayRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/kh/ic/ITConfirm.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // The IC pay confirm page appends the session ID and returns the contents raw, in the
            // same way as GRConfirmPay and TKConfirmPay.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<TargetDataContents> response =
                await PostFormAsync<TargetDataContents>(uri, parameters);

            response.Expected<TargetDataContents>(
                null
                );
            return response;
        }

        // LGCheckGenerallyProgress
        public async Task<ResponseStream<TargetDataContents>> LGCheckGenerallyProgress(
            // 続けてアクセスすることもあるため$"{FRMP}/ka/lg/LGCheckGenerallyProgress.aspx"を引数にしない
            string urlString, string sessionID, LGCheckGenerallyProgressRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri(urlString, sessionID);

            // postData 組立
            Dictionary<string, string> parameters;
            // The caller gives both the full URL and the session ID, and RequestUri puts them in
            // the Session query parameter without the session manager, so no stored session is
            // read. For a URL already holding Session=A with sessionID B, the URL sent carries
            // Session=B.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<TargetDataContents> response =
                await PostFormAsync<TargetDataContents>(uri, parameters);

            // The reply is handed back raw, so a caller repeating this check can read each reply
            // and decide whether to call again.
            response.Expected<TargetDataContents>(
                null
                );
            return response;
        }

        // LGLoginFormTouchID
        public async Task<ResponseStream<MesiaXML>>
            LGLoginFormTouchID(LGLoginFormTouchIDRequestData requestData, PostServerType postServerType)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri(IFPathLGLoginForm(postServerType), addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // The touch ID login takes the XML reply as it is, while the password logins below
            // convert a saveAuthTicket screen into a model.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<MesiaXML> response =
                await PostFormAsync<MesiaXML>(uri, parameters);

            response.Expected<MesiaXML>(
                null
                );
            return response;
        }

        // LGLoginFormMobileFenranor
        public async Task<ResponseStream<LGSaveAuthTicketOnDisplayResponseData>>
            LGLoginFormMobileFenranor(LGLoginFormMobileFenranorRequestData requestData, PostServerType postServerType)
        {
            // Both password logins go through passwordLogin. Only the serialized request type
            // differs.
            return await passwordLogin(requestData, postServerType);
        }

        // LGLoginFormMyRalraVio
        public async Task<ResponseStream<LGSaveAuthTicketOnDisplayResponseData>>
            LGLoginFormMyRalraVio(LGLoginFormMyRalraVioRequestData requestData, PostServerType postServerType)
        {
            // Uses the same page rule by server type and the same saveAuthTicket check as the
            // login above.
            return await passwordLogin(requestData, postServerType);
        }

        /// <summary>
        /// Password logins succeed only on the saveAuthTicket screen. A missing screen ID is
        /// reported as UnexpectedScreenID("").
        /// </summary>
        private async Task<ResponseStream<LGSaveAuthTicketOnDisplayResponseData>>
            passwordLogin(object requestData, PostServerType postServerType)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri(IFPathLGLoginForm(postServerType), addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // The page was chosen above through IFPathLGLoginForm. An undefined server type throws
            // KeyNotFoundException there, before anything is sent, and that exception is not
            // mapped to ApplicationError.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<LGSaveAuthTicketOnDisplayResponseData> response =
                await PostFormAsync<LGSaveAuthTicketOnDisplayResponseData>(uri, parameters);

            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    // Compared as a raw string, so a screen ID value that ScreenIDExtensions does
                    // not know is still reported with its text.
                    var screenID = contents.ScreenID ?? "";
                    // String.Equals here is an exact, case-sensitive match against the raw value
                    // of saveAuthTicket.
                    if (screenID.Equals(ScreenIDExtensions.RawValue(ScreenID.saveAuthTicket)))
                    {
                        var model = LGSaveAuthTicketOnDisplayResponseData.FromTargetDataContents(contents);
                        // On success the model replaces the contents. On any other screen the raw
                        // string goes to UnexpectedScreenID.
                        response.Set(model);
                    }
                    else
                    {
                        response.Set(new UnexpectedScreenID(screenID));
                    }
                });
            return response;
        }

        // LGLoginFormPassReEntry
        public async Task<ResponseStream<MesiaXML>> LGLoginFormPassReEntry(
            LGLoginFormPassReEntryRequestData requestData, PostServerType postServerType)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri(IFPathLGLoginForm(postServerType), addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // The pass re-entry login posts to the same page as the other logins but returns the
            // reply raw.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<MesiaXML> response =
                await PostFormAsync<MesiaXML>(uri, parameters);

            response.Expected<MesiaXML>(
                null
                );
            return response;
        }

        // LGSaveAuthTicketAutoPost
        public async Task<ResponseStream<MesiaXML>>
            LGSaveAuthTicketAutoPost(LGSaveAuthTicketAutoPostRequestData requestData, PostServerType postServerType)
        {
            // The page comes from IFPathLGSaveAuthTicket by the same server type rule as the login
            // form, and the session ID is appended.
            var uri = RequestUri(IFPathLGSaveAuthTicket(postServerType), addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<MesiaXML> response =
                await PostFormAsync<MesiaXML>(uri, parameters);

            response.Expected<MesiaXML>(
                null
                );
            return response;
        }

        /// <summary>
        /// A PostServerType outside the two entries throws KeyNotFoundException. The table is
        /// rebuilt on each call, so it sees the current FRMP and FRMPSTL.
        /// </summary>
        public string IFPathLGLoginForm(PostServerType type)
        {
            // For example, with FRMP "/frms" and FRMPSTL set to "/stl", _22H gives
            // "/frms/ka/lg/LGLoginForm.aspx" and _24H gives "/stl/ka/lg/LGLoginForm.aspx". With
            // both defaults the two results are the same.
            return new Dictionary<PostServerType, string>()
            {
                {PostServerType._22H,$"{FRMP}/ka/lg/LGLoginForm.aspx"},
                {PostServerType._24H,$"{FRMPSTL}/ka/lg/LGLoginForm.aspx"}
            }[type];
        }

        /// <summary>
        /// Same lookup rule as IFPathLGLoginForm, for the save-auth-ticket page.
        /// </summary>
        public string IFPathLGSaveAuthTicket(PostServerType type)
        {
            // Same example rule as IFPathLGLoginForm, ending in LGSaveAuthTicket.aspx. A new
            // server type has to be added to both tables.
            return new Dictionary<PostServerType, string>()
            {
                {PostServerType._22H,$"{FRMP}/ka/lg/LGSaveAuthTicket.aspx"},
                {PostServerType._24H,$"{FRMPSTL}/ka/lg/LGSaveAuthTicket.aspx"}
            }[type];
        }

        // MEUserCardInfoInput
        public async Task<ResponseStream<MesiaXML>>
            MEUserCardInfoInput(MEUserCardInfoInputRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/va/me/MEUserCardInfoInput.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // The user card info page under /va/me appends the session ID and keeps the XML reply.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<MesiaXML> response =
                await PostFormAsync<MesiaXML>(uri, parameters);

            response.Expected<MesiaXML>(
                null
                );
            return response;
        }

        // MMAIMemberMenuPersonalInformation
        public async Task<ResponseStream<MesiaXML>>
            MMAIMemberMenuPersonalInformation(MMAIMemberMenuPersonalInformationRequestData requestData)
        {
            // Every member menu item but SignOut uses the 22H path.
            return await MMAIMemberMenu(WebServer._22H, requestData);
        }

        // MMAIMemberMenuDeviceInformation
        public async Task<ResponseStream<MesiaXML>>
            MMAIMemberMenuDeviceInformation(MMAIMemberMenuDeviceInformationRequestData requestData)
        {
            return await MMAIMemberMenu(WebServer._22H, requestData);
        }

        // MMAIMemberMenuFenranorPassword
        public async Task<ResponseStream<MesiaXML>>
            MMAIMemberMenuFenranorPassword(MMAIMemberMenuFenranorPasswordRequestData requestData)
        {
            return await MMAIMemberMenu(WebServer._22H, requestData);
        }

        // MMAIMemberMenuMailSettings
        public async Task<ResponseStream<MesiaXML>>
            MMAIMemberMenuMailSettings(MMAIMemberMenuMailSettingsRequestData requestData)
        {
            return await MMAIMemberMenu(WebServer._22H, requestData);
        }

        // MMAIMemberMenuSignOut
        public async Task<ResponseStream<MesiaXML>>
            MMAIMemberMenuSignOut(MMAIMemberMenuSignOutRequestData requestData)
        {
            // Sign-out alone goes to the 24H path.
            return await MMAIMemberMenu(WebServer._24H, requestData);
        }

        // MMAIMemberMenuSfUseSettings
        public async Task<ResponseStream<MesiaXML>>
            MMAIMemberMenuSfUseSettings(MMAIMemberMenuSfUseSettingsRequestData requestData)
        {
            return await MMAIMemberMenu(WebServer._22H, requestData);
        }

        // MMAIMemberMenuGateBeepSettings
        public async Task<ResponseStream<MesiaXML>>
            MMAIMemberMenuGateBeepSettings(MMAIMemberMenuGateBeepSettingsRequestData requestData)
        {
            return await MMAIMemberMenu(WebServer._22H, requestData);
        }

        // MMAIMemberMenuCreditCard
        public async Task<ResponseStream<MesiaXML>>
            MMAIMemberMenuCreditCard(MMAIMemberMenuCreditCardRequestData requestData)
        {
            return await MMAIMemberMenu(WebServer._22H, requestData);
        }

        // MMAIMemberMenuFenranorCardName
        public async Task<ResponseStream<MesiaXML>>
            MMAIMemberMenuFenranorCardName(MMAIMemberMenuFenranorCardNameRequestData requestData)
        {
            return await MMAIMemberMenu(WebServer._22H, requestData);
        }

        // MMAIMemberMenuDeleteCard
        public async Task<ResponseStream<MesiaXML>>
            MMAIMemberMenuDeleteCard(MMAIMemberMenuDeleteCardRequestData requestData)
        {
            return await MMAIMemberMenu(WebServer._22H, requestData);
        }

        // MMAIMemberMenuExpressBooking
        public async Task<ResponseStream<MesiaXML>>
            MMAIMemberMenuExpressBooking(MMAIMemberMenuExpressBookingRequestData requestData)
        {
            return await MMAIMemberMenu(WebServer._22H, requestData);
        }

        // MMAIMemberMenuViewExpress
        public async Task<ResponseStream<MesiaXML>>
            MMAIMemberMenuViewExpress(MMAIMemberMenuViewExpressRequestData requestData)
        {
            // Every member menu wrapper forwards here. The WebServer value chooses the base path
            // through IFPath, and the request object chooses the fields.
            return await MMAIMemberMenu(WebServer._22H, requestData);
        }

        // MMAIMemberMenu
        // 以下メソッドは一緒の用に動く。動くものをまとめている。
        private async Task<ResponseStream<MesiaXML>>
            MMAIMemberMenu(WebServer webServer, IMMAIMemberMenuRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri(IFPath(webServer), addSessionID: false);

            // postData 組立
            Dictionary<string, string> parameters;
            // requestData is typed as IMMAIMemberMenuRequestData, so only request types that
            // implement it compile here. The serializer still works from the runtime type. No
            // session ID is appended for any menu item.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<MesiaXML> response =
                await PostFormAsync<MesiaXML>(uri, parameters);

            response.Expected<MesiaXML>(
                null
                );
            return response;
        }

        /// <summary>
        /// Any WebServer value other than the two listed throws KeyNotFoundException.
        /// </summary>
        public string IFPath(WebServer type)
        {
            // For example, with FRMP "/frms" and FRMPSTL "/stl", _22H gives
            // "/frms/ai/mm/MMAIMemberManage.aspx" and _24H gives
            // "/stl/ai/mm/MMAIMemberManage.aspx". The table is rebuilt on each call.
            return new Dictionary<WebServer, string>
            {
                {WebServer._22H, $"{FRMP}/ai/mm/MMAIMemberManage.aspx"},
                {WebServer._24H, $"{FRMPSTL}/ai/mm/MMAIMemberManage.aspx"}
            }[type];
        }

        // OMAIOtherMenuMemberMenu
        public async Task<ResponseStream<MesiaXML>>
            OMAIOtherMenuMemberMenu(OMAIOtherMenuMemberMenuRequestData requestData)
        {
            // Member and article menus use FRMP; net shopping, ekinet and links use FRMPSTL. All
            // of them post to the same page name.
            var ifPath = $"{FRMP}/ai/om/OMAIOtherMenu.aspx";
            // OMrequest receives the complete path, so each caller chooses between FRMP and
            // FRMPSTL and the helper does not.
            return await OMrequest(ifPath, requestData);
        }

        // OMAIOtherMenuNetShopping
        public async Task<ResponseStream<MesiaXML>>
            OMAIOtherMenuNetShopping(OMAIOtherMenuNetShoppingRequestData requestData)
        {
            // The FRMPSTL variant of the same page, used by net shopping.
            var ifPath = $"{FRMPSTL}/ai/om/OMAIOtherMenu.aspx";
            return await OMrequest(ifPath, requestData);
        }

        // OMAIOtherMenuEkinet
        public async Task<ResponseStream<MesiaXML>>
            OMAIOtherMenuEkinet(OMAIOtherMenuEkinetRequestData requestData)
        {
            var ifPath = $"{FRMPSTL}/ai/om/OMAIOtherMenu.aspx";
            return await OMrequest(ifPath, requestData);
        }

        // OMAIOtherMenuLinkCollection
        public async Task<ResponseStream<MesiaXML>>
            OMAIOtherMenuLinkCollection(OMAIOtherMenuLinkCollectionRequestData requestData)
        {
            var ifPath = $"{FRMPSTL}/ai/om/OMAIOtherMenu.aspx";
            return await OMrequest(ifPath, requestData);
        }

        // OMAIOtherMenuArticleMenu
        public async Task<ResponseStream<MesiaXML>>
            OMAIOtherMenuArticleMenu(OMAIOtherMenuArticleMenuRequestData requestData)
        {
            var ifPath = $"{FRMP}/ai/om/OMAIOtherMenu.aspx";
            // Article menu shares the FRMP path with member menu.
            return await OMrequest(ifPath, requestData);
        }

        // OMrequest
        private async Task<ResponseStream<MesiaXML>> OMrequest(string ifPath, object requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri(ifPath, addSessionID: false);

            // postData 組立
            Dictionary<string, string> parameters;
            // Every other-menu item is posted without the session ID, whichever base path it uses.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<MesiaXML> response =
                await PostFormAsync<MesiaXML>(uri, parameters);

            response.Expected<MesiaXML>(
                null
                );
            return response;
        }

        // SFAIStoredFareCharge
        // アクセス毎にセッションを生成しない場合
        // SFAIStoredFareサイトの処理
        // ・プリペイド残高チャージ
        // SPNewInitPreはSFAIStoredFareサイトの後続処理であるためD抜きURLを指定
        public async Task<ResponseStream<MesiaXML>>
            SFAIStoredFareCharge(SFAIStoredFareChargeRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            var ifPath = $"{FRMP}/ai/sf/SFAIStoredFare.aspx";
            // Only this charge call opts out of the session ID. The other SFrequest callers keep
            // the default, true.
            return await SFrequest(ifPath, requestData, addSessionID: false);
        }

        // SFAIGooglePayCharge
        // SFAIStoredFareサイトの処理
        // ・Google Payでのプリペイド残高チャージ
        public async Task<ResponseStream<MesiaXML>>
            SFAIGooglePayCharge(SFAIGooglePayChargeRequestData requestData)
        {
            // This charge call uses the same FRMP page as SFAIStoredFareCharge but leaves
            // addSessionID at its default of true, so the two charge calls build different URLs.
            var ifPath = $"{FRMP}/ai/sf/SFAIStoredFare.aspx";
            return await SFrequest(ifPath, requestData);
        }

        // SFAIPayCharge
        public async Task<ResponseStream<SFAIPayChargeResponseData>>
            SFAIPayCharge(SFAIPayChargeRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ai/sf/SFAIPayCharge.aspx", addSessionID: false);

            // postData 組立
            Dictionary<string, string> parameters;
            // Posts without the session ID. The reply then supplies the session that later calls
            // will carry.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<SFAIPayChargeResponseData> response =
                await PostFormAsync<SFAIPayChargeResponseData>(uri, parameters);

            // The reply gives a new session URL and ID. The stored session is changed before the
            // model is handed back, so requests after it use the new ID.
            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    // SF_Url and SF_Session are read from the converted model, so they come from
                    // the server's reply and not from this request.
                    var model = SFAIPayChargeResponseData.FromTargetDataContents(contents);

                    // UpdateSession does nothing when no session matches SF_Url, so the call is
                    // harmless when no session was started before it. A null or relative SF_Url
                    // makes new Uri throw, and the stream records that as an error.
                    UpdateSession(new Uri(model.SF_Url), model.SF_Session);
                    // The model is set only after UpdateSession returns. If new Uri or
                    // UpdateSession throws, the model is not set in the stream.
                    response.Set(model);
                });
            return response;
        }

        // SFAIStoredFareHistory
        // SFAIStoredFareサイトの 履歴一覧表示
        // ・プリペイド履歴照会
        // ・履歴の他の処理
        // SPNewInitPreはSFAIStoredFareサイトの後続処理であるためD抜きURLを指定
        public async Task<ResponseStream<MesiaXML>>
            SFAIStoredFareHistory(SFAIStoredFareHistoryRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ai/sf/SFAIStoredFare.aspx", addSessionID: false);

            // postData 組立
            Dictionary<string, string> parameters;
            // History builds its own request rather than calling SFrequest. It reaches the same
            // FRMP page as the charge call, without the session ID.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<MesiaXML> response =
                await PostFormAsync<MesiaXML>(uri, parameters);

            response.Expected<MesiaXML>(
                null
                );
            return response;
        }

        // SFAIStoredFareSettlement
        // アクセス毎にセッションを生成する場合
        // SFAIStoredFareサイトの処理
        // ・プリペイド精算
        // SPNewInitPreはSFAIStoredFareサイトの後続処理であるためD抜きURLを指定
        public async Task<ResponseStream<MesiaXML>>
            SFAIStoredFareSettlement(SFAIStoredFareSettlementRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            var ifPath = $"{FRMPSTL}/ai/sf/SFAIStoredFare.aspx";
            // Settlement and Fenranor Pocket use FRMPSTL and send the session ID; auto charge uses
            // FRMP with it.
            return await SFrequest(ifPath, requestData);
        }

        // SFAIStoredFareFenranorPocket
        // アクセス毎にセッションを生成する場合
        // SFAIStoredFareサイトの処理
        // ・プリペイド残高(Fenranor Pocketからチャージ)
        // SPNewInitPreはSFAIStoredFareサイトの後続処理であるためD抜きURLを指定
        public async Task<ResponseStream<MesiaXML>>
            SFAIStoredFareFenranorPocket(SFAIStoredFareFenranorPocketRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            var ifPath = $"{FRMPSTL}/ai/sf/SFAIStoredFare.aspx";
            // Fenranor Pocket goes through SFrequest with FRMPSTL and the default of true, exactly
            // like settlement.
            return await SFrequest(ifPath, requestData);
        }

        // SFAIStoredFareAutoCharge
        // アクセス毎にセッションを生成する場合
        // SFAIStoredFareサイトの処理
        // ・オートチャージ防止解除
        // SPNewInitPreはSFAIStoredFareサイトの後続処理であるためD抜きURLを指定
        public async Task<ResponseStream<MesiaXML>>
            SFAIStoredFareAutoCharge(SFAIStoredFareAutoChargeRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            var ifPath = $"{FRMP}/ai/sf/SFAIStoredFare.aspx";
            // Auto charge reaches the FRMP page with the session ID, the same URL the other charge
            // call that leaves the default builds.
            return await SFrequest(ifPath, requestData);
        }

        // SFrequest
        private async Task<ResponseStream<MesiaXML>>
            SFrequest(string ifPath, object requestData, bool addSessionID = true)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri(ifPath, addSessionID: addSessionID);

            // postData 組立
            Dictionary<string, string> parameters;
            // addSessionID comes from the caller. With the default of true, only callers that pass
            // false skip the session part.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<MesiaXML> response =
                await PostFormAsync<MesiaXML>(uri, parameters);

            // The XML reply is returned as parseResponse built it, together with the request URI.
            response.Expected<MesiaXML>(
                null
                );
            return response;
        }

        // SPFenranorRegistInfoCheck
        public async Task<ResponseStream<SPFenranorRegistInfoCheckResponseData>>
            SPFenranorRegistInfoCheck(SPFenranorRegistInfoCheckRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMPSTL}/va/sp/SPFenranorRegistInfoCheck.aspx", addSessionID: false);

            // HTTP Parameters 組立
            Dictionary<string, string> parameters;
            // The page is on FRMPSTL and no session ID is sent. The reply itself supplies the
            // session to store.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<SPFenranorRegistInfoCheckResponseData> response =
                await PostFormAsync<SPFenranorRegistInfoCheckResponseData>(uri, parameters);

            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    // The server's reply gives the URL prefix and the session ID. A session is
                    // stored under them before the model is returned.
                    var model = SPFenranorRegistInfoCheckResponseData.FromTargetDataContents(contents);

                    // セッションをサーバーの指示で開始
                    StartSession(new Uri(model.VA_UrlPrefix), model.SC_SessionID);

                    // StartSession runs first. If VA_UrlPrefix is null or relative and new Uri
                    // throws, the model is never set. SPStartSession orders these two steps the
                    // other way round.
                    response.Set(model);
                });
            return response;
        }

        // SPUserLoginMobileFenranor
        public async Task<ResponseStream<SPNewInitPreResponseData>>
            SPUserLoginMobileFenranor(SPUserLoginMobileFenranorRequestData requestData)
        {
            // Both typed wrappers forward to SPUserLogin. Only the request type differs.
            return await SPUserLogin(requestData);
        }

        // SPUserLoginMyRalraVio
        public async Task<ResponseStream<SPNewInitPreResponseData>>
            SPUserLoginMyRalraVio(SPUserLoginMyRalraVioRequestData requestData)
        {
            return await SPUserLogin(requestData);
        }

        // SPUserLogin
        public async Task<ResponseStream<SPNewInitPreResponseData>>
            SPUserLogin(object requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/va/sp/SPUserLogin.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // SPUserLogin is public and takes object, so code can call it with any request type.
            // The two typed wrappers only narrow what the compiler accepts.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<SPNewInitPreResponseData> response =
                await PostFormAsync<SPNewInitPreResponseData>(uri, parameters);

            // No screen ID test is made, so every TargetDataContents reply except commonMessage
            // becomes SPNewInitPreResponseData.
            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                    {
                        var model = SPNewInitPreResponseData.FromTargetDataContents(contents);
                        response.Set(model);
                    });
            return response;
        }

        // SPPreUserLoginTouchID
        public async Task<ResponseStream<SPPreUserLoginResponseData>>
            SPPreUserLoginTouchID(SPPreUserLoginTouchIDRequestData requestData)
        {
            // The three pre-login wrappers all forward to the private SPPreUserLogin on FRMPSTL
            // with the session ID.
            return await SPPreUserLogin(requestData);
        }

        // SPPreUserLoginMobileFenranor
        public async Task<ResponseStream<SPPreUserLoginResponseData>>
            SPPreUserLoginMobileFenranor(SPPreUserLoginMobileFenranorRequestData requestData)
        {
            return await SPPreUserLogin(requestData);
        }

        // SPPreUserLoginMyRalraVio
        public async Task<ResponseStream<SPPreUserLoginResponseData>>
            SPPreUserLoginMyRalraVio(SPPreUserLoginMyRalraVioRequestData requestData)
        {
            return await SPPreUserLogin(requestData);
        }

        // SPPreUserLoginPassReEntry
        public async Task<ResponseStream<MesiaXML>>
            SPPreUserLoginPassReEntry(SPPreUserLoginPassReEntryRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMPSTL}/va/sp/SPPreUserLogin.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // Uses the same SPPreUserLogin page as the private helper below but keeps the XML
            // reply instead of converting TargetDataContents.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<MesiaXML> response =
                await PostFormAsync<MesiaXML>(uri, parameters);

            response.Expected<MesiaXML>(
                null
                );
            return response;
        }

        // SPStartSession
        public async Task<ResponseStream<SPStartSessionResponseData>>
            SPStartSession()
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/va/sp/SPStartSession.aspx", addSessionID: false);

            // アクセス
            ResponseStream<SPStartSessionResponseData> response =
                await PostAsync<SPStartSessionResponseData>(uri);

            // No fields are sent, through PostAsync, and no session ID is appended. The ID comes
            // from this reply instead.
            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    // The model is stored before the session starts. If StartSession throws, the
                    // exception propagates from the handler, depending on how Expected handles it.
                    var model = SPStartSessionResponseData.FromTargetDataContents(contents);
                    // StartSession stores the ID under the full AbsoluteUri of VA_UrlPrefix, so
                    // later URLs get it only when the session manager matches them against that
                    // prefix.
                    response.Set(model);

                    // セッションをサーバーの指示で開始
                    StartSession(new Uri(model.VA_UrlPrefix), model.SC_SessionID);
                });
            return response;
        }

        // SPPreUserLogin
        private async Task<ResponseStream<SPPreUserLoginResponseData>>
            SPPreUserLogin(object requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMPSTL}/va/sp/SPPreUserLogin.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // A pre-login reply is converted with no screen test, whichever of the three request
            // types was sent.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<SPPreUserLoginResponseData> response =
                await PostFormAsync<SPPreUserLoginResponseData>(uri, parameters);

            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    // The model is built from whatever screen came back and replaces the contents
                    // in the stream.
                    var model = SPPreUserLoginResponseData.FromTargetDataContents(contents);
                    response.Set(model);
                });
            return response;
        }

        // Step1URL
        public string Step1URL { get; set; }

        // Step1
        public async Task<ResponseStream<Step1Response>> Step1(CommonRequest request)
        {
            // Step1URL must be a full absolute URL; a null or relative value throws before any
            // request is sent.
            var requestUri = new Uri(Step1URL);
            // URL選択とURI構築はアプリで実施

            // HTTP Parameters 組立
            string requestJson = JsonConvert.SerializeObject(request);

            // アクセス
            ResponseStream<Step1Response> response =
                await PostJsonAsync<Step1Response>(requestUri, requestJson);

            // Unlike Expected, every deserialize error is caught here and stored in the stream.
            response.OnJson((JObject result) =>
            {
                // The try covers deserialization and every state change below, so none of their
                // exceptions escape OnJson.
                try
                {
                    // The JObject is turned back into text and parsed again as Step1Response, so
                    // reply names map through JsonConvert's default rules.
                    var casted =
                        Newtonsoft.Json.JsonConvert.DeserializeObject<Step1Response>(result.ToString());
                    // Set runs before the ErrorCode test, so a reply with a nonzero code is still
                    // returned as a typed Step1Response.
                    response.Set(casted);
                    // Session state and BaseVariable change only on ErrorCode 0. A reply with an
                    // error leaves them as they were.
                    if (casted.Header.ErrorCode == 0)
                    {
                        string variable = casted.Envelope.BaseVariable;
                        if (!string.IsNullOrEmpty(variable))
                        {
                            // Same non-empty rule as parseResponse, so a success reply without the
                            // field keeps the current value.
                            BaseVariable = variable;
                        }
                        // The session ID is checked separately from BaseVariable, so a success
                        // reply may set either one, both or neither.
                        string sessionID = casted.Envelope.SessionID;
                        if (!string.IsNullOrEmpty(sessionID))
                        {
                            // Here the session is keyed on the scheme, host and port only, unlike
                            // StartSession, which uses the full URL. So it matches any path on
                            // that host.
                            var session = new Session(
                                urlPrefix: requestUri.GetLeftPart(UriPartial.Authority),
                                type: SessionType.USER,
                                name: "Session",
                                identifier: sessionID
                                );
                            // GetLeftPart(UriPartial.Authority) keeps only the scheme, host and
                            // port. A Step1URL path such as /api/step1, and any query, are dropped
                            // from the stored prefix.
                            SessionManager.StartSession(session);
                        }
                    }
                }
                catch (Exception e)
                {
                    // If a step fails after the Set above, the stream gets this exception in
                    // addition to the typed reply. How it reports the two together is up to
                    // ResponseStream.
                    response.Set(e);
                }
            });
            return response;
        }

        // Step2URL
        public string Step2URL { get; set; }

        // Step2
        public async Task<ResponseStream<Step2Response>> Step2(CommonRequest request)
        {
            // Step2URL is used as given. A null or relative value throws from new Uri outside
            // PostJsonAsync's try, so it is not mapped to ApplicationError.
            var requestUri = new Uri(Step2URL);
            // URL選択とURI構築はアプリで実施

            // HTTP Parameters 組立
            string requestJson = JsonConvert.SerializeObject(request);

            // アクセス
            ResponseStream<Step2Response> response =
                await PostJsonAsync<Step2Response>(requestUri, requestJson);

            // Step2 and Step3 only turn the JSON into objects. Unlike Step1, they change no
            // session or BaseVariable.
            response.OnJson((JObject result) =>
            {
                try
                {
                    // No field of the reply is tested after deserializing. Whatever the server
                    // sent is handed to the caller.
                    var casted = JsonConvert.DeserializeObject<Step2Response>(result.ToString());
                    response.Set(casted);
                }
                catch (Exception e)
                {
                    response.Set(e);
                }
            });
            return response;
        }

        // Step3URL
        public string Step3URL { get; set; }

        // Step3
        public async Task<ResponseStream<Step3Response>> Step3(CommonRequest request)
        {
            // Same URL rule as Step2: the app supplies Step3URL whole, and no session ID is
            // appended by this method.
            var requestUri = new Uri(Step3URL);
            // URL選択とURI構築はアプリで実施

            // HTTP Parameters 組立
            string requestJson = JsonConvert.SerializeObject(request);

            // アクセス
            ResponseStream<Step3Response> response =
                await PostJsonAsync<Step3Response>(requestUri, requestJson);

            response.OnJson((JObject result) =>
            {
                try
                {
                    // Deserialization errors are stored in the stream, as in Step1 and Step2.
                    var casted = JsonConvert.DeserializeObject<Step3Response>(result.ToString());
                    response.Set(casted);
                }
                catch (Exception e)
                {
                    response.Set(e);
                }
            });
            return response;
        }

        // TKAIPassPurchaseRefund
        public async Task<ResponseStream<MesiaXML>>
            TKAIPassPurchaseRefund(TKAIPassPurchaseRefundRequestData requestData)
        {
            // Forwards to TKrequest, which posts the pass page on FRMP without the session ID.
            return await TKrequest(requestData);
        }

        // TKrequest
        private async Task<ResponseStream<MesiaXML>>
            TKrequest(object requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/ai/tk/TKAIPass.aspx", addSessionID: false);

            // postData 組立
            Dictionary<string, string> parameters;
            // requestData is object, so the runtime type alone decides which fields are posted.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<MesiaXML> response =
                await PostFormAsync<MesiaXML>(uri, parameters);

            response.Expected<MesiaXML>(
                null
                );
            return response;
        }

        // TKConfirmPay
        public async Task<ResponseStream<TargetDataContents>> TKConfirmPay(
            TKConfirmPayRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/kh/tk/TKConfirm.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // The pass pay confirm page under /kh/tk appends the session ID and returns the
            // contents raw.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<TargetDataContents> response =
                await PostFormAsync<TargetDataContents>(uri, parameters);

            response.Expected<TargetDataContents>(
                null
                );
            return response;
        }

        // GPSEAccessFinishWait
        public async Task<ResponseStream<SFAIStoredFareResponseData>>
            GPSEAccessFinishWait(GPSEAccessFinishWaitRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/kh/cm/GPSEAccessFinishWait.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // This method and GPSEAccessFinishWaitReturnTargetContents post the same page with the
            // same request type. This one converts the reply to SFAIStoredFareResponseData, while
            // the other returns the raw contents.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<SFAIStoredFareResponseData> response =
                await PostFormAsync<SFAIStoredFareResponseData>(uri, parameters);

            response.Expected<TargetDataContents>(
                (TargetDataContents contents) =>
                {
                    // The conversion runs with no screen ID test, on any TargetDataContents reply
                    // except commonMessage.
                    var model = SFAIStoredFareResponseData.FromTargetDataContents(contents);
                    response.Set(model);
                });
            return response;
        }

        // GPSEAccessFinishWaitReturnTargetContents
        public async Task<ResponseStream<TargetDataContents>>
            GPSEAccessFinishWaitReturnTargetContents(GPSEAccessFinishWaitRequestData requestData)
        {
            // URI 組立(RequestURI内でsessionID追加)
            Uri uri = RequestUri($"{FRMP}/kh/cm/GPSEAccessFinishWait.aspx", addSessionID: true);

            // postData 組立
            Dictionary<string, string> parameters;
            // Same URL and fields as GPSEAccessFinishWait. Only the handling of the reply differs.
            FormParamSerializer.Serialize(requestData, out parameters);

            // アクセス
            ResponseStream<TargetDataContents> response =
                await PostFormAsync<TargetDataContents>(uri, parameters);

            // No handler is given, so the caller reads the screen and fields of the contents
            // directly.
            response.Expected<TargetDataContents>(
                null
                );
            return response;
        }

    }
}
