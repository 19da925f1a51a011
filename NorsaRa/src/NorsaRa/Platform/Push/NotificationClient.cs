/*
 * Keeps the device registered with the notification hub under a push token and a set of tags. The
 * token and the tags share one encrypted Realm record with primary key 1, and each is updated
 * separately. UpdateToken therefore reads back the stored tags, and UpdateTags reads back the
 * stored token. Both then normalize the tags, which adds "all", and register in the background,
 * skipping registration while no token is known.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using BRIVAREN.Util;
using NorsaRa.Platform.Cryptography;
using Realms;
using WindowsAzure.Messaging;

namespace NorsaRa.Platform.Push
{
    public class NotificationClient
    {
        const string TAG = "NotificationClient";
        const string REALM_NAME = "Notification.realm";
        Context _context;
        NotificationHub _hub;

        /// <summary>
        /// Preserve keeps these members from being removed by the linker.
        /// </summary>
        [Preserve(AllMembers = true, Conditional = false)]
        public class NotificationParams : RealmObject
        {
            /// <summary>
            /// Only Id 1 is ever written or looked up, so this table holds a single record.
            /// </summary>
            [PrimaryKey]
            [Preserve]
            public long Id { get; set; }

            [Preserve]
            public string RefreshToken { get; set; }

            /// <summary>
            /// Tags are kept as one space-separated string, which UpdateToken splits back on ' '.
            /// </summary>
            [Preserve]
            public string Tags { get; set; }
        }

        public void UpdateToken(String token)
        {
            // If the Realm update fails, param is null and the tags fall back to just "all". For
            // example, a stored "a all" normalizes to a and all.
            var param = update(token);
            var tags = normalizeTags(param?.Tags?.Split(' '));
            BRIVARENStandardLoggerUtil.Debug(TAG, $"UpdateToken {string.Join(' ',tags)}");
            sendNotification(token, tags);
        }

        public void UpdateTags(String[] tags)
        {
            var newTags = normalizeTags(tags);
            // The normalized tags, "all" included, are what gets stored.
            var param = update(newTags);
            var token = param?.RefreshToken;
            BRIVARENStandardLoggerUtil.Debug(TAG, $"UpdateTags {string.Join(' ', param?.Tags??"")}");
            // With no stored token yet, or a failed update, token is null and nothing is
            // registered; the tags stay in storage for the next UpdateToken.
            sendNotification(token, newTags);
        }

        public NotificationClient(Context context)
        {
            _context = context;
            // Each NotificationClient builds its own hub client from the name and listen
            // connection string in Constants.
            _hub = new NotificationHub(Constants.NotificationHubName, Constants.ListenConnectionString, context);
        }

        private void sendNotification(String token, String[] tags)
        {
            if (token != null)
            {
                // Registration runs on a task that is not awaited, so UpdateToken and UpdateTags
                // return before it finishes, and its outcome is only logged.
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    RegistrationDescription reg = _hub.Register(token, tags);

                    String regID = reg.RegistrationId;
                    BRIVARENStandardLoggerUtil.Debug(TAG, "Successful registration of ID " + regID);
                });
            }
        }

        /// <summary>
        /// Adds "all" after the caller's tags, then drops empty entries and repeats. For example,
        /// ["b", "", "b"] becomes b and all, and null becomes just all.
        /// </summary>
        private String[] normalizeTags(String[] tags)
        {
            var lt = new List<String>();
            if (tags != null)
            {
                lt.AddRange(tags.ToList());
            }
            lt.Add("all");
            return lt.Where((String idm) =>
            {
                return !string.IsNullOrEmpty(idm);
            }).Distinct().ToArray();
        }

        /// <summary>
        /// Stores refreshToken in record 1, creating the record without tags when it is absent; any
        /// exception is logged and returns null.
        /// </summary>
        private NotificationParams update(String refreshToken)
        {
            try
            {
                // Notification Realm情報取得
                RealmConfiguration notificationRealmConfig = new RealmConfiguration(REALM_NAME)
                {
                    SchemaVersion = 13,
                    EncryptionKey = new RealmKeyFactory(_context, "RealmKey").GetKey()
                };
                // Both update overloads build the same configuration, with the key from
                // RealmKeyFactory under "RealmKey"; the key and schema must match for the file to
                // open.
                Realm notificationRealm = Realm.GetInstance(notificationRealmConfig);
                var info = notificationRealm.Find<NotificationParams>(1);
                if (info == null)
                {
                    // 登録
                    notificationRealm.Write(() =>
                    {
                        info = new NotificationParams
                        {
                            Id = 1,
                            RefreshToken = refreshToken
                        };
                        notificationRealm.Add(info);
                    });
                }
                else
                {
                    //更新
                    using (var transaction = notificationRealm.BeginWrite())
                    {
                        info.RefreshToken = refreshToken;
                        transaction.Commit();
                    }
                }
                return info;
            }
            catch (Exception ex)
            {
                BRIVARENStandardLoggerUtil.Debug(TAG, $"update refreshToken failed. (error:{ex.Message})");
            }
            return null;
        }

        /// <summary>
        /// Stores the tags joined with spaces in record 1. A null array stores an empty string, and
        /// a newly created record starts without a token.
        /// </summary>
        private NotificationParams update(String[] tagArray)
        {
            try
            {
                // Notification Realm情報取得
                RealmConfiguration notificationRealmConfig = new RealmConfiguration(REALM_NAME)
                {
                    SchemaVersion = 13,
                    EncryptionKey = new RealmKeyFactory(_context, "RealmKey").GetKey()
                };
                Realm notificationRealm = Realm.GetInstance(notificationRealmConfig);
                var tags = tagArray != null ? string.Join(' ', tagArray) : "";
                var info = notificationRealm.Find<NotificationParams>(1);
                if (info == null)
                {
                    // 登録
                    notificationRealm.Write(() =>
                    {
                        info = new NotificationParams
                        {
                            Id = 1,
                            Tags = tags
                        };
                        notificationRealm.Add(info);
                    });
                }
                else
                {
                    //更新
                    using (var transaction = notificationRealm.BeginWrite())
                    {
                        info.Tags = tags;
                        transaction.Commit();
                    }
                }
                return info;
            }
            catch (Exception ex)
            {
                BRIVARENStandardLoggerUtil.Debug(TAG, $"update tagArray failed. (error:{ex.Message})");
            }
            return null;
        }
    }
}
