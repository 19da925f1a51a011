/*
 * Persists a commuter-pass record in a Realm database, keyed by the string Idm, with two parallel
 * groups of departure, arrival and section text fields plus dates, fare, flags and free-text
 * notes. Each property has two paths. While the object is standalone, it reads and writes its
 * private field and raises PropertyChanged by hand. Once IsManaged is true, it reads and writes
 * the realm's stored column by the property's name, and the private field is ignored. The nested
 * RealmHelper creates blank instances, reports Idm as the primary key and, in CopyToRealm, pushes
 * the standalone field values into the managed columns, so values set before the object is added
 * survive only through that copy.
 */
namespace BRIVAREN.Models
{
    using System;
    using PropertyChanged;
    using Realms;
    using Realms.Dynamic;
    using Realms.Exceptions;
    using Realms.Helpers;
    using Realms.Schema;
    using Realms.Sync;
    using Realms.Sync.Exceptions;
    using Realms.Weaving;

    /// <summary>
    /// The woven attribute names RealmHelper as the helper Realm uses for this class, and Preserve
    /// with AllMembers keeps every member from being stripped, since Realm reaches them by name and
    /// through that helper.
    /// </summary>
    [WovenAttribute(typeof(RailwayCommuterPass.RealmHelper))]
    [PreserveAttribute(AllMembers = true)]
    public class RailwayCommuterPass : RealmObject
    {
        /// <summary>
        /// These backing fields hold the data only while the object is standalone. After the object
        /// becomes managed, the getters read the realm instead, so a field can keep a stale value
        /// that no longer matches the stored one. Their defaults are null for strings, 0 for
        /// numbers, false for bools and default(DateTimeOffset) for dates, and CopyToRealm compares
        /// against those defaults when skipDefaults is set.
        /// </summary>
        private string idm;
        private string issuer;
        private string departureAffiliator1;
        private string departureLine1;
        private string departureStation1;
        private string arrivalAffiliator1;
        private string arrivalLine1;
        private string arrivalStation1;
        private string sectionText1;
        private string departureAffiliator2;
        private string departureLine2;
        private string departureStation2;
        private string arrivalAffiliator2;
        private string arrivalLine2;
        private string arrivalStation2;
        private string sectionText2;
        private string type;
        private string term;
        private System.DateTimeOffset startDate;
        private System.DateTimeOffset stopDate;
        private int fare;
        private bool isContinued;
        private System.Nullable<int> adjustmentDays;
        private string passNumber;
        private string via;
        private System.DateTimeOffset issuedDate;
        private string railwaySectionInfo;
        private string changeSectionNotes;
        private bool expiredFlag;
        private string omittedTerm;
        private long usingFlg;

        /// <summary>
        /// Idm is the primary key. RealmHelper.TryGetPrimaryKeyValue reads it, and CopyToRealm
        /// never reassigns it, unlike every other property.
        /// </summary>
        [PrimaryKeyAttribute]
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string Idm
        {
            get
            {
                // Managed objects are read from the realm column named "Idm". The string passed to
                // GetValue must match the property name exactly, or the lookup targets a different
                // column.
                if (IsManaged)
                {
                    return (string)(this.GetValue("Idm"));
                }

                return this.idm;
            }

            set
            {
                // Standalone objects store the key in the field and notify listeners, then return
                // early so the realm path below is never reached without a realm.
                if (!IsManaged)
                {
                    this.idm = value;
                    RaisePropertyChanged("Idm");
                    return;
                }

                // The managed path uses SetValueUnique rather than the plain SetValue that the
                // other properties use, because this property is the object's primary key.
                this.SetValueUnique("Idm", value);
            }
        }

