/*
 * Stores one history entry as a Realm object with an Order number, a message and a list of
 * UsageHistoryRecord values, the list kept as a single JSON string column. The public Record
 * property serializes and deserializes that string with Newtonsoft.Json on every access, so Realm
 * only ever sees the private RecordJson_ text. The object has no primary key, and its RealmHelper
 * reports it that way.
 */
using System;
using System.Collections.Generic;
using Realms;

using System.Net.Http;
using Newtonsoft.Json;
using PropertyChanged;
using Type = System.Type;

namespace BRIVAREN.Models
{
    using Exception = System.Exception;
    /// <remarks>
    /// BRIVAREN Realm Database Data Model.
    /// </remarks>

    [Realms.WovenAttribute(typeof(UsageHistoryItem.RealmHelper))]
    [global::Realms.PreserveAttribute(AllMembers = true, Conditional = false)]
    public class UsageHistoryItem : RealmObject
    {
        private int _Order;
        private string _RecordJson_;
        private string _Message;

        [DoNotNotify]
        [global::Realms.WovenPropertyAttribute()]
        public int Order
        {
            get
            {
                if (this.IsManaged)
                {
                    return (int)GetValue("Order");
                }
                else
                {
                    return _Order;
                }
            }
            set
            {
                if (IsManaged)
                {
                    this.SetValue("Order", value);
                }
                else
                {
                    _Order = value;
                    this.RaisePropertyChanged(nameof(Order));
                }
            }
        }

        /// <summary>
        /// Private but woven, so it is still a realm column. PreserveAttribute on both accessors
        /// keeps them from being stripped by a linker, since they are reached only through Record
        /// and the helper.
        /// </summary>
        [DoNotNotify]
        [global::Realms.WovenPropertyAttribute()]
        private string RecordJson_
        {
            [global::Realms.PreserveAttribute()]
            get
            {
                if (this.IsManaged)
                {
                    return (string)GetValue("RecordJson_");
                }
                else
                {
                    return _RecordJson_;
                }
            }
            [global::Realms.PreserveAttribute()]
            set
            {
                if (IsManaged)
                {
                    this.SetValue("RecordJson_", value);
                }
                else
                {
                    _RecordJson_ = value;
                    this.RaisePropertyChanged(nameof(RecordJson_));
                }
            }
        }

        /// <summary>
        /// Ignored by Realm, so it adds no column. Each get builds a fresh list from the JSON, so
        /// changes to the returned list are lost unless the list is assigned back.
        /// </summary>
        [Ignored]
        public List<UsageHistoryRecord> Record
        {
            get
            {
                try
                {
                    return JsonConvert.DeserializeObject<List<UsageHistoryRecord>>(RecordJson_);
                }
                catch (Exception)
                {
                    // Any failure, such as text that is not valid JSON for the list, yields an
                    // empty list. The JSON text null instead deserializes to a null list without
                    // failing.
                    return new List<UsageHistoryRecord>();
                }
            }
            set
            {
                // Setting Record to null stores the text null, which the getter then returns as
                // null rather than an empty list.
                var tmp = JsonConvert.SerializeObject(value);

                this.RecordJson_ = tmp;
            }
        }

        [JsonProperty("Message")]
        [DoNotNotify]
        [global::Realms.WovenPropertyAttribute()]
        public string Message
        {
            get
            {
                if (this.IsManaged)
                {
                    return (string)GetValue("Message");
                }
                else
                {
                    return _Message;
                }
            }
            set
            {
                if (IsManaged)
                {
                    this.SetValue("Message", value);
                }
                else
                {
                    _Message = value;
                    this.RaisePropertyChanged(nameof(Message));
                }
            }
        }

        private class RealmHelper : global::Realms.Weaving.IRealmObjectHelper
        {
            public IRealmObjectBase CreateInstance() => new UsageHistoryItem();
            public ManagedAccessor CreateAccessor() => null;

            [global::Realms.PreserveAttribute()]
            public void CopyToRealm(IRealmObjectBase instance, bool update, bool skipDefaults)
            {
                var typedInstance = (UsageHistoryItem)instance;

                // Same skipDefaults rule as the other models: with skipDefaults true, an Order of
                // 0 or a null string is not written.
                if (skipDefaults == false || typedInstance._Order != default(int)) { typedInstance.Order = typedInstance._Order; }
                if (skipDefaults == false || typedInstance._RecordJson_ != default(string)) { typedInstance.RecordJson_ = typedInstance._RecordJson_; }
                if (skipDefaults == false || typedInstance._Message != default(string)) { typedInstance.Message = typedInstance._Message; }
            }

            /// <summary>
            /// There is no primary key, so this returns false with a null value.
            /// </summary>
            [global::Realms.PreserveAttribute()]
            public bool TryGetPrimaryKeyValue(IRealmObjectBase instance, out RealmValue value) { value = RealmValue.Null; return false; }
        }
    }
}
