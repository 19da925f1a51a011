using System;
using System.Collections.Generic;
using Uri = Android.Net.Uri;
using BRIVAREN.WebAPI.UpdateAccountInfo;
using NorsaRa;

namespace BRIVAREN.Models
{
    /// <summary>
    /// アプリケーション状態クラス.
    /// </summary>
    public class AppState
    {
        /// <summary>
        /// 通学定期の表示状態.
        /// </summary>
        public enum CommuterPassModeState
        {
            /// <summary>
            /// 通学定期の表示状態.鉄道モード.
            /// </summary>
            RailWay,

            /// <summary>
            /// 通学定期の表示状態.バスモード.
            /// </summary>
            Bus,

            /// <summary>
            /// 通学定期ではない（通常の定期券）.
            /// </summary>
            None,

            // Other spellings of the modes that the view models use.
            NORMAL = None,
            Railway = RailWay,
            Rail = RailWay,
            Electric = RailWay
        }

        /// <summary>
        /// ユーザー登録タイプ.
        /// </summary>
        public enum UserRegistrationType
        {
            /// <summary>
            /// 未登録のカード.
            /// </summary>
            NotRegister,

            /// <summary>
            /// メンバー登録無し.
            /// </summary>
            AnonymousUser,

            /// <summary>
            /// メンバー登録あり.
            /// </summary>
            User,

            /// <summary>
            /// 機種変更による移行の登録.
            /// </summary>
            Transition,

            // Other spelling: So6未登録 is the unregistered card.
            So6 = NotRegister,
        }

        /// <summary>
        /// Backing field for CommuterPassMode. It starts at RailWay, the first enum value, until
        /// something assigns it.
        /// </summary>
        private CommuterPassModeState      CommuterPassMode_; 
        /// <summary>
        /// Backing field for the registration type. It is written only by SetUserRegistrationType,
        /// so it stays NotRegister until SetLaunchPattern runs.
        /// </summary>
        private UserRegistrationType       UserRegistrationType_;

        /// <summary>
        /// カメラ初期化エラー発生フラグ.
        /// true = エラー発生.
        /// false= エラー無し.
        /// </summary>
        public bool IsCameraInitializeErrorOccurred;

        /// <summary>
        /// カメラ撮り上画像.
        /// </summary>
        public byte[] CameraPicture;

        /// <summary>
        /// 学生証画像(表).
        /// </summary>
        public byte[] StudentCardFrontPicture;

        /// <summary>
        /// 学生証画像(裏).
        /// </summary>
        public byte[] StudentCardBackPicture;
        
        /// <summary>
        /// 在学証明書画像(表).
        /// </summary>
        public byte[] CertificateFrontPicture;
        
        /// <summary>
        /// 在学証明書画像(裏).
        /// </summary>
        public byte[] CertificateBackPicture;
        
        /// <summary>
        /// [ProviderAbout]バルーンを表示する.
        /// true：起動パターンAPI呼び出し時.
        /// false：１Pメニュー画面でパターン変わる時など.
        /// </summary>
        public bool IsShowAnnouncementPopup { get; set; } = true;

        /// <summary>
        /// Backing list behind CreditCardInfoList. AppStateResetForWelcome may set it to null, so
        /// any reader inside this class must handle null.
        /// </summary>
        private List<CreditCardInfo> CreditCardInfoList_ { get; set; } = new List<CreditCardInfo>();

        /// <summary>
        /// The constructor is private so that GetInstance is the only way to create an instance.
        /// </summary>
        private AppState()
        {
        }

        /// <summary>
        /// アプリケーション状態クラスのインスタンスを取得する.
        /// </summary>
        /// <returns>アプリケーション状態クラスのインスタンス.</returns>
        public static AppState GetInstance()
        {
            // The single instance lives on the application object, so it survives activity changes
            // and is created lazily on first access. The check and the assignment are not locked,
            // so concurrent first calls could each create an instance.
            if (NorsaRaApplication.AppStateInstance == 
                    null) {
                NorsaRaApplication.AppStateInstance = new AppState();
            }
            return NorsaRaApplication.AppStateInstance;
        }

        /// <summary>
        /// ウェルカム画面向け.
        /// アプリケーション状態クラスのリセット.
        /// </summary>
        public static void AppStateResetForWelcome()
        {
            // Nothing has been created yet, so there is no login state to clear, and no instance
            // is created just to reset it.
            if (NorsaRaApplication.AppStateInstance == 
                    null) {
                return;
            }
            // 会員ログイン時情報のリセット.
            NorsaRaApplication.AppStateInstance.CreditCardInfoList_ = null;
            // Both credit-card collections are cleared together. With the dictionary null, the
            // CreditCardInfoList getter returns entries without relabelling them.
            NorsaRaApplication.AppStateInstance.CreditCardAccountInfoDictionary = null;
        }

