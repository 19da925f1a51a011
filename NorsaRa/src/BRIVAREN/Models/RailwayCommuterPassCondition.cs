/*
 * Realm-stored record keyed by card Idm, holding a railway commuter-pass condition object that may
 * be null.
 */
using PropertyChanged;
using Realms;

namespace BRIVAREN.Models
{
    public class RailwayCommuterPassCondition : RealmObject
    {
        [PrimaryKey, DoNotNotify]
        public string Idm { get; set; }
        [DoNotNotify]
        public RailwayCommuterPassCondition_? Condition { get; set; }
    }
}
