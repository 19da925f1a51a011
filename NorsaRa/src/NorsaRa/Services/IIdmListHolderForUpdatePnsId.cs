namespace NorsaRa.Services
{
    /// <summary>
    /// IDmリストのホルダー(PNS-ID更新用)
    /// </summary>
    public interface IIdmListHolderForUpdatePnsId
    {
        /// <summary>
        /// IdmListString
        /// </summary>
        System.Collections.Generic.List<string> LastIdmListForUpdatePnsId { get; set; }
    }
}
