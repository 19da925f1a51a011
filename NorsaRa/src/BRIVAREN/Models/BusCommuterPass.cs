/*
 * Defines a Realm-persisted object keyed by Idm that holds strings, DateTimeOffset values, ints, a
 * nullable int, bools and a long, with seven string properties repeated under the suffixes 1 and
 * 2. Every property has the same two-state body. Before the object is managed, its value lives in
 * a private field and setting it raises PropertyChanged. Once managed, reads and writes go to the
 * realm through GetValue and SetValue, keyed by the property's name. The nested RealmHelper joins
 * the two states: it creates blank instances, copies field values into the realm through the
 * public setters when the object is added, and reports Idm as the primary key.
 */
using System;
using Realms;

using System.Net.Http;
using PropertyChanged;
using Newtonsoft.Json;
using System.Web;
using Type = System.Type;

namespace BRIVAREN.Models
{
    /// <summary>
    /// WovenAttribute names the nested RealmHelper as the type Realm uses to create and copy
    /// instances. PreserveAttribute with AllMembers keeps every member from being removed by a
    /// linker.
    /// </summary>
    [Realms.WovenAttribute(typeof(BusCommuterPass.RealmHelper))]
    [global::Realms.PreserveAttribute(AllMembers = true, Conditional = false)]
    public class BusCommuterPass : RealmObject
    {
        /// <summary>
        /// These fields are the store only while the object is unmanaged. Once it is managed,
        /// getters read the realm and setters write it without touching the fields, so the fields
        /// keep the values they had when the object was added.
        /// </summary>
        private String idm;
        private String issuer;
        private String departureAffiliator1;
        private String departureLine1;
        private String departureStation1;
        private String arrivalAffiliator1;
        private String arrivalLine1;
        private String arrivalStation1;
        private String sectionText1;
        private String departureAffiliator2;
        private String departureLine2;
        private String departureStation2;
        private String arrivalAffiliator2;
        private String arrivalLine2;
        private String arrivalStation2;
        private String sectionText2;
        private String type;
        private String term;
        /// <summary>
        /// startDate, stopDate and issuedDate start at DateTimeOffset.MinValue on a new instance.
        /// </summary>
        private DateTimeOffset startDate;
        private DateTimeOffset stopDate;
        private int fare;
        private bool isContinued;
        /// <summary>
        /// The one nullable column; null is a valid value and is the starting value on a new
        /// instance.
        /// </summary>
        private int? adjustmentDays;
        private String passNumber;
        private String via;
        private DateTimeOffset issuedDate;
        private bool expiredFlag;
        private String omittedTerm;
        private long usingFlg;

        /// <summary>
        /// Primary key. CopyToRealm never copies it, so whatever Idm holds when the object is added
        /// is what TryGetPrimaryKeyValue hands to Realm, and a null Idm is passed on as is.
        /// </summary>
        [PrimaryKey]
        [DoNotNotify]
        [WovenProperty]
        public String Idm
        {
            get
            {
                // IsManaged comes from RealmObject: it is false for an instance made with new and
                // not yet added, and true once the instance belongs to a realm.
                if (IsManaged)
                {
                    // The literal must equal the property name, because that name is the realm
                    // column; renaming the property means changing this string and the setter's
                    // together.
                    return (String)GetValue("Idm");
                }
                else
                {
                    // An unmanaged instance whose Idm was never assigned returns null here.
                    return idm;
                }
            }
            // The unmanaged branch only stores the field and raises a change notification; no
            // uniqueness check happens here.
            set
            {
                if (IsManaged)
                {
                    // Writes to a managed object need an open write transaction on its realm.
                    // SetValueUnique is used here rather than SetValue because this is the primary
                    // key column.
                    SetValueUnique("Idm", value);
                }
                else
                {
                    idm = value;
                    // Only the unmanaged branch raises PropertyChanged, and DoNotNotify stops the
                    // PropertyChanged weaver from adding its own notification on top of this
                    // explicit call.
                    RaisePropertyChanged("Idm");
                }
            }
        }

