namespace BRIVAREN.Server
{
    /// <summary>
    /// ET_画面送信情報
    /// </summary>
    public interface IETAIExpressTicketRequestData
    {
        /// <summary>
        /// パラメータ１
        /// </summary>
        string ET_IDm { get; set; }

        /// <summary>
        /// パラメータ２
        /// </summary>
        string ET_ButtonID { get; set; }
    }
}
