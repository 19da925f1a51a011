/*
 * Turns a response from the registration-info check service into one ILaunchPattern that decides
 * how the app starts. Pattern copies the response flags into a LaunchPatternData that every
 * pattern receives. It then decides in a fixed order: availability first, then the update decision
 * code, then the initial screen name. It returns null when a URL or fallback screen that the
 * chosen case needs is missing or unparsable. For an optional update it builds a changed copy of
 * the response with With and calls itself on that copy to get the pattern used after the user
 * postpones.
 */
using System;
using System.Collections.Generic;
using BRIVAREN.WebAPI.BRIVARENRegistInfoCheck;

namespace BRIVAREN.Util
{
    public static class LaunchPatternUtil
    {
        /// <summary>
        /// BRIVARENRegistInfoCheck.ResponsePayload的内容を元に適切なILaunchPatternのインスタンスを作って返す
        /// </summary>
        /// <param name="response">信頼段階確認サービス.レスポンス</param>
        /// <returns></returns>
        public static ILaunchPattern Pattern(ResponsePayload response)
        {
            // response内のパラメータを整理
            eNotAvailableFlg? notAvailableFlg = response.NotAvailableFlg;
            eAppUpDecisionCode? appUpDecisionCode = response.AppUpDecisionCode;
            // Unknown or null screen text becomes eScreenName.none, which no branch below handles,
            // so it ends in the unavailable pattern at the bottom.
            eScreenName initialScreenName = ParseScreenName(response.InitialScreen);
            eUserInfoRegisterFlg? userInfoRegisterFlg = response.UserInfoRegisterFlg;
            eAnonymousFenranorFlg? anonymousFenranorFlg = response.AnonymousCardFlg;
            // Missing or non-numeric text gives null; for example "007" gives 7 and "7a" gives
            // null. A null here later selects the unsubscribed main pattern.
            int? representUserNumber = SafeParseRepresentNumber(response.RepresentUserNumber); // 代表ユーザ数字フォーマット
            // ILaunchPatternのインスタンスに渡すペイロード
            LaunchPatternData newPayload = new LaunchPatternData()
            {
                RepresentUserNumber = representUserNumber,
                DefaultIDm = response.DefaultIDm ?? "",
                InitialScreen = initialScreenName,
                IsAvailable = notAvailableFlg == eNotAvailableFlg.available,
                IsUserInfoRegistered = userInfoRegisterFlg == eUserInfoRegisterFlg.registered,
                HasAnonymousCard = anonymousFenranorFlg == eAnonymousFenranorFlg.anonymous,
                HasCreditCard = response.CreditHaveFlg,
                MaxCardNumber = response.MaxCardNumber,
                NowCardNumber = response.NowCardNumber,
            };
            // システムの提供状態がNGの時は1つしかないのでここで処理
            if (notAvailableFlg == eNotAvailableFlg.notAvailable)
            {
                // Tested before the update code, so an unavailable system wins even when an update
                // is also reported; a null flag does not land here.
                return new LaunchPattern_unavailable(newPayload);
            }
            // メンテ・アップデート判定時
            else if (appUpDecisionCode == eAppUpDecisionCode.versionUpForce)
            {
                // アプリ更新場所URL
                if (!SafeParseUrl(response.AppUpURL, out Uri appUpUri))
                {
                    // A missing or malformed update URL makes the whole result null instead of a
                    // pattern, so callers must handle null.
                    return null;
                }
                return new LaunchPattern_versionUpForce(newPayload, appUpUri);

            }
            else if (appUpDecisionCode == eAppUpDecisionCode.versionUpOptional)
            {
                // アプリ更新場所URL
                if (!SafeParseUrl(response.AppUpURL, out Uri appUpUri))
                {
                    // Same null result as the forced case when the URL cannot be parsed.
                    return null;
                }
                // 「後で更新」押下後に表示する画面
                if (string.IsNullOrEmpty(response.ScreenWhenUpdateCancelled))
                {
                    // The optional update needs a screen to show after postponing; without one the
                    // result is null.
                    return null;
                }
                // With keeps the original value for every argument passed as null, so these nulls
                // do not clear anything. The copy equals the response with only InitialScreen
                // replaced by the fallback screen and the decision code set to available.
                var payloadWhenUpdateCancelled = response.With(
                    InitialScreen: response.ScreenWhenUpdateCancelled,
                    ScreenWhenUpdateCancelled: null,
                    NotAvailableFlg: null,
                    AppUpDecisionCode: eAppUpDecisionCode.available,
                    AppUpURL: null,
                    UserInfoRegisterFlg: null,
                    ApplicationStartUrl: null,
                    DefaultIDm: null,
                    AnonymousCardFlg: null,
                    RepresentUserNumber: null,
                    _CreditHaveFlg: null,
                    MaxCardNumber: null,
                    NowCardNumber: null
                );
                // Recursion stops after one level because the copy's decision code matches neither
                // update branch. The inner result may itself be null, for example a mesia fallback
                // with no start URL, and is passed on unchanged.
                var payloadWhenUpdateCancelled_ = Pattern(payloadWhenUpdateCancelled);
                // The outer pattern keeps the original payload, so its InitialScreen comes from
                // the response, not from the fallback screen.
                return new LaunchPattern_versionUpOptional(newPayload, appUpUri, payloadWhenUpdateCancelled_);
            }


            // 初期表示画面判定時
            if (initialScreenName == eScreenName.welcome)
            {
                // 初期表示画面がウェルカム画面
                return new LaunchPattern_welcome(newPayload);
            }
            else if (initialScreenName == eScreenName.autoCharge) {
                // Welcome and auto-charge screens need no further data from the response.
                return new LaunchPattern_autoCharge(newPayload);
            }
            else if (initialScreenName == eScreenName.mesia)
            {
                // 「初期表示画面」が「みえすあ立上完了画面」
                // アプリ起動場所URL
                if (!SafeParseUrl(response.ApplicationStartUrl, out Uri appStartUri))
                {
                    // The mesia screen needs a parsable start URL, or the result is null. In the
                    // next branch, a null registration flag counts as unregistered.
                    return null;
                }
                // ユーザ情報登録状態
                if (userInfoRegisterFlg == eUserInfoRegisterFlg.registered)
                {
                    // 「みえすあ立上完了画面（登録済み）」
                    return new LaunchPattern_mailTransfer(newPayload, appStartUri);
                }
                else
                {
                    // 「みえすあ立上完了画面（未登録）」
                    return new LaunchPattern_mailTransferUnregistered(newPayload, appStartUri);
                }
            }
            else if (initialScreenName == eScreenName.main)
            {
                // 「初期表示画面」がポータルトップ画面
                if (representUserNumber == null)
                {
                    // 代表カードのIDm除去：応答情報.代表ユーザ番号=null
                    return new LaunchPattern_mainUnsubscribed(newPayload);
                }
                // 代表カードあり
                if (userInfoRegisterFlg == eUserInfoRegisterFlg.registered)
                {
                    // ユーザ情報登録分岐：応答情報.ユーザ情報登録フラグ=登録済み
                    return new LaunchPattern_mainRegistered(newPayload);
                }
                else
                {
                    // ユーザ情報未登録
                    if (anonymousFenranorFlg == eAnonymousFenranorFlg.anonymous)
                    {
                        // タッチ後匿名画面遷移表示：応答情報.匿名スイカ情報=匿名あり
                        return new LaunchPattern_mainUnregisteredAnonymous(newPayload);

                    }
                    else
                    {
                        //タッチ後匿名画面遷移表示：応答情報.匿名スイカ情報=匿名なし
                        return new LaunchPattern_mainUnregisteredPersonalized(newPayload);
                    }
                }
            }

            // Reached for the update screen, for none and for any unrecognized screen name, so all
            // of these give the unavailable pattern rather than null.
            return new LaunchPattern_unavailable(newPayload);
        }