        /// <summary>
        /// Every property from here on repeats the Idm shape but uses SetValue. They differ only in
        /// backing field, column name string and getter cast, and adding one means keeping all
        /// three in agreement.
        /// </summary>
        [DoNotNotify]
        [WovenProperty]
        public String Issuer
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("Issuer");
                }
                else
                {
                    return issuer;
                }
            }
            set
            {
                if (IsManaged)
                {
                    // Like every managed setter in this class, this needs a write transaction to
                    // be open on the object's realm.
                    SetValue("Issuer", value);
                }
                else
                {
                    issuer = value;
                    // The name raised here should be the same literal passed to GetValue and
                    // SetValue, so listeners are told about the right property.
                    RaisePropertyChanged("Issuer");
                }
            }
        }

        /// <summary>
        /// First of seven string properties ending in 1, running through SectionText1, mirrored by
        /// seven ending in 2 further down. Each is its own column and is copied on its own, so
        /// nothing here keeps the two sets consistent.
        /// </summary>
        [DoNotNotify]
        [WovenProperty]
        public String DepartureAffiliator1
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("DepartureAffiliator1");
                }
                else
                {
                    return departureAffiliator1;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("DepartureAffiliator1", value);
                }
                else
                {
                    departureAffiliator1 = value;
                    RaisePropertyChanged("DepartureAffiliator1");
                }
            }
        }

        [DoNotNotify]
        [WovenProperty]
        public String DepartureLine1
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("DepartureLine1");
                }
                else
                {
                    return departureLine1;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("DepartureLine1", value);
                }
                else
                {
                    departureLine1 = value;
                    RaisePropertyChanged("DepartureLine1");
                }
            }
        }

        [DoNotNotify]
        [WovenProperty]
        public String DepartureStation1
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("DepartureStation1");
                }
                else
                {
                    return departureStation1;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("DepartureStation1", value);
                }
                else
                {
                    departureStation1 = value;
                    RaisePropertyChanged("DepartureStation1");
                }
            }
        }

        [DoNotNotify]
        [WovenProperty]
        public String ArrivalAffiliator1
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("ArrivalAffiliator1");
                }
                else
                {
                    return arrivalAffiliator1;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("ArrivalAffiliator1", value);
                }
                else
                {
                    arrivalAffiliator1 = value;
                    RaisePropertyChanged("ArrivalAffiliator1");
                }
            }
        }

        [DoNotNotify]
        [WovenProperty]
        public String ArrivalLine1
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("ArrivalLine1");
                }
                else
                {
                    return arrivalLine1;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("ArrivalLine1", value);
                }
                else
                {
                    arrivalLine1 = value;
                    RaisePropertyChanged("ArrivalLine1");
                }
            }
        }

        [DoNotNotify]
        [WovenProperty]
        public String ArrivalStation1
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("ArrivalStation1");
                }
                else
                {
                    return arrivalStation1;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("ArrivalStation1", value);
                }
                else
                {
                    arrivalStation1 = value;
                    RaisePropertyChanged("ArrivalStation1");
                }
            }
        }

        /// <summary>
        /// Stored as its own column. Nothing in this class builds it from the departure and arrival
        /// properties, so callers must set it separately.
        /// </summary>
        [DoNotNotify]
        [WovenProperty]
        public String SectionText1
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("SectionText1");
                }
                else
                {
                    return sectionText1;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("SectionText1", value);
                }
                else
                {
                    sectionText1 = value;
                    RaisePropertyChanged("SectionText1");
                }
            }
        }

        /// <summary>
        /// The string copy rule applied to the second set: with skipDefaults true, a null
        /// departureAffiliator2 is not written and the realm keeps whatever it already holds. With
        /// skipDefaults false, the null is written over it.
        /// </summary>
        [DoNotNotify]
        [WovenProperty]
        public String DepartureAffiliator2
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("DepartureAffiliator2");
                }
                else
                {
                    return departureAffiliator2;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("DepartureAffiliator2", value);
                }
                else
                {
                    departureAffiliator2 = value;
                    RaisePropertyChanged("DepartureAffiliator2");
                }
            }
        }

        [DoNotNotify]
        [WovenProperty]
        public String DepartureLine2
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("DepartureLine2");
                }
                else
                {
                    return departureLine2;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("DepartureLine2", value);
                }
                else
                {
                    departureLine2 = value;
                    RaisePropertyChanged("DepartureLine2");
                }
            }
        }

        [DoNotNotify]
        [WovenProperty]
        public String DepartureStation2
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("DepartureStation2");
                }
                else
                {
                    return departureStation2;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("DepartureStation2", value);
                }
                else
                {
                    departureStation2 = value;
                    RaisePropertyChanged("DepartureStation2");
                }
            }
        }

        [DoNotNotify]
        [WovenProperty]
        public String ArrivalAffiliator2
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("ArrivalAffiliator2");
                }
                else
                {
                    return arrivalAffiliator2;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("ArrivalAffiliator2", value);
                }
                else
                {
                    arrivalAffiliator2 = value;
                    RaisePropertyChanged("ArrivalAffiliator2");
                }
            }
        }

        [DoNotNotify]
        [WovenProperty]
        public String ArrivalLine2
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("ArrivalLine2");
                }
                else
                {
                    return arrivalLine2;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("ArrivalLine2", value);
                }
                else
                {
                    arrivalLine2 = value;
                    RaisePropertyChanged("ArrivalLine2");
                }
            }
        }

        [DoNotNotify]
        [WovenProperty]
        public String ArrivalStation2
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("ArrivalStation2");
                }
                else
                {
                    return arrivalStation2;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("ArrivalStation2", value);
                }
                else
                {
                    arrivalStation2 = value;
                    RaisePropertyChanged("ArrivalStation2");
                }
            }
        }

        /// <summary>
        /// Second-set counterpart of SectionText1, likewise never derived from the other properties
        /// of its set.
        /// </summary>
        [DoNotNotify]
        [WovenProperty]
        public String SectionText2
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("SectionText2");
                }
                else
                {
                    return sectionText2;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("SectionText2", value);
                }
                else
                {
                    sectionText2 = value;
                    RaisePropertyChanged("SectionText2");
                }
            }
        }

        /// <summary>
        /// A String column named Type. The file's using alias, also named Type, refers to
        /// System.Type and is a different thing.
        /// </summary>
        [DoNotNotify]
        [WovenProperty]
        public String Type
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("Type");
                }
                else
                {
                    return type;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("Type", value);
                }
                else
                {
                    type = value;
                    RaisePropertyChanged("Type");
                }
            }
        }

        [DoNotNotify]
        [WovenProperty]
        public String Term
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("Term");
                }
                else
                {
                    return term;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("Term", value);
                }
                else
                {
                    term = value;
                    RaisePropertyChanged("Term");
                }
            }
        }
        /// <summary>
        /// No check in this class ties StartDate to StopDate, so a stop date before the start date
        /// is stored as given.
        /// </summary>
        [DoNotNotify]
        [WovenProperty]
        public DateTimeOffset StartDate
        {
            get
            {
                if (IsManaged)
                {
                    return (DateTimeOffset)GetValue("StartDate");
                }
                else
                {
                    return startDate;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("StartDate", value);
                }
                else
                {
                    startDate = value;
                    RaisePropertyChanged("StartDate");
                }
            }
        }
        [DoNotNotify]
        [WovenProperty]
        public DateTimeOffset StopDate
        {
            get
            {
                if (IsManaged)
                {
                    return (DateTimeOffset)GetValue("StopDate");
                }
                else
                {
                    return stopDate;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("StopDate", value);
                }
                else
                {
                    stopDate = value;
                    RaisePropertyChanged("StopDate");
                }
            }
        }

        /// <summary>
        /// An int column whose default is also 0. With skipDefaults true, a fare of 0 is not
        /// copied, so at that point it cannot be told apart from an unset fare.
        /// </summary>
        [DoNotNotify]
        [WovenProperty]
        public int Fare
        {
            get
            {
                if (IsManaged)
                {
                    return (int)GetValue("Fare");
                }
                else
                {
                    return fare;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("Fare", value);
                }
                else
                {
                    fare = value;
                    RaisePropertyChanged("Fare");
                }
            }
        }

        /// <summary>
        /// With skipDefaults true, only a true value is copied, since false is the bool default.
        /// </summary>
        [DoNotNotify]
        [WovenProperty]
        public bool IsContinued
        {
            get
            {
                if (IsManaged)
                {
                    return (bool)GetValue("IsContinued");
                }
                else
                {
                    return isContinued;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("IsContinued", value);
                }
                else
                {
                    isContinued = value;
                    RaisePropertyChanged("IsContinued");
                }
            }
        }

        [DoNotNotify]
        [WovenProperty]
        public int? AdjustmentDays
        {
            get
            {
                if (IsManaged)
                {
                    return (int?)GetValue("AdjustmentDays");
                }
                else
                {
                    return adjustmentDays;
                }
            }
            set
            {
                if (IsManaged)
                {
                    // SetValue accepts null for this property because its column is nullable.
                    SetValue("AdjustmentDays", value);
                }
                else
                {
                    adjustmentDays = value;
                    RaisePropertyChanged("AdjustmentDays");
                }
            }
        }

        /// <summary>
        /// Kept as a String, so no numeric conversion or format check is applied to it here.
        /// </summary>
        [DoNotNotify]
        [WovenProperty]
        public String PassNumber
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("PassNumber");
                }
                else
                {
                    return passNumber;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("PassNumber", value);
                }
                else
                {
                    passNumber = value;
                    RaisePropertyChanged("PassNumber");
                }
            }
        }

        /// <summary>
        /// A free string column with no link to the station properties; CopyToRealm copies it under
        /// the usual null rule for strings.
        /// </summary>
        [DoNotNotify]
        [WovenProperty]
        public String Via
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("Via");
                }
                else
                {
                    return via;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("Via", value);
                }
                else
                {
                    via = value;
                    RaisePropertyChanged("Via");
                }
            }
        }
        /// <summary>
        /// Third date column, copied like StartDate and StopDate with no skipDefaults test.
        /// </summary>
        [DoNotNotify]
        [WovenProperty]
        public DateTimeOffset IssuedDate
        {
            get
            {
                if (IsManaged)
                {
                    return (DateTimeOffset)GetValue("IssuedDate");
                }
                else
                {
                    return issuedDate;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("IssuedDate", value);
                }
                else
                {
                    issuedDate = value;
                    RaisePropertyChanged("IssuedDate");
                }
            }
        }

        /// <summary>
        /// Stored exactly as set. Nothing in this class compares StopDate with the current time, so
        /// the flag changes only when a caller assigns it.
        /// </summary>
        [DoNotNotify]
        [WovenProperty]
        public bool ExpiredFlag
        {
            get
            {
                if (IsManaged)
                {
                    return (bool)GetValue("ExpiredFlag");
                }
                else
                {
                    return expiredFlag;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("ExpiredFlag", value);
                }
                else
                {
                    expiredFlag = value;
                    RaisePropertyChanged("ExpiredFlag");
                }
            }
        }

        /// <summary>
        /// Term and OmittedTerm are separate string columns; nothing here derives one from the
        /// other or from the date properties.
        /// </summary>
        [DoNotNotify]
        [WovenProperty]
        public String OmittedTerm
        {
            get
            {
                if (IsManaged)
                {
                    return (String)GetValue("OmittedTerm");
                }
                else
                {
                    return omittedTerm;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("OmittedTerm", value);
                }
                else
                {
                    omittedTerm = value;
                    RaisePropertyChanged("OmittedTerm");
                }
            }
        }

        /// <summary>
        /// A long column, copied under skipDefaults only when non-zero; the getter's cast has to
        /// stay long to match it.
        /// </summary>
        [DoNotNotify]
        [WovenProperty]
        public long UsingFlg
        {
            get
            {
                if (IsManaged)
                {
                    return (long)GetValue("UsingFlg");
                }
                else
                {
                    return usingFlg;
                }
            }
            set
            {
                if (IsManaged)
                {
                    SetValue("UsingFlg", value);
                }
                else
                {
                    usingFlg = value;
                    RaisePropertyChanged("UsingFlg");
                }
            }
        }

        /// <summary>
        /// Realm finds this helper through WovenAttribute and uses it to create instances, copy an
        /// unmanaged object's fields into the realm, and read the primary key.
        /// </summary>
        private class RealmHelper : global::Realms.Weaving.IRealmObjectHelper
        {
            /// <summary>
            /// Returns a new unmanaged instance with every field at its default.
            /// </summary>
            public IRealmObjectBase CreateInstance() => new BusCommuterPass();
            public ManagedAccessor CreateAccessor() => null;

            /// <summary>
            /// Runs while an object is being added, once it is managed. Each line reads a private
            /// field and assigns it through the public setter, which now takes the IsManaged branch
            /// and stores the value in the realm. Idm is not among them.
            /// </summary>
            [global::Realms.PreserveAttribute()]
            public void CopyToRealm(IRealmObjectBase instance, bool update, bool skipDefaults)
            {
                // The cast assumes Realm passes only BusCommuterPass instances to this helper; any
                // other type would throw InvalidCastException.
                var typedInstance = (BusCommuterPass)instance;

                // For strings, only null counts as the default. With skipDefaults false every
                // string is written; with it true only non-null ones are, so a null issuer is
                // skipped while any non-null issuer is copied.
                if (skipDefaults == false || typedInstance.issuer != default(String)) { typedInstance.Issuer = typedInstance.issuer; }
                if (skipDefaults == false || typedInstance.departureAffiliator1 != default(String)) { typedInstance.DepartureAffiliator1 = typedInstance.departureAffiliator1; }
                if (skipDefaults == false || typedInstance.departureLine1 != default(String)) { typedInstance.DepartureLine1 = typedInstance.departureLine1; }
                if (skipDefaults == false || typedInstance.departureStation1 != default(String)) { typedInstance.DepartureStation1 = typedInstance.departureStation1; }
                if (skipDefaults == false || typedInstance.arrivalAffiliator1 != default(String)) { typedInstance.ArrivalAffiliator1 = typedInstance.arrivalAffiliator1; }
                if (skipDefaults == false || typedInstance.arrivalLine1 != default(String)) { typedInstance.ArrivalLine1 = typedInstance.arrivalLine1; }
                if (skipDefaults == false || typedInstance.arrivalStation1 != default(String)) { typedInstance.ArrivalStation1 = typedInstance.arrivalStation1; }
                if (skipDefaults == false || typedInstance.sectionText1 != default(String)) { typedInstance.SectionText1 = typedInstance.sectionText1; }
                if (skipDefaults == false || typedInstance.departureAffiliator2 != default(String)) { typedInstance.DepartureAffiliator2 = typedInstance.departureAffiliator2; }
                if (skipDefaults == false || typedInstance.departureLine2 != default(String)) { typedInstance.DepartureLine2 = typedInstance.departureLine2; }
                if (skipDefaults == false || typedInstance.departureStation2 != default(String)) { typedInstance.DepartureStation2 = typedInstance.departureStation2; }
                if (skipDefaults == false || typedInstance.arrivalAffiliator2 != default(String)) { typedInstance.ArrivalAffiliator2 = typedInstance.arrivalAffiliator2; }
                if (skipDefaults == false || typedInstance.arrivalLine2 != default(String)) { typedInstance.ArrivalLine2 = typedInstance.arrivalLine2; }
                if (skipDefaults == false || typedInstance.arrivalStation2 != default(String)) { typedInstance.ArrivalStation2 = typedInstance.arrivalStation2; }
                if (skipDefaults == false || typedInstance.sectionText2 != default(String)) { typedInstance.SectionText2 = typedInstance.sectionText2; }
                if (skipDefaults == false || typedInstance.type != default(String)) { typedInstance.Type = typedInstance.type; }
                if (skipDefaults == false || typedInstance.term != default(String)) { typedInstance.Term = typedInstance.term; }
                // The three date properties are written with no skipDefaults test, so a date that
                // was never set goes in as DateTimeOffset.MinValue.
                typedInstance.StartDate = typedInstance.startDate;
                typedInstance.StopDate = typedInstance.stopDate;
                // Value types are compared with their own default: 0 for the int and long columns,
                // false for the bools.
                if (skipDefaults == false || typedInstance.fare != default(int)) { typedInstance.Fare = typedInstance.fare; }
                if (skipDefaults == false || typedInstance.isContinued != default(bool)) { typedInstance.IsContinued = typedInstance.isContinued; }
                // Written unconditionally, so a null AdjustmentDays overwrites a stored number
                // even when skipDefaults is true.
                typedInstance.AdjustmentDays = typedInstance.adjustmentDays;
                if (skipDefaults == false || typedInstance.passNumber != default(String)) { typedInstance.PassNumber = typedInstance.passNumber; }
                if (skipDefaults == false || typedInstance.via != default(String)) { typedInstance.Via = typedInstance.via; }
                typedInstance.IssuedDate = typedInstance.issuedDate;
                if (skipDefaults == false || typedInstance.expiredFlag != default(bool)) { typedInstance.ExpiredFlag = typedInstance.expiredFlag; }
                if (skipDefaults == false || typedInstance.omittedTerm != default(String)) { typedInstance.OmittedTerm = typedInstance.omittedTerm; }
                // A property added to the class needs its own line in this method, or its
                // unmanaged value never reaches the realm when the object is added.
                if (skipDefaults == false || typedInstance.usingFlg != default(long)) { typedInstance.UsingFlg = typedInstance.usingFlg; }
            }

            /// <summary>
            /// Always returns true with Idm as the key; the string converts implicitly to a
            /// RealmValue, and null is converted the same way.
            /// </summary>
            [global::Realms.PreserveAttribute()]
            public bool TryGetPrimaryKeyValue(IRealmObjectBase instance, out RealmValue value) { value = ((BusCommuterPass)instance).Idm; return true; }
        }

    }
}
