namespace NorsaRa.Services
{
    /// <summary>
    /// リカバリ結果
    /// </summary>
    public enum eRecoveryResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,

        /// <summary>
        /// 中断
        /// </summary>
        Terminate,

        /// <summary>
        /// トップ画面に戻る
        /// </summary>
        ReturnToTop
    }
}
