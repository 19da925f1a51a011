namespace NorsaRa.Services
{
    /// <summary>
    /// felicaのバージョンチェック実施した結果を持ち運ぶ構造体
    /// </summary>
    public struct FelicaVersionCheckResult
    {
        /// <summary>
        /// バージョンチェック結果種別
        /// </summary>
        public eFelicaVersionCheckResult Result { get; }

        /// <summary>
        /// felica対応状況
        /// </summary>
        public bool IsFelicaSupported { get; }

        /// <summary>
        /// felica API バージョン
        /// </summary>
        public string? MFCVersion { get; }

        /// <summary>
        /// mfiClientのバージョン
        /// </summary>
        public string? MfiClientVersion { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="result">felicaのバージョンチェック結果種別</param>
        /// <param name="isFelicaSupported">felica対応状況</param>
        /// <param name="mfcVersion">felica API バージョン</param>
        /// <param name="mfiClientVersion">mfiClientのバージョン</param>
        public FelicaVersionCheckResult(
            eFelicaVersionCheckResult result,
            bool isFelicaSupported,
            string? mfcVersion,
            string? mfiClientVersion) 
            => (Result, IsFelicaSupported, MFCVersion, MfiClientVersion) = 
                (result, isFelicaSupported, mfcVersion, mfiClientVersion);
    }
}
