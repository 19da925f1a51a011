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
    }
}
