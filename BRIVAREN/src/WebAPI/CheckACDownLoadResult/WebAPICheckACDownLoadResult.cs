namespace BRIVAREN.WebAPI.CheckACDownLoadResult
{
    /// <summary>
    /// 超過判定結果フラグ
    /// </summary>
    public enum eChargeResultType
    {
        /// <summary>
        /// 超過
        ///</summary>
        excess = 1,

        /// <summary>
        /// 非超過
        ///</summary>
        notExcess = 0,

        // Other names of the values above.
        OverFare = excess,
        RESULT_OVERFLOW = excess,

    }

    /// <summary>
    /// 処理コード区分
    /// </summary>
    public enum eProcessCodeType
    {
        /// <summary>
        /// 超過金額設定
        /// </summary>
        set = 1,

        /// <summary>
        /// 超過金額変更
        /// </summary>
        changeAmount = 2,

        /// <summary>
        /// オートチャージ停止
        /// </summary>
        stop = 3,
        Download = 4,
        Rfund = 5,
        AllProcessing = 6,

        // Other names of the values above (auto-charge set, amount change, stop).
        aC_NToW = set,
        nW_EToW = changeAmount,
        dW_W0 = stop,
    }
}
