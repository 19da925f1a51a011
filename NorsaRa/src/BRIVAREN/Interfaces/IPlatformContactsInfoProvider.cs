using BRIVAREN.Models;
using System.Collections.Generic;

namespace BRIVAREN.Interfaces
{
    /// <summary>
    /// プラットフォームの連絡先情報取得プロバイダー
    /// </summary>
    public interface IPlatformContactsInfoProvider
    {
        /// <summary>
        /// 連絡先情報リストを取得します
        /// </summary>
        /// <returns>連絡先情報モデル</returns>
        List<ContactInfo> GetContacts();

        /// <summary>
        /// SIM端末の電話番号リスト取得
        /// </summary>
        /// <returns>電話番号リスト</returns>
        List<string> GetPhoneNumberList();

        /// <summary>
        /// 登録メールアドレスリスト取得
        /// </summary>
        /// <returns>登録メールアドレスリスト</returns>
        List<string> GetMailAddressList();
    }
}
