/*
 * Realm-stored record keyed by the card Idm string, holding a bus commuter-pass condition object
 * that may be null.
 */
using PropertyChanged;
using Realms;

namespace BRIVAREN.Models
{
    public class BusCommuterPassCondition : RealmObject
    {
        /// <summary>
        /// Idmを文字列化したものをプライマリキーとして利用
        /// </summary>
        [PrimaryKey, DoNotNotify]
        public string Idm { get; set; }
        [DoNotNotify]
        public BusCommuterPassCondition_? Condition { get; set; }
    }
}
