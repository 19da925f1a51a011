/*
 * Serves contacts, SIM phone numbers and account names through IContactInfoService by forwarding
 * each call to the injected platform provider. Callers depend only on the interface, while the
 * provider does the device reading.
 */
using BRIVAREN.Interfaces;
using BRIVAREN.Models;
using BRIVAREN.Util;
using System.Collections.Generic;

namespace NorsaRa.Services
{
    /// <summary>
    /// 連絡先情報サービス
    /// </summary>
    public class ContactInfoService : IContactInfoService
    {
        private IPlatformContactsInfoProvider ContactsInfoProvider_;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="contactsInfoProvider">プラットフォームデータ取得プロバイダー</param>
        public ContactInfoService(IPlatformContactsInfoProvider contactsInfoProvider)
        {
            // The provider is stored without a null check, so a null argument surfaces as a
            // NullReferenceException on the first call.
            ContactsInfoProvider_ = contactsInfoProvider;
        }

        /// <summary>
        /// 端末上の連絡先情報リストを取得します
        /// </summary>
        /// <returns>連絡先情報リスト</returns>
        public List<ContactInfo> GetContacts()
        {
            // Each method returns the provider's own list, with no copy, filtering or caching, so
            // every call goes to the provider again.
            var retList = ContactsInfoProvider_.GetContacts();

            return retList;
        }

        /// <summary>
        /// SIM端末上の電話番号リストを取得します
        /// </summary>
        /// <returns>電話番号リスト</returns>
        public List<string> GetPhoneNumberList()
        {
            var retList = ContactsInfoProvider_.GetPhoneNumberList();

            return retList;
        }

        /// <summary>
        /// 端末上に登録されているメールアドレスを取得します
        /// </summary>
        /// <returns>メールアドレス</returns>
        public List<string> GetMailAddressList()
        {
            var retList = ContactsInfoProvider_.GetMailAddressList();

            return retList;
        }

    }
}
