namespace BRIVAREN.Server
{
    /// <summary>
    /// MM_会員メニュー画面送信情報
    /// </summary>
    public interface IMMAIMemberMenuRequestData
    {
        /// <summary>
        /// パラメータ１
        /// </summary>
        string MM_IDm { get; set; }

        /// <summary>
        /// パラメータ２
        /// </summary>
        string MM_ButtonID { get; set; }
    }
}
