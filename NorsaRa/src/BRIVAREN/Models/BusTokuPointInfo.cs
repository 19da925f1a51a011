/*
 * Realm-stored point and ticket figures for one card, keyed by its Idm string, with
 * property-change notification turned off on every property.
 */
using PropertyChanged;
using Realms;
using System;

namespace BRIVAREN.Models
{
    public class BusTokuPointInfo : RealmObject
    {
        [PrimaryKey, DoNotNotify]
        public string Idm { get; set; }
        [DoNotNotify]
        public DateTimeOffset PointAccumulatedFrom { get; set; }
        [DoNotNotify]
        public int Point { get; set; }
        [DoNotNotify]
        public DateTimeOffset TicketGivenAt { get; set; }
        [DoNotNotify]
        public int TicketBalance { get; set; }
    }
}
