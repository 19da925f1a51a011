using BRIVAREN.Models;
using System.Collections.Generic;

namespace NorsaRa.Services
{
    /// <summary>
    /// Service-layer view of the platform provider; the shown implementation only delegates each
    /// call.
    /// </summary>
    public interface IContactInfoService
    {
        /// <summary>
        /// 端末上の連絡先情報リストを取得します
        /// </summary>
        /// <returns>連絡先情報リスト</returns>
        List<ContactInfo> GetContacts();

        /// <summary>
        /// SIM端末上の電話番号リストを取得します
        /// </summary>
        /// <returns>電話番号リスト</returns>
        List<string> GetPhoneNumberList();

        /// <summary>
        /// 端末上に登録されているメールアドレスを取得します
        /// </summary>
        /// <returns>メールアドレス</returns>
        List<string> GetMailAddressList();
    }
}
