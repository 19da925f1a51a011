namespace BRIVAREN.Server
{
    /// <summary>
    /// TK_定期券画面送信情報
    /// </summary>
    public interface ITKAIPassRequestData
    {
        /// <summary>
        /// パラメータ１
        /// </summary>
        string TK_IDm { get; set; }

        /// <summary>
        /// パラメータ２
        /// </summary>
        string TK_ButtonID { get; set; }
    }
}