        /// <summary>
        /// 初期化済みフラグ.
        /// true:初期化完了済み.
        /// false:初期化未完了.
        /// </summary>
        public bool IsApplicationInitialized { 
            get; set; 
        }

        /// <summary>
        /// 通学定期の表示状態.
        /// </summary>
        public CommuterPassModeState CommuterPassMode { 
            get => CommuterPassMode_; 
            set => CommuterPassMode_ = value;
        }

        /// <summary>
        /// 処理対象となっているPASMOカードのID_m.
        /// </summary>
        public string CurrentBRIVARENCardIdm { get; private set;}

        /// <summary>
        /// [改札][列車][ポイント][MFC]残高タブ対象PASMOカードCID
        /// </summary>
        public string CurrentBRIVARENCardCid { get; private set;}

        /// <summary>
        /// モバイルフェリカアプリケーションで用いるサービスIDの一要素.
        /// </summary>
        public string MFIServiceId { 
            // This value is fixed in code and does not depend on the current card or login state.
            get { return "SV000253"; } // SID設定リリースB対応
        }

        /// <summary>
        /// 会員登録画面にて入力されるクレジットカード情報一覧.
        /// </summary>
        public List<CreditCardInfo> CreditCardInfoList
        {
            get 
            { 
                // A new list is returned on every call, so adding to or removing from the result
                // does not change the stored list. The CreditCardInfo objects themselves are
                // shared, not copied.
                List<CreditCardInfo> retList = new List<CreditCardInfo>();
                // After AppStateResetForWelcome the getter returns an empty list instead of null,
                // so callers can enumerate without a null check.
                if (CreditCardInfoList_ == null) {
                    return retList;
                }

                foreach (var cardInfo in CreditCardInfoList_)
                {
                    // The lookup key is AccountMethod. A null AccountMethod would make ContainsKey
                    // throw.
                    var result = CreditCardAccountInfoDictionary?.ContainsKey(cardInfo.AccountMethod);
                    // The result is a nullable bool that is null when the dictionary is null, so
                    // the comparison with true skips relabelling in that case.
                    if(result == true)
                    {
                        var label = CreditCardAccountInfoDictionary?[cardInfo.AccountMethod].CardName;
                        // The stored CreditCardInfo instance is changed in place, so the label and
                        // holder name from the dictionary overwrite the values held in
                        // CreditCardInfoList_.
                        cardInfo.AccountLabel = label;
                        var holderName = CreditCardAccountInfoDictionary?[cardInfo.AccountMethod].CardHolderName;
                        cardInfo.CardholderName = holderName;
                    }
                    // A card with no matching dictionary entry is still returned, with its
                    // existing label and holder name.
                    retList.Add(cardInfo);
                }
                return retList;
            } 
            set 
            { 
                // The caller's list is stored as given, not copied, and null is allowed. The
                // getter later treats null as empty.
                CreditCardInfoList_ = value; 
            }
        }

        /// <summary>
        /// クレジットカード情報.
        /// (Key:クレジットカードID, Value:クレジットカード情報)
        /// </summary>
        public Dictionary<string, ResponseAccountInfo>? CreditCardAccountInfoDictionary { get; set; }

        /// <summary>
        /// ログイン状態
        /// true:ログイン済み
        /// false:ログイン未実施
        /// </summary>
        public bool IsLogin { get; set; }

        /// <summary>
        /// 画面復帰時の再描画フラグ
        /// true : 再描画を行う
        /// false: それ以外
        /// </summary>
        public bool IsNeedReload { get; set; }

        /// <summary>
        /// ダイアログお知らせ
        /// </summary>
        public List<Notice> DialogNotices { get; set; }

        /// <summary>
        /// 起動パターン設定.
        /// </summary>
        /// <param name="launchPattern">起動パターン</param>
        public void SetLaunchPattern(Util.ILaunchPattern launchPattern)
        {
            // Every field falls back when launchPattern is null. UserNumber, MaxCardNumber and
            // NowCardNumber become 0, and the two flags become false.
            UserNumber = (ulong)(launchPattern?.Data.RepresentUserNumber ?? 0);
            HasCreditCard = launchPattern?.Data.HasCreditCard ?? false;
            MaxCardNumber = launchPattern?.Data.MaxCardNumber ?? 0;
            NowCardNumber = launchPattern?.Data.NowCardNumber ?? 0;
            IsAnonymousCard = launchPattern?.Data.HasAnonymousCard ?? false;
            NowCardNumber = launchPattern?.Data.NowCardNumber ?? 0;
            // When launchPattern is null, this flag defaults to true rather than false, unlike the
            // other flags.
            IsUserInfoRegistered = launchPattern?.Data.IsUserInfoRegistered ?? true;
            var AppInitialScreen = launchPattern?.Data.InitialScreen;
            // SetUserRegistrationType reads launchPattern.Data without the null-conditional
            // operator, so a null pattern throws here after the fields above have already been
            // reset.
            SetUserRegistrationType(launchPattern);
        }

