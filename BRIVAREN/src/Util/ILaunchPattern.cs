namespace BRIVAREN.Util
{
    /// <summary>
    /// 【起動パターン判定画面】
    /// </summary>
    public interface ILaunchPattern
    {
        /// <summary>
        /// The screen the startup check routed to; unavailable means no decision could be made.
        /// </summary>
        eLaunchPattern Result { get; }
        /// <summary>
        /// Data gathered during the startup check that goes with Result for the chosen screen.
        /// </summary>
        LaunchPatternData Data { get; }
    }

    /// <summary>
    /// 起動パターン
    /// </summary>
    public enum eLaunchPattern { 
        /// <summary>
        /// 判定不可
        /// </summary>
        unavailable, 
        /// <summary>
        /// 【バージョンアップ案内（強制）画面】
        /// </summary>
        versionUpForce, 
        /// <summary>
        /// 【バージョンアップ案内（任意）画面】
        /// </summary>
        versionUpOptional, 
        /// <summary>
        /// 【メール引き継ぎ完了画面】
        /// </summary>
        mailTransfer,
        /// <summary>
        /// 【メール引き継ぎ完了（未登録）画面】
        /// </summary>
        mailTransferUnregistered,
        /// <summary>
        /// 【ウェルカム画面】
        /// </summary>
        welcome, 
        /// <summary>
        /// 【オートチャージ設定確認画面】
        /// </summary>
        autoCharge, 
        /// <summary>
        /// 【メインメニュー画面】（使用できるカードが存在しない状態）
        /// </summary>
        mainNoAvailableCard,
        /// <summary>
        /// 【メインメニュー画面】（非登録お客様＜匿名化＞）
        /// </summary>
        mainUnregisteredAnonymous, 
        /// <summary>
        /// 【メインメニュー画面】（非登録お客様＜個人情報の見える化＞）
        /// </summary>
        mainUnregisteredPersonalized, 
        /// <summary>
        /// 【メインメニュー画面】（お客様登録済）
        /// </summary>
        mainRegistered, 
        /// <summary>
        /// 【メインメニュー画面】（退会済）
        /// </summary>
        mainUnsubscribed,

        // Launches from a member-registration or upgrade link.
        memberUpgrade,
        newMemberRegistration,
        newRailMemberRegistration,
        newBusMemberRegistration,

        // Other spellings that the app's screens use.
        None = unavailable,
        External = welcome,
        main = mainRegistered,
        mainForce = mainNoAvailableCard,
        mainCharge = mainUnregisteredAnonymous,
        mainSfSubmit = mainUnregisteredPersonalized,
        mainReauth = mainUnsubscribed,
        entry = newMemberRegistration,
        entryRailway = newRailMemberRegistration,
        entryBus = newBusMemberRegistration,
        userUpgrade = memberUpgrade,
    }
}
