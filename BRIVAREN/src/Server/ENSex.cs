namespace BRIVAREN.Server
{
    /// <summary>
    /// ユーザー新規登録画面・性別選択
    /// </summary>
    public enum ENSex
    {
        /// <summary>
        /// Implicit values are male = 0 and female = 1, so default(ENSex) is male.
        /// </summary>
        male,
        female,
        Undefined,

        // Other names of the values above.
        Men = male,
        Women = female,
    }
}
