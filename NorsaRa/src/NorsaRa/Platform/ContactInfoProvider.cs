/*
 * Reads the device's address book, active SIM subscription numbers and registered accounts through
 * Android system services, and returns each as a new list. GetContacts walks every row of the
 * contacts table. For each contact ID, GetData_ runs a second query over the data table and fills
 * in names, mail addresses and phone numbers by MIME type, so N contacts cost N+1 queries. Each
 * cursor is closed in a finally block. All public methods read through the application context
 * taken in the constructor.
 */
using Android.Accounts;
using Android.Content;
using Android.Database;
using Android.Provider;
using Android.Telephony;
using BRIVAREN.Interfaces;
using BRIVAREN.Models;
using BRIVAREN.Util;
using System.Collections.Generic;
using static Android.Provider.ContactsContract;

namespace NorsaRa.Platform
{
    public class ContactInfoProvider : IPlatformContactsInfoProvider
    {
        /// <summary>
        /// Application-wide context taken once at construction; every query and system service
        /// below is reached through it.
        /// </summary>
        private Context Context_ { get; set; }

        public ContactInfoProvider()
        {
            Context_ = global::Android.App.Application.Context;
        }

        public List<ContactInfo> GetContacts()
        {
            ContentResolver cr = Context_.ContentResolver;
            // Null projection, selection and sort order give every column of every contact row, in
            // the provider's default order.
            ICursor cur = cr.Query(ContactsContract.Contacts.ContentUri, null, null, null, null);
            List<ContactInfo> contactList = new List<ContactInfo>();

            try
            {
                // MoveToFirst returns false on an empty table, so a device with no contacts yields
                // an empty list rather than null.
                if (cur.MoveToFirst())
                {
                    do
                    {
                        ContactInfo contactInfo = new ContactInfo();
                        // Columns are looked up by name on each row. Id is the key GetData_
                        // filters by, and the DisplayName set here can be overwritten there.
                        contactInfo.Id = cur.GetString(cur.GetColumnIndex("_id"));
                        contactInfo.DisplayName = cur.GetString(cur.GetColumnIndex("display_name"));

                        // データ型項目取得
                        GetData_(contactInfo.Id, ref contactInfo);

                        // リストに追加
                        contactList.Add(contactInfo);
                    }
                    while (cur.MoveToNext());
                }
            }
            finally
            {
                // リソース破棄
                cur.Close();
            }

            return contactList;
        }

        /// <summary>
        /// データ型項目取得
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="contactInfo">連絡先情報モデル</param>
        private void GetData_(string id, ref ContactInfo contactInfo)
        {
            ContentResolver cr = Context_.ContentResolver;
            string query = "contact_id=?";
            string[] queryArs = { id };
            // The ? placeholder is bound to id from queryArs, so one query returns all of this
            // contact's data rows of every kind.
            ICursor cur = cr.Query(ContactsContract.Data.ContentUri, null, query, queryArs, null);

            try
            {
                if (cur.MoveToFirst())
                {
                    do
                    {
                        // Each data row carries one kind of item, told apart by its MIME type;
                        // rows of any other type fall through the switch and are ignored.
                        string type = cur.GetString(cur.GetColumnIndex(CommonDataKinds.Contactables.InterfaceConsts.Mimetype));

                        // Mimetypeでデータの種類を判別
                        switch (type)
                        {
                            case CommonDataKinds.StructuredName.ContentItemType:
                                // 表示名
                                string display1 = cur.GetString(cur.GetColumnIndex(CommonDataKinds.Phone.Number));
                                // 姓
                                string familyname1 = cur.GetString(cur.GetColumnIndex(CommonDataKinds.StructuredName.FamilyName));
                                // 名
                                string givename1 = cur.GetString(cur.GetColumnIndex(CommonDataKinds.StructuredName.GivenName));
                                // 姓:読み
                                string familynameKana = cur.GetString(cur.GetColumnIndex(CommonDataKinds.StructuredName.PhoneticFamilyName));
                                // 名:読み
                                string givennameKana = cur.GetString(cur.GetColumnIndex(CommonDataKinds.StructuredName.PhoneticGivenName));

                                // モデルに設定
                                contactInfo.DisplayName = display1;
                                // If a contact has several name rows, the last one read wins,
                                // because each row overwrites these fields.
                                contactInfo.FamilyName = familyname1;
                                contactInfo.GivenName = givename1;
                                contactInfo.FamilyNameKana = familynameKana;
                                contactInfo.GivenNameKana = givennameKana;
                                break;

                            // Addresses are appended, so a contact with two email rows ends up
                            // with two entries; this requires MailAddress to already hold a list.
                            case CommonDataKinds.Email.ContentItemType:
                                // メールアドレス
                                string email = cur.GetString(cur.GetColumnIndex(CommonDataKinds.Email.Address));

                                // モデルに設定
                                contactInfo.MailAddress.Add(email);
                                break;

                            // Phone numbers follow the same append rule: one entry per phone row,
                            // with repeats kept.
                            case CommonDataKinds.Phone.ContentItemType:
                                // 電話番号
                                string phoneNumber = cur.GetString(cur.GetColumnIndex(CommonDataKinds.Phone.Number));

                                // モデルに設定
                                contactInfo.PhoneNumber.Add(phoneNumber);
                                break;
                        }
                    }
                    while (cur.MoveToNext());
                }
            }
            finally
            {
                // リソース破棄
                cur.Close();
            }
        }

        /// <summary>
        /// SIM端末の電話番号取得
        /// </summary>
        /// <returns></returns>
        public List<string> GetPhoneNumberList()
        {
            SubscriptionManager subscriptionManager = Context_.GetSystemService("telephony_subscription_service") as SubscriptionManager;

            // Only currently active subscriptions are listed; a null list is handled below and
            // gives an empty result.
            var infos = subscriptionManager.ActiveSubscriptionInfoList;

            List<string> phoneNumberList = new List<string>();

            if(null != infos)
            {
                foreach(var info in infos)
                {
                    // Each Number is added as reported, with no filtering of empty or repeated
                    // values.
                    phoneNumberList.Add(info.Number);
                }
            }

            return phoneNumberList;
        }

        /// <summary>
        /// 登録メールアドレス取得
        /// </summary>
        /// <returns></returns>
        public List<string> GetMailAddressList()
        {
            AccountManager accountManager = AccountManager.Get(Context_);

            // Every account on the device, of any type, is returned, and each Name is added as is,
            // whether or not it is a mail address.
            Account[] accounts = accountManager.GetAccounts();

            List<string> mailAddressList = new List<string>();

            if (null != accounts)
            {
                foreach (var account in accounts)
                {
                    mailAddressList.Add(account.Name);
                }
            }

            return mailAddressList;
        }
    }
}
