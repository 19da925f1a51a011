namespace BRIVAREN.Constants
{
    /// <summary>
    /// 画面ＩＤ
    /// </summary>
    public enum ScreenID
    {
        /// <summary>
        /// ADSC-000
        /// ログイン
        /// </summary>
        login,

        /// <summary>
        /// ADSC-009
        /// 認可情報登録
        /// </summary>
        saveAuthTicket,

        /// <summary>
        /// ADSC-010
        /// 初期導入完了確認
        /// </summary>
        initConfirm,

        /// <summary>
        /// ADSC-011
        /// ユーザーログイン
        /// </summary>
        userLogin,

        /// <summary>
        /// ADSC-014
        /// Suica選択
        /// </summary>
        fenranorSelect,

        /// <summary>
        /// ADSC-015
        /// 初期導入事前案内
        /// </summary>
        newInitPre,

        /// <summary>
        /// ADSC-017
        /// ユーザーログイン事前案内
        /// </summary>
        preUserLogin,

        /// <summary>
        /// ADSC-021
        /// 新規登録入力
        /// </summary>
        generalInput,

        /// <summary>
        /// ADSC-023
        /// 新規登録確認
        /// </summary>
        generalConfirm,

        /// <summary>
        /// ADSC-024
        /// Suica情報入力未登録者
        /// </summary>
        addFenranorAnonymous,

        /// <summary>
        /// ADSC-110
        /// 定期券チャージ
        /// </summary>
        sfChargeCommuterPass,

        /// <summary>
        /// ADSC-111
        /// チャージ選択
        /// </summary>
        sfCharge,

        /// <summary>
        /// ADSC-031
        /// ユーザー情報更新入力
        /// </summary>
        upgradeInput,

        /// <summary>
        /// ADSC-032
        /// ユーザー情報更新確認
        /// </summary>
        upgradeConfirm,

        /// <summary>
        /// ADSC-033
        /// ユーザー情報更新完了
        /// </summary>
        upgradeComplete,

        /// <summary>
        /// ADSC-041
        /// Suica情報追加入力
        /// </summary>
        addFenranorInput,

        /// <summary>
        /// ADSC-042
        /// Suica情報確認
        /// </summary>
        addFenranorConfirm,

        /// <summary>
        /// ADSC-100
        /// </summary>
        sf,

        /// <summary>
        /// ADSC-101
        /// </summary>
        seAccessStart,

        /// <summary>
        /// ADSC-102
        /// チャージ完了
        /// </summary>
        sfChargeComplete,

        /// <summary>
        /// ADSC-103
        /// </summary>
        sfHistory,

        /// <summary>
        /// ADSC-200
        /// 定期購入
        /// </summary>
        teiki,

        /// <summary>
        /// ADSC-201
        /// 定期購入完了
        /// </summary>
        teikiPurchaseCompleted,

        /// <summary>
        /// ADSC-202
        /// </summary>
        teikiPurchaseCompletedToMesia,

        /// <summary>
        /// ADSC-300
        /// </summary>
        green,

        /// <summary>
        /// ADSC-301
        /// </summary>
        greenPurchaseCompleted,

        /// <summary>
        /// ADSC-400
        /// </summary>
        mobatoku,

        /// <summary>
        /// ADSC-401
        /// </summary>
        mobatokuComplete,

        /// <summary>
        /// ADSC-510
        /// 共通メッセージ画面
        /// </summary>
        commonMessage,

        /// <summary>
        /// IssueNewCard
        /// 新規Suica発行画面
        /// </summary>
        IssueNewCard,

        /// <summary>
        /// BeforeScreen
        /// 前画面へ戻る
        /// </summary>
        BeforeScreen,

        /// <summary>
        /// NextDaySF
        /// </summary>
        NextDaySF,

        /// <summary>
        /// NextDaySFMediaChange
        /// </summary>
        NextDaySFMediaChange,

        /// <summary>
        /// ADSC-999
        /// </summary>
        ADSC999,

        // Screens of the Mesia pages and the member registration replies, named by their own codes.
        MMA001_Init_Start,
        CNR006_WriteStoredFareLockWhileETC,
        CNR006_WriteTeikiSessionLock,
        CNR006_WriteStoredFareCardLock,
        CNR006_WriteSfRest,
        CNR006_WriteSfCharge,
        CNR006_INIT1,
        CNR006_ISO,
        CNR006_LockJudge,
        CNR006_TndEmy,
        CNR006_TndTrk,
        CNR006_TeikiHistoryLimit,
        CNR006_TndSuc,
        CNR006_SFAreaUnderControl,
        CNR006_WriteMemberCard,
        CNR006_WriteSfAccessCard,
        CNR006_Back,
        SPP004_AgreementRefusal,
        SPP004_WriteTeikiPurchase,
        SPP004_Quit,
        SPP004_WriteBasicInfoChange,
        SPP003_SPNewInitPre,
        SPP003_PreUserLoginOnDisplay,
        NextDaySFComplete,
        NextDaySFCompleteWithCreditCard,
        ENGeneralConfirmConfirmRequest,
        ENGeneralConfirmDupMailRequest,
        MEUserCardInfoGetFromFobNoticeOnDisplay,

        // Other names of the screens above.
        MsMessage = commonMessage,
        SEAccessStart = seAccessStart,
    }
}
