namespace BRIVAREN.WebAPI.GetStationInformation
{
    /// <summary>
    /// 処理区分
    /// </summary>
    public enum eProcessingType
    {
        /// <summary>新規発行</summary>
        New = 0,

        /// <summary>新規発行（プレゼント）</summary>
        Present = 1,

        /// <summary>乗継き駅入力</summary>
        Exchange = 2
    }

    /// <summary>
    /// 入場出場区分
    /// </summary>
    public enum eStationType
    {
        /// <summary>出場駅</summary>
        Departure = 0,

        /// <summary>入場駅</summary>
        Arrival = 1
    }
}
