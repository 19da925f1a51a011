namespace BRIVAREN.WebAPI.DeletePassReservation
{
    /// <summary>
    /// 定期券種別
    /// </summary>
    public enum ePassType
    {
        /// <summary>鉄道</summary>
        Railway = 1,

        /// <summary>バス</summary>
        Bus = 2
    }
}
