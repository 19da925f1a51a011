/*
 * Registers the listed model types as Realm's default schema.
 */
using Realms;
using Realms.Schema;
using BRIVAREN.Models;

class RealmModuleInitializer
{
    /// <summary>
    /// Preserve keeps the linker from stripping this method.
    /// </summary>
    [Preserve]
    public static void Initialize()
    {
        // Any Realm model missing from this array is left out of the default schema.
        RealmSchema.AddDefaultTypes(new[] { typeof(Notice), typeof(BRIVARENInfo), typeof(BRIVARENDisplayInformation), typeof(RailwayCommuterPass), typeof(BusCommuterPass), typeof(UsageHistory), typeof(UsageHistoryItem), typeof(BusTokuPointInfo), typeof(RailwayCommuterPassCondition), typeof(RailwayCommuterPassCondition_), typeof(BusCommuterPassCondition), typeof(BusCommuterPassCondition_) });
    }
}
