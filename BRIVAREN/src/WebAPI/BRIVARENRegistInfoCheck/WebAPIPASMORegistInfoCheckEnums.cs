namespace BRIVAREN.WebAPI.BRIVARENRegistInfoCheck
{
    /// <summary>
    /// Suica情報取得フラグ
    /// </summary>
    public enum eAnonymousFenranorFlg
    {
        /// <summary>匿名化</summary>
        anonymous = 1,

        /// <summary>それ以外</summary>
        otherwise = 0
    }

    /// <summary>
    /// アプリバージョン判定結果コード
    /// </summary>
    public enum eAppUpDecisionCode
    {
        /// <summary>利用可能</summary>
        available = 0,

        /// <summary>バージョンアップ案内（強制）</summary>
        versionUpForce = 1,

        /// <summary>バージョンアップ案内（任意）</summary>
        versionUpOptional = 2
    }

    /// <summary>
    /// Faverデバイスフラグ
    /// </summary>
    public enum eFaverDeviceFlags
    {
        /// <summary>Faverデバイス</summary>
        faverDevice = 1,

        /// <summary>GPデバイス</summary>
        gpDevice = 0,

        // Other spellings that the app's screens use.
        StateOn = faverDevice, StateOff = gpDevice,
        FavorDevice = faverDevice, UseFaverDevice = faverDevice, ASDevice = gpDevice, NotUseFaverDevice = gpDevice, DisableFavorites = gpDevice
    }

    /// <summary>
    /// 利用フラグ
    /// </summary>
    public enum eNotAvailableFlg
    {
        /// <summary>利用可能</summary>
        available = 0,

        /// <summary>利用不可</summary>
        notAvailable = 1
    }

    /// <summary>
    /// 画面名称
    /// </summary>
    public enum eScreenName
    {
        /// <summary>メイン</summary>
        main = 0,

        /// <summary>ウェルカム</summary>
        welcome = 1,

        /// <summary>アップデート</summary>
        update = 2,

        /// <summary>オートチャージ</summary>
        autoCharge = 3,

        /// <summary>mesia許諾案内</summary>
        mesia = 4,

        /// <summary>なし</summary>
        none = 5
    }

    /// <summary>
    /// ユーザ情報登録フラグ
    /// </summary>
    public enum eUserInfoRegisterFlg
    {
        /// <summary>登録済</summary>
        registered = 0,

        /// <summary>未登録</summary>
        unregistered = 1,
    }
}
