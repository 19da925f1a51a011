namespace MFCBindingLibrary.Models
{
    /// <summary>
    /// インタフェース定義 - SE情報
    /// <see cref="Common.Models.SeInfo"/>
    /// </summary>
    public interface ISeInfo
    {
        /// <summary>
        /// SE Type
        /// </summary>
        string SeType { get; }

        /// <summary>
        /// SE ID
        /// </summary>
        string SeId { get; }

        /// <summary>
        /// SEP ID
        /// </summary>
        string SepId { get; }

        /// <summary>
        /// Platform Type
        /// </summary>
        string PlatformType { get; }
    }
}
