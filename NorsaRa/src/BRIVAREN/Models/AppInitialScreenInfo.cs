namespace BRIVAREN.Models
{
    /// <summary>
    /// 初期起動画面情報クラス.
    /// </summary>
    public class AppInitialScreenInfo
    {
        /// <summary>
        /// 初期起動画面情報クラス.
        /// </summary>
        public AppInitialScreenInfo()
        {
        }

        /// <summary>
        /// 起動パターン.
        /// </summary>
        public Util.ILaunchPattern LaunchPattern { get; set; }

        /// <summary>
        /// 既定のID_m.
        /// </summary>
        public string DefaultIdm { get; set; }

        /// <summary>
        /// 利用可否.
        /// </summary>
        public bool IsAvailable { get; set; }
    }
}
