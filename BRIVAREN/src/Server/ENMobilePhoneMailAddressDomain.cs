namespace BRIVAREN.Server
{
    /// <summary>
    /// ユーザー新規登録画面・更新
    /// 送信メールアドレス
    /// DomainType
    /// </summary>
    public enum ENMobilePhoneMailAddressDomain
    {
        /// <summary>
        /// 入力されたもの全て
        /// </summary>
        AllInput,

        /// <summary> 
        /// ne.jp
        /// </summary>
        NeJp,

        /// <summary>
        /// Gmail
        /// </summary>
        Gmail,
    }
}
