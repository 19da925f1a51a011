namespace BRIVAREN.Server
{
    /// <summary>
    /// OM_その他メニュー送信情報
    /// </summary>
    public interface IOMAIOtherMenuRequestData
    {
        /// <summary>
        /// パラメータ１
        /// </summary>
        string OM_IDm { get; set; }

        /// <summary>
        /// パラメータ２
        /// </summary>
        string OM_ButtonID { get; set; }
    }
}
