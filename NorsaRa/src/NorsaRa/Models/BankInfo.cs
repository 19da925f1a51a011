/*
 * Plain data holders for a refund bank and for one of its branches; the branch type repeats the
 * bank code and name instead of referring to a BankInfo.
 */
namespace NorsaRa.Models
{
    /// <summary>
    /// 払戻先の金融機関
    /// </summary>
    public class BankInfo
    {
        public string BankCode { get; set; }

        public string BankName { get; set; }
    }

    /// <summary>
    /// 払戻先の金融機関の支店
    /// </summary>
    public class BankBranchInfo
    {
        public string BankCode { get; set; }

        public string BankName { get; set; }

        public string BankBranchCode { get; set; }

        public string BankBranchName { get; set; }
    }
}