        /// <summary>
        /// パスモ情報
        /// </summary>
        /// <param name="responsePayload"></param>
        public void SetBrivarenRegistInfoCheckResponse(WebAPI.BRIVARENRegistInfoCheck.ResponsePayload responsePayload)
        {
            // The response is first converted to a launch pattern, so both entry points update the
            // state through the same path.
            var launchPattern = global::BRIVAREN.Util.LaunchPatternUtil.Pattern(responsePayload);
            SetLaunchPattern(launchPattern);
        }

        /// <summary>
        /// 代表メンバー番号.
        /// </summary>
        public ulong UserNumber { get; set; }
           
        /// <summary>
        /// クレジットカード登録有り.
        /// true:有り.
        /// false:無し.
        /// </summary>
        public bool HasCreditCard { get; set; }

        /// <summary>
        /// 最大カード枚数.
        /// </summary>
        public int MaxCardNumber { get; set; }

        /// <summary>
        /// 所有カード枚数(匿名化分含む).
        /// </summary>
        public int NowCardNumber { get; set; }
        
        /// <summary>
        /// カード追加が可能かを返す.
        /// 
        /// (所有カード枚数(匿名化分含む) &lt; 最大カード枚数)
        /// </summary>
        public bool IsCanCardAdd { get => (NowCardNumber < MaxCardNumber); }

        /// <summary>
        /// 匿名化カードフラグ.
        /// </summary>
        public bool IsAnonymousCard { get; set; }

        /// <summary>
        /// 利用者情報の有無.
        /// true  ：利用者情報有.
        /// false ：利用者情報無.
        /// </summary>
        public bool IsUserInfoRegistered { get; set; }


        /// <summary>
        /// バージョンアップ未実施ダイアログのキャンセルフラグ.
        /// true：新規.
        /// false：バージョンアップ実行中断.
        /// </summary>
        public bool IsVersionUpDialogCanceled { get; set; }

        /// <summary>
        /// ユーザー登録区分を返す.
        /// </summary>
        /// <returns></returns>
        public UserRegistrationType GetUserRegistrationType()
        {
            // This returns the value derived by the last SetLaunchPattern call, or NotRegister if
            // that method has never run.
            return UserRegistrationType_;
        }

        /// <summary>
        /// 起動パターンIFよりユーザー登録区分を設定する.
        /// </summary>
        /// <param name="launchPattern">起動パターンIFよりユーザー登録区分を設定する.</param>
        private void SetUserRegistrationType(Util.ILaunchPattern launchPattern)
        {
            // カード未登録の場合
            if (!launchPattern.Data.IsCardRegistered) {
                // An unregistered card takes precedence over the anonymous flag, so a card that is
                // not registered is NotRegister even when HasAnonymousCard is true.
                UserRegistrationType_ = AppState.UserRegistrationType.NotRegister;
            } 
            // 匿名化カードの場合
            else if (launchPattern.Data.HasAnonymousCard)
            {
                // An anonymous card is checked before the default User case, so a registered
                // anonymous card never counts as User.
                UserRegistrationType_ = AppState.UserRegistrationType.AnonymousUser;
            } 
            // カード登録済みの場合
            else
            {
                UserRegistrationType_ = AppState.UserRegistrationType.User;
            }
            return;
        }

        /// <summary>
        /// 処理対象となっているPASMOカードのIDmを変更します.
        /// </summary>
        /// <param name="idm">idm情報</param>
        public void ChangeCurrentBRIVARENCardIdm(string idm)
        {
            // The card id is changed only through this method because the property setter is
            // private.
            CurrentBRIVARENCardIdm = idm;
        }

        /// <summary>
        /// 処理対象となっているPASMOカードのCIDを変更します.
        /// </summary>
        /// <param name="cid">cid情報</param>
        public void ChangeCurrentBRIVARENCardCid(string cid)
        {
            // The CID is set separately from the IDm. Changing one does not update the other.
            CurrentBRIVARENCardCid = cid;
        }
    }
}