        /// <summary>
        /// Issuer follows the same standalone and managed split as Idm, but it is an ordinary
        /// column, so its managed write goes through plain SetValue.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string Issuer
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("Issuer"));
                }

                return this.issuer;
            }

            set
            {
                // The early return is what separates the two storage modes. Without it, a
                // standalone setter would fall through to SetValue on an object that has no realm
                // behind it.
                if (!IsManaged)
                {
                    this.issuer = value;
                    RaisePropertyChanged("Issuer");
                    return;
                }

                this.SetValue("Issuer", value);
            }
        }

        /// <summary>
        /// This is the first of four text fields, DepartureAffiliator1 through ArrivalStation1,
        /// that describe the "1" group. SectionText1 closes that group, and the "2" properties
        /// repeat the same shape field for field.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string DepartureAffiliator1
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("DepartureAffiliator1"));
                }

                return this.departureAffiliator1;
            }

            set
            {
                if (!IsManaged)
                {
                    this.departureAffiliator1 = value;
                    RaisePropertyChanged("DepartureAffiliator1");
                    return;
                }

                this.SetValue("DepartureAffiliator1", value);
            }
        }

        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string DepartureLine1
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("DepartureLine1"));
                }

                return this.departureLine1;
            }

            set
            {
                if (!IsManaged)
                {
                    this.departureLine1 = value;
                    RaisePropertyChanged("DepartureLine1");
                    return;
                }

                this.SetValue("DepartureLine1", value);
            }
        }

        /// <summary>
        /// A null station is stored as is. CopyToRealm with skipDefaults true leaves the stored
        /// column untouched when this field is still null.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string DepartureStation1
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("DepartureStation1"));
                }

                return this.departureStation1;
            }

            set
            {
                if (!IsManaged)
                {
                    this.departureStation1 = value;
                    RaisePropertyChanged("DepartureStation1");
                    return;
                }

                this.SetValue("DepartureStation1", value);
            }
        }

        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string ArrivalAffiliator1
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("ArrivalAffiliator1"));
                }

                return this.arrivalAffiliator1;
            }

            set
            {
                if (!IsManaged)
                {
                    this.arrivalAffiliator1 = value;
                    RaisePropertyChanged("ArrivalAffiliator1");
                    return;
                }

                this.SetValue("ArrivalAffiliator1", value);
            }
        }

        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string ArrivalLine1
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("ArrivalLine1"));
                }

                return this.arrivalLine1;
            }

            set
            {
                if (!IsManaged)
                {
                    this.arrivalLine1 = value;
                    RaisePropertyChanged("ArrivalLine1");
                    return;
                }

                this.SetValue("ArrivalLine1", value);
            }
        }

        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string ArrivalStation1
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("ArrivalStation1"));
                }

                return this.arrivalStation1;
            }

            set
            {
                if (!IsManaged)
                {
                    this.arrivalStation1 = value;
                    RaisePropertyChanged("ArrivalStation1");
                    return;
                }

                this.SetValue("ArrivalStation1", value);
            }
        }

        /// <summary>
        /// SectionText1 is stored independently of the departure and arrival fields above it.
        /// Nothing in this class derives it from them or keeps it in step with them.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string SectionText1
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("SectionText1"));
                }

                return this.sectionText1;
            }

            set
            {
                if (!IsManaged)
                {
                    this.sectionText1 = value;
                    RaisePropertyChanged("SectionText1");
                    return;
                }

                this.SetValue("SectionText1", value);
            }
        }

        /// <summary>
        /// The second group mirrors the first property for property. CopyToRealm also copies the
        /// two groups in the same order with the same skip rule.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string DepartureAffiliator2
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("DepartureAffiliator2"));
                }

                return this.departureAffiliator2;
            }

            set
            {
                if (!IsManaged)
                {
                    this.departureAffiliator2 = value;
                    RaisePropertyChanged("DepartureAffiliator2");
                    return;
                }

                this.SetValue("DepartureAffiliator2", value);
            }
        }

        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string DepartureLine2
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("DepartureLine2"));
                }

                return this.departureLine2;
            }

            set
            {
                if (!IsManaged)
                {
                    this.departureLine2 = value;
                    RaisePropertyChanged("DepartureLine2");
                    return;
                }

                this.SetValue("DepartureLine2", value);
            }
        }

        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string DepartureStation2
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("DepartureStation2"));
                }

                return this.departureStation2;
            }

            set
            {
                if (!IsManaged)
                {
                    this.departureStation2 = value;
                    RaisePropertyChanged("DepartureStation2");
                    return;
                }

                this.SetValue("DepartureStation2", value);
            }
        }

        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string ArrivalAffiliator2
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("ArrivalAffiliator2"));
                }

                return this.arrivalAffiliator2;
            }

            set
            {
                if (!IsManaged)
                {
                    this.arrivalAffiliator2 = value;
                    RaisePropertyChanged("ArrivalAffiliator2");
                    return;
                }

                this.SetValue("ArrivalAffiliator2", value);
            }
        }

        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string ArrivalLine2
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("ArrivalLine2"));
                }

                return this.arrivalLine2;
            }

            set
            {
                if (!IsManaged)
                {
                    this.arrivalLine2 = value;
                    RaisePropertyChanged("ArrivalLine2");
                    return;
                }

                this.SetValue("ArrivalLine2", value);
            }
        }

        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string ArrivalStation2
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("ArrivalStation2"));
                }

                return this.arrivalStation2;
            }

            set
            {
                if (!IsManaged)
                {
                    this.arrivalStation2 = value;
                    RaisePropertyChanged("ArrivalStation2");
                    return;
                }

                this.SetValue("ArrivalStation2", value);
            }
        }

        /// <summary>
        /// SectionText2 is written and read on its own, just like SectionText1. Changing a station
        /// does not update it.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string SectionText2
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("SectionText2"));
                }

                return this.sectionText2;
            }

            set
            {
                if (!IsManaged)
                {
                    this.sectionText2 = value;
                    RaisePropertyChanged("SectionText2");
                    return;
                }

                this.SetValue("SectionText2", value);
            }
        }

        /// <summary>
        /// Type is a plain string column; no validation or allowed set of values is enforced here.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string Type
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("Type"));
                }

                return this.type;
            }

            set
            {
                if (!IsManaged)
                {
                    this.type = value;
                    RaisePropertyChanged("Type");
                    return;
                }

                this.SetValue("Type", value);
            }
        }

        /// <summary>
        /// Term is kept separately from StartDate and StopDate and from OmittedTerm below, and no
        /// code in this class keeps them consistent.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string Term
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("Term"));
                }

                return this.term;
            }

            set
            {
                if (!IsManaged)
                {
                    this.term = value;
                    RaisePropertyChanged("Term");
                    return;
                }

                this.SetValue("Term", value);
            }
        }

        /// <summary>
        /// Dates are value types, so a standalone object that never had StartDate set holds
        /// default(DateTimeOffset), not null.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public System.DateTimeOffset StartDate
        {
            get
            {
                if (IsManaged)
                {
                    // The managed value is cast straight to DateTimeOffset, so the column has to
                    // hold a date value for this cast to succeed.
                    return (System.DateTimeOffset)(this.GetValue("StartDate"));
                }

                return this.startDate;
            }

            set
            {
                if (!IsManaged)
                {
                    this.startDate = value;
                    RaisePropertyChanged("StartDate");
                    return;
                }

                this.SetValue("StartDate", value);
            }
        }

        /// <summary>
        /// StopDate is independent of ExpiredFlag. Moving StopDate does not change the flag, and
        /// setting the flag does not change the date.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public System.DateTimeOffset StopDate
        {
            get
            {
                if (IsManaged)
                {
                    return (System.DateTimeOffset)(this.GetValue("StopDate"));
                }

                return this.stopDate;
            }

            set
            {
                if (!IsManaged)
                {
                    this.stopDate = value;
                    RaisePropertyChanged("StopDate");
                    return;
                }

                this.SetValue("StopDate", value);
            }
        }

        /// <summary>
        /// Fare is an int whose default is 0. With skipDefaults true, CopyToRealm skips a fare of 0
        /// but writes a fare of 1500.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public int Fare
        {
            get
            {
                if (IsManaged)
                {
                    return (int)(this.GetValue("Fare"));
                }

                return this.fare;
            }

            set
            {
                if (!IsManaged)
                {
                    this.fare = value;
                    RaisePropertyChanged("Fare");
                    return;
                }

                this.SetValue("Fare", value);
            }
        }

        /// <summary>
        /// IsContinued defaults to false. Under skipDefaults, only a true value is copied into the
        /// realm, so a stored true cannot be reset to false through that path.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public bool IsContinued
        {
            get
            {
                if (IsManaged)
                {
                    return (bool)(this.GetValue("IsContinued"));
                }

                return this.isContinued;
            }

            set
            {
                if (!IsManaged)
                {
                    this.isContinued = value;
                    RaisePropertyChanged("IsContinued");
                    return;
                }

                this.SetValue("IsContinued", value);
            }
        }

        /// <summary>
        /// AdjustmentDays is nullable, so "no value" is null rather than 0. Unlike the int and bool
        /// fields, CopyToRealm copies it whether or not skipDefaults is set.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public System.Nullable<int> AdjustmentDays
        {
            get
            {
                if (IsManaged)
                {
                    // Casting to Nullable<int> lets a null stored value come back as null instead
                    // of failing the way a cast to plain int would.
                    return (System.Nullable<int>)(this.GetValue("AdjustmentDays"));
                }

                return this.adjustmentDays;
            }

            set
            {
                if (!IsManaged)
                {
                    this.adjustmentDays = value;
                    RaisePropertyChanged("AdjustmentDays");
                    return;
                }

                this.SetValue("AdjustmentDays", value);
            }
        }

        /// <summary>
        /// PassNumber is an ordinary text column. Uniqueness is enforced only for Idm, so two
        /// passes may share the same PassNumber.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string PassNumber
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("PassNumber"));
                }

                return this.passNumber;
            }

            set
            {
                if (!IsManaged)
                {
                    this.passNumber = value;
                    RaisePropertyChanged("PassNumber");
                    return;
                }

                this.SetValue("PassNumber", value);
            }
        }

        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string Via
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("Via"));
                }

                return this.via;
            }

            set
            {
                if (!IsManaged)
                {
                    this.via = value;
                    RaisePropertyChanged("Via");
                    return;
                }

                this.SetValue("Via", value);
            }
        }

        /// <summary>
        /// IssuedDate is one of the three dates. Like the other two, it defaults to
        /// default(DateTimeOffset) when unset and is always copied by CopyToRealm.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public System.DateTimeOffset IssuedDate
        {
            get
            {
                if (IsManaged)
                {
                    return (System.DateTimeOffset)(this.GetValue("IssuedDate"));
                }

                return this.issuedDate;
            }

            set
            {
                if (!IsManaged)
                {
                    this.issuedDate = value;
                    RaisePropertyChanged("IssuedDate");
                    return;
                }

                this.SetValue("IssuedDate", value);
            }
        }

        /// <summary>
        /// RailwaySectionInfo and ChangeSectionNotes are free-text columns that are stored and read
        /// back unchanged.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string RailwaySectionInfo
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("RailwaySectionInfo"));
                }

                return this.railwaySectionInfo;
            }

            set
            {
                if (!IsManaged)
                {
                    this.railwaySectionInfo = value;
                    RaisePropertyChanged("RailwaySectionInfo");
                    return;
                }

                this.SetValue("RailwaySectionInfo", value);
            }
        }

        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string ChangeSectionNotes
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("ChangeSectionNotes"));
                }

                return this.changeSectionNotes;
            }

            set
            {
                if (!IsManaged)
                {
                    this.changeSectionNotes = value;
                    RaisePropertyChanged("ChangeSectionNotes");
                    return;
                }

                this.SetValue("ChangeSectionNotes", value);
            }
        }

        /// <summary>
        /// ExpiredFlag is a stored bool, not computed from StopDate. Whoever changes the dates must
        /// update it separately if it needs to match.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public bool ExpiredFlag
        {
            get
            {
                if (IsManaged)
                {
                    return (bool)(this.GetValue("ExpiredFlag"));
                }

                return this.expiredFlag;
            }

            set
            {
                if (!IsManaged)
                {
                    this.expiredFlag = value;
                    RaisePropertyChanged("ExpiredFlag");
                    return;
                }

                this.SetValue("ExpiredFlag", value);
            }
        }

        /// <summary>
        /// OmittedTerm is stored alongside Term, and the two are not tied together in this class.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public string OmittedTerm
        {
            get
            {
                if (IsManaged)
                {
                    return (string)(this.GetValue("OmittedTerm"));
                }

                return this.omittedTerm;
            }

            set
            {
                if (!IsManaged)
                {
                    this.omittedTerm = value;
                    RaisePropertyChanged("OmittedTerm");
                    return;
                }

                this.SetValue("OmittedTerm", value);
            }
        }

        /// <summary>
        /// UsingFlg is a long. Its default is 0, and under skipDefaults CopyToRealm writes only
        /// non-zero values, for example 1.
        /// </summary>
        [DoNotNotifyAttribute]
        [WovenPropertyAttribute()]
        [PreserveAttribute()]
        public long UsingFlg
        {
            get
            {
                if (IsManaged)
                {
                    // The managed value is cast to long, which matches the field's type.
                    return (long)(this.GetValue("UsingFlg"));
                }

                return this.usingFlg;
            }

            set
            {
                if (!IsManaged)
                {
                    this.usingFlg = value;
                    RaisePropertyChanged("UsingFlg");
                    return;
                }

                this.SetValue("UsingFlg", value);
            }
        }

        /// <summary>
        /// The constructor sets nothing, so a new instance is standalone with every field at its
        /// default until properties are assigned or the object is added to a realm.
        /// </summary>
        [PreserveAttribute()]
        public RailwayCommuterPass()
        {
        }

        /// <summary>
        /// Realm calls this helper to create instances of the class, to move the standalone state
        /// of an object into managed storage, and to read its primary key.
        /// </summary>
        private sealed class RealmHelper : IRealmObjectHelper
        {
            [PreserveAttribute()]
            public RealmHelper()
            {
            }

            /// <summary>
            /// Returns a fresh standalone object whose fields are all at their defaults.
            /// </summary>
            public IRealmObjectBase CreateInstance()
            {
                return new RailwayCommuterPass();
            }

            public ManagedAccessor CreateAccessor()
            {
                return null;
            }

            /// <summary>
            /// Each property is reassigned from its own backing field. On an object that is already
            /// managed, each setter takes the managed branch, so the standalone values land in the
            /// realm columns. When skipDefaults is true, strings that are null, a zero fare, a zero
            /// UsingFlg and false bools are left out, which keeps whatever the column already
            /// holds. Idm is not copied here.
            /// </summary>
            [PreserveAttribute()]
            public void CopyToRealm(IRealmObjectBase instance, bool update, bool skipDefaults)
            {
                // The cast assumes Realm passes an instance of this class; any other type would
                // throw InvalidCastException.
                var obj = (RailwayCommuterPass)instance;
                // Reading the private field rather than the Issuer property matters. On a managed
                // object the property getter would read the realm column, and the standalone value
                // would be lost.
                if (!skipDefaults || obj.issuer != default(string))
                {
                    obj.Issuer = obj.issuer;
                }

                if (!skipDefaults || obj.departureAffiliator1 != default(string))
                {
                    obj.DepartureAffiliator1 = obj.departureAffiliator1;
                }

                if (!skipDefaults || obj.departureLine1 != default(string))
                {
                    obj.DepartureLine1 = obj.departureLine1;
                }

                if (!skipDefaults || obj.departureStation1 != default(string))
                {
                    obj.DepartureStation1 = obj.departureStation1;
                }

                if (!skipDefaults || obj.arrivalAffiliator1 != default(string))
                {
                    obj.ArrivalAffiliator1 = obj.arrivalAffiliator1;
                }

                if (!skipDefaults || obj.arrivalLine1 != default(string))
                {
                    obj.ArrivalLine1 = obj.arrivalLine1;
                }

                if (!skipDefaults || obj.arrivalStation1 != default(string))
                {
                    obj.ArrivalStation1 = obj.arrivalStation1;
                }

                if (!skipDefaults || obj.sectionText1 != default(string))
                {
                    obj.SectionText1 = obj.sectionText1;
                }

                if (!skipDefaults || obj.departureAffiliator2 != default(string))
                {
                    obj.DepartureAffiliator2 = obj.departureAffiliator2;
                }

                if (!skipDefaults || obj.departureLine2 != default(string))
                {
                    obj.DepartureLine2 = obj.departureLine2;
                }

                if (!skipDefaults || obj.departureStation2 != default(string))
                {
                    obj.DepartureStation2 = obj.departureStation2;
                }

                if (!skipDefaults || obj.arrivalAffiliator2 != default(string))
                {
                    obj.ArrivalAffiliator2 = obj.arrivalAffiliator2;
                }

                if (!skipDefaults || obj.arrivalLine2 != default(string))
                {
                    obj.ArrivalLine2 = obj.arrivalLine2;
                }

                if (!skipDefaults || obj.arrivalStation2 != default(string))
                {
                    obj.ArrivalStation2 = obj.arrivalStation2;
                }

                if (!skipDefaults || obj.sectionText2 != default(string))
                {
                    obj.SectionText2 = obj.sectionText2;
                }

                // Type and Term follow the same skip rule as the string fields above. A null value
                // is written only when skipDefaults is false, which clears the column.
                if (!skipDefaults || obj.type != default(string))
                {
                    obj.Type = obj.type;
                }

                if (!skipDefaults || obj.term != default(string))
                {
                    obj.Term = obj.term;
                }

                // The dates have no skip check, so they are always written. A date that was never
                // set therefore overwrites the stored column with default(DateTimeOffset), even
                // when skipDefaults is true.
                obj.StartDate = obj.startDate;
                obj.StopDate = obj.stopDate;
                // Example: if skipDefaults is true and fare is 0, the condition is false || false,
                // so Fare is left unchanged. If skipDefaults is false, the condition is true and 0
                // is written.
                if (!skipDefaults || obj.fare != default(int))
                {
                    obj.Fare = obj.fare;
                }

                if (!skipDefaults || obj.isContinued != default(bool))
                {
                    obj.IsContinued = obj.isContinued;
                }

                // AdjustmentDays is copied unconditionally, so a null value always reaches the
                // realm and replaces any stored number.
                obj.AdjustmentDays = obj.adjustmentDays;
                if (!skipDefaults || obj.passNumber != default(string))
                {
                    obj.PassNumber = obj.passNumber;
                }

                if (!skipDefaults || obj.via != default(string))
                {
                    obj.Via = obj.via;
                }

                // IssuedDate is unconditional like the other dates. Its value comes from the field
                // as it stood before the object became managed.
                obj.IssuedDate = obj.issuedDate;
                if (!skipDefaults || obj.railwaySectionInfo != default(string))
                {
                    obj.RailwaySectionInfo = obj.railwaySectionInfo;
                }

                if (!skipDefaults || obj.changeSectionNotes != default(string))
                {
                    obj.ChangeSectionNotes = obj.changeSectionNotes;
                }

                // With skipDefaults true, a false ExpiredFlag is skipped, so an already stored
                // true stays true after the copy.
                if (!skipDefaults || obj.expiredFlag != default(bool))
                {
                    obj.ExpiredFlag = obj.expiredFlag;
                }

                if (!skipDefaults || obj.omittedTerm != default(string))
                {
                    obj.OmittedTerm = obj.omittedTerm;
                }

                // The long comparison uses default(long), which is 0, so only a non-zero UsingFlg
                // passes under skipDefaults.
                if (!skipDefaults || obj.usingFlg != default(long))
                {
                    obj.UsingFlg = obj.usingFlg;
                }
            }

            /// <summary>
            /// This always reports that a key exists and returns Idm through the property getter.
            /// That getter reads the field when the object is standalone and the realm column when
            /// it is managed.
            /// </summary>
            [PreserveAttribute()]
            public bool TryGetPrimaryKeyValue(IRealmObjectBase instance, out RealmValue value)
            {
                value = ((RailwayCommuterPass)instance).Idm;
                return true;
            }
        }
    }
}