        #region 補助メソッド
        /// <summary>
        /// Returns true only with a constructed Uri. Null or empty text returns false without
        /// trying. Text that new Uri rejects, such as a relative path or bad syntax, throws; the
        /// exception is caught and uri stays null.
        /// </summary>
        private static bool SafeParseUrl(string url, out Uri uri)
        {
            uri = null;
            try
            {
                if (!string.IsNullOrEmpty(url))
                {
                    uri = new Uri(url);
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Uses int.TryParse with default styles, so surrounding spaces and a leading sign are
        /// accepted. A value outside the Int32 range gives null.
        /// </summary>
        private static int? SafeParseRepresentNumber(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                if (int.TryParse(text, out int parsed))
                {
                    return parsed;
                }
            }
            return null;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "Main" gives none. The dictionary is rebuilt on
        /// every call.
        /// </summary>
        private static eScreenName ParseScreenName(string text)
        {
            var dict = new Dictionary<string, eScreenName> {
                {"main"             , eScreenName.main},
                {"welcome"          , eScreenName.welcome},
                {"update"           , eScreenName.update},
                {"auto-charge"      , eScreenName.autoCharge},
                {"mesia"            , eScreenName.mesia}
            };
            // The null check comes first because Dictionary.TryGetValue throws on a null key.
            if (text != null && dict.TryGetValue(text, out var screenName))
            {
                return screenName;
            }
            return eScreenName.none;
        }

        /// <summary>
        /// ResponsePayloadのwithメソッドの実装
        /// </summary>
        private static ResponsePayload With(
            this ResponsePayload payload,
            string InitialScreen = null,
            string ScreenWhenUpdateCancelled = null,
            eNotAvailableFlg? NotAvailableFlg = null,
            eAppUpDecisionCode? AppUpDecisionCode = null,
            string AppUpURL = null,
            eUserInfoRegisterFlg? UserInfoRegisterFlg = null,
            string ApplicationStartUrl = null,
            string DefaultIDm = null,
            eAnonymousFenranorFlg? AnonymousCardFlg = null,
            string RepresentUserNumber = null,
            string _CreditHaveFlg = null,
            int? MaxCardNumber = null,
            int? NowCardNumber = null
        )
        {
            // Each argument left null falls back to the original payload's value, so a field can
            // be replaced but never cleared. The int? card counts are unwrapped with a cast before
            // assignment.
            var newPayload = new ResponsePayload()
            {
                InitialScreen = InitialScreen ?? payload.InitialScreen,
                ScreenWhenUpdateCancelled = ScreenWhenUpdateCancelled ?? payload.ScreenWhenUpdateCancelled,
                NotAvailableFlg = NotAvailableFlg != null ? NotAvailableFlg : payload.NotAvailableFlg,
                AppUpDecisionCode = AppUpDecisionCode != null ? AppUpDecisionCode : payload.AppUpDecisionCode,
                AppUpURL = AppUpURL ?? payload.AppUpURL,
                UserInfoRegisterFlg = UserInfoRegisterFlg != null ? UserInfoRegisterFlg : payload.UserInfoRegisterFlg,
                ApplicationStartUrl = ApplicationStartUrl ?? payload.ApplicationStartUrl,
                DefaultIDm = DefaultIDm ?? payload.DefaultIDm,
                AnonymousCardFlg = AnonymousCardFlg != null ? AnonymousCardFlg : payload.AnonymousCardFlg,
                RepresentUserNumber = RepresentUserNumber ?? payload.RepresentUserNumber,
                _CreditHaveFlg = _CreditHaveFlg ?? payload._CreditHaveFlg,
                MaxCardNumber = MaxCardNumber != null ? (int)MaxCardNumber : payload.MaxCardNumber,
                NowCardNumber = NowCardNumber != null ? (int)NowCardNumber : payload.NowCardNumber,
            };
            // The input payload is not modified; callers get a separate object.
            return newPayload;
        }
        #endregion
    }
}
