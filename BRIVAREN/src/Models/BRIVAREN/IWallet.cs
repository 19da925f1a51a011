using System.Collections.Generic;
using System.Net.Http;

namespace BRIVAREN.Models.BRIVAREN
{
    /// <summary>
    /// SE wallet abstraction. The read methods take CID lists that identify the target passes.
    /// </summary>
    public interface IWallet
    {
        /// <summary>
        /// タイプ
        /// </summary>
        string SeType { get; }

        /// <summary>
        /// SE-ID
        /// </summary>
        string SeId { get; }

        /// <summary>
        /// 共通記名式定期券情報のリスト
        /// </summary>
        List<IPASMOPass> BrivarenPasses { get; set; }

        /// <summary>
        /// 記名式定期券詳細情報を読む
        /// </summary>
        /// <param name="cidList">対象定期券のCIDリスト</param>
        List<BRIVARENPassProperties> ReadBRIVARENPassProperties(List<string> cidList);

        /// <summary>
        /// 記名式定期券使用履歴情報を読む
        /// </summary>
        /// <param name="cidList">対象定期券のCIDリスト</param>
        List<BRIVARENPassHistories> ReadBRIVARENPassHistories(List<string> cidList);


    }
}
