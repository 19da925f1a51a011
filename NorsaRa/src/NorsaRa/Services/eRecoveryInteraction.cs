namespace NorsaRa.Services
{
    /// <summary>
    /// Tells the caller which dialog to show after recovery: the completion dialog or a plain
    /// message.
    /// </summary>
    public enum eRecoveryInteraction
    {
        /// <summary>
        /// 復活完了メッセージ表示
        /// </summary>
        ShowRecoveryCompletedDialog,

        /// <summary>
        /// メッセージ表示
        /// </summary>
        ShowMessageDialog
    }
}
