/*
 * Lists the web API's result codes as one enum. The members after the first take implicit values 0
 * to 17 in order, so the digits in a name are not its numeric value: _2000_parameterError is 1 and
 * _9001_otherSystemError is 17. The later members are aliases that reuse those values, so turning
 * a value back into text may give any of its names.
 */
namespace BRIVAREN.WebAPI.Constants
{
    /// <summary>
    /// API接続結果コード
    /// </summary>
    public enum WebAPIResultCode
    {
        /// <summary>正常</summary>
        _0000_normal = 0,

        /// <summary>パラメータエラー</summary>
        _2000_parameterError,

        /// <summary>認証チケット期限切れ</summary>
        _3000_authTicketExpired,

        /// <summary>認証チケットが一致しません</summary>
        _3001_authTicketNotMatch,

        /// <summary>ユーザー情報が見つかりません</summary>
        _3002_userNotFound,

        /// <summary>強制誘導（ダイアログなし）</summary>
        _4501_forceConductionWithoutDialog,

        /// <summary>強制誘導（ダイアログあり）</summary>
        _4502_forceConductionWithDialog,

        /// <summary>ネイティブ復旧</summary>
        _4503_nativeRecovery,

        /// <summary>（C）予約[払戻区分変更]</summary>
        _4504_CC_Reserved,

        /// <summary>（A）アナウンス</summary>
        _4505_AC_Announcement,

        /// <summary>ビジネスエラー（案内カレント画面へ）</summary>
        _5501_business_error_guide_current_screen,

        /// <summary>ビジネスエラー（案内トップ画面へ）</summary>
        _5502_business_error_guide_top_screen,

        /// <summary>ビジネスエラー（注意カレント画面へ）</summary>
        _5503_business_error_note_current_screen,

        /// <summary>ビジネスエラー（注意トップ画面へ）</summary>
        _5504_business_error_note_top_screen,

        /// <summary>ビジネスエラー（エラーカレント画面へ）</summary>
        _5505_business_error_error_current_screen,

        /// <summary>ビジネスエラー（エラートップ画面へ）</summary>
        _5506_business_error_error_top_screen,

        /// <summary>システム停止中</summary>
        _9000_systemStopping,

        /// <summary>その他の一般エラー</summary>
        _9001_otherSystemError,

        // Other spellings that the app uses: the codes its error check tells apart, and the recovery codes.
        ResultCode0_成功 = _0000_normal,
        /// <summary>
        /// Each alias equals its target, so ResultCode1 is _9000_systemStopping with value 16, and
        /// the number in an alias name is not its value either.
        /// </summary>
        ResultCode1_通信系リトライ可能 = _9000_systemStopping,
        ResultCode2_通信系リトライ不可 = _9001_otherSystemError,
        /// <summary>
        /// Shares value 6 with RecoveryMesiaOverlap, so one switch cannot use both as case labels.
        /// </summary>
        ResultCode3_Lv4エラー = _4502_forceConductionWithDialog,
        ResultCode4_通信系エラー = _2000_parameterError,
        ResultCode5_業務系エラー = _3002_userNotFound,
        /// <summary>
        /// ResultCode11 to ResultCode16 follow _5501 to _5506 in order, with values 10 to 15.
        /// </summary>
        ResultCode11_警告系 = _5501_business_error_guide_current_screen,
        ResultCode12_警告系 = _5502_business_error_guide_top_screen,
        ResultCode13_警告系 = _5503_business_error_note_current_screen,
        ResultCode14_警告系 = _5504_business_error_note_top_screen,
        ResultCode15_警告系 = _5505_business_error_error_current_screen,
        ResultCode16_警告系 = _5506_business_error_error_top_screen,
        ResultCode17_警告系 = _3000_authTicketExpired,
        ResultCode18_警告系 = _3001_authTicketNotMatch,
        /// <summary>
        /// RecoveryMesia through ACAnnouncement map onto _4501 to _4505 in order, with values 5 to
        /// 9.
        /// </summary>
        RecoveryMesia = _4501_forceConductionWithoutDialog,
        RecoveryMesiaOverlap = _4502_forceConductionWithDialog,
        Recovery = _4503_nativeRecovery,
        Reserve = _4504_CC_Reserved,
        ACAnnouncement = _4505_AC_Announcement,
    }
}
