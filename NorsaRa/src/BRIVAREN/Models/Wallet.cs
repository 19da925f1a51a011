namespace BRIVAREN.Models.BRIVAREN
{
    /// <summary>
    /// The wallet that a pass provider hands back (IPASMOPassProvider.GetBRIVARENPassListAsync): the
    /// SE's passes and what can be read from them. A concrete wallet (such as the JSON-file one)
    /// says where they are kept.
    /// </summary>
    public abstract class Wallet : IWallet
    {
        public abstract string SeType { get; }

        public abstract string SeId { get; }

        public List<IPASMOPass> BrivarenPasses { get; set; } = new List<IPASMOPass>();

        public abstract List<BRIVARENPassProperties> ReadBRIVARENPassProperties(List<string> cidList);

        public abstract List<BRIVARENPassHistories> ReadBRIVARENPassHistories(List<string> cidList);
    }
}
