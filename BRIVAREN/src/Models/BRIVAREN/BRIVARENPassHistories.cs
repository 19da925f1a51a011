namespace BRIVAREN.Models.BRIVAREN
{
    /// <summary>
    /// 記名式定期券使用履歴情報: one card's usage log as the hex string read from it.
    /// </summary>
    public class BRIVARENPassHistories
    {
        public string Cid { get; }
        public string HexString { get; }

        /// <summary>
        /// The history as sent to the server (the hex string).
        /// </summary>
        public string HistoryData => HexString;

        public BRIVARENPassHistories(string cid, string hexString)
        {
            Cid = cid;
            HexString = hexString;
        }
    }
}
