namespace BRIVAREN.Services
{
    /// <summary>
    /// Reports device and app build details as strings; implementers decide their format.
    /// </summary>
    public interface IVersionInfoService
    {
        /// <summary>
        /// OSバージョン
        /// </summary>
        string OSVersion { get; }

        /// <summary>
        /// 端末のモデル名
        /// </summary>
        string Model { get; }

        /// <summary>
        /// ビルドバージョン
        /// </summary>
        string BuildVersion { get; }
    }
}
