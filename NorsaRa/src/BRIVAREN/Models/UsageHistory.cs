/*
 * Persists one UsageHistoryItem per Idm as a Realm object, using the same managed and unmanaged
 * property pattern as the other models. Values sit in private fields until the object is added,
 * then move into the realm. Its RealmHelper copies the linked item in first, adding it to the same
 * realm, and reports Idm as the primary key.
 */
using System;
using Realms;

using System.Net.Http;
using PropertyChanged;
using Type = System.Type;

namespace BRIVAREN.Models
{
    /// <remarks>
    /// BRIVAREN Realm Database Data Model.
    /// </remarks>
    [Realms.WovenAttribute(typeof(UsageHistory.RealmHelper))]
    [global::Realms.PreserveAttribute(AllMembers = true, Conditional = false)]
    public class UsageHistory : RealmObject
    {
        private string _Idm;
        private UsageHistoryItem _History;

        [PrimaryKey]
        [DoNotNotify]
        [global::Realms.WovenPropertyAttribute()]
        public string Idm
        {
            get
            {
                if (this.IsManaged)
                {
                    return (string)GetValue("Idm");
                }
                else
                {
                    return _Idm;
                }
            }
            set
            {
                if (IsManaged)
                {
                    // Primary-key write for a managed object; CopyToRealm does not copy Idm, so it
                    // must be set on the instance before adding.
                    this.SetValueUnique("Idm", value);
                }
                else
                {
                    _Idm = value;
                    this.RaisePropertyChanged(nameof(Idm));
                }
            }
        }

        [DoNotNotify]
        [global::Realms.WovenPropertyAttribute()]
        public UsageHistoryItem History
        {
            get
            {
                if (this.IsManaged)
                {
                    return (UsageHistoryItem)GetValue("History");
                }
                else
                {
                    return _History;
                }
            }
            set
            {
                if (IsManaged)
                {
                    this.SetValue("History", value);
                }
                else
                {
                    _History = value;
                    this.RaisePropertyChanged(nameof(History));
                }
            }
        }

        private class RealmHelper : global::Realms.Weaving.IRealmObjectHelper
        {
            public IRealmObjectBase CreateInstance() => new UsageHistory();
            public ManagedAccessor CreateAccessor() => null;

            [global::Realms.PreserveAttribute()]
            public void CopyToRealm(IRealmObjectBase instance, bool update, bool skipDefaults)
            {
                var typedInstance = (UsageHistory)instance;

                // The linked item is added to this object's realm, with the caller's update flag
                // passed along, before the link is set. For example, when _History is null the Add
                // is skipped and History is then set to null.
                if (typedInstance._History != null) { typedInstance.Realm.Add<UsageHistoryItem>(typedInstance._History, update); }
                // Written without any skipDefaults test, so a null history always clears the link.
                typedInstance.History = typedInstance._History;
            }

            /// <summary>
            /// Reports Idm as the key and always returns true.
            /// </summary>
            [global::Realms.PreserveAttribute()]
            public bool TryGetPrimaryKeyValue(IRealmObjectBase instance, out RealmValue value) { value = ((UsageHistory)instance).Idm; return true; }
        }
    }
}
