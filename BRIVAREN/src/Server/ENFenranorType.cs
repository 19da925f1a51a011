namespace BRIVAREN.Server
{
    /// <summary>
    /// Suica種別
    /// </summary>
    public enum ENFenranorType
    {
        /// <summary>
        /// 記名式
        /// </summary>
        personalized = 1,

        /// <summary>
        /// 定期券
        /// </summary>
        commuterPass = 2,
        PiTaPa = 3
    }
}
