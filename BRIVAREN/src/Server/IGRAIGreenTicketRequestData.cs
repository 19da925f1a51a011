namespace BRIVAREN.Server
{
    /// <summary>
    /// GR_グリーン券画面送信情報
    /// </summary>
    public interface IGRAIGreenTicketRequestData
    {
        /// <summary>
        /// パラメータ１
        /// </summary>
        string GR_IDm { get; set; }

        /// <summary>
        /// パラメータ２
        /// </summary>
        string GR_ButtonID { get; set; }
    }
}
