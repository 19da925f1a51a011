/*
 * Four ILaunchPattern implementations, each pairing a fixed eLaunchPattern value with the
 * LaunchPatternData passed to its constructor. Result is a constant for each class, so the class
 * that is built decides the pattern. Data is set only in the constructor and cannot be reassigned
 * afterwards.
 */
namespace BRIVAREN.Util
{
    public class LaunchPattern_entry : ILaunchPattern 
    {
        /// <summary>
        /// Expression-bodied, so it returns eLaunchPattern.entry on every read and stores no state.
        /// </summary>
        public eLaunchPattern Result => eLaunchPattern.entry;
        public BRIVAREN.Util.LaunchPatternData Data { get; }
        public LaunchPattern_entry(BRIVAREN.Util.LaunchPatternData data)
        {
            this.Data = data;
        }
    }
    public class LaunchPattern_entryRailway : ILaunchPattern
    {
        public eLaunchPattern Result => eLaunchPattern.entryRailway;
        public BRIVAREN.Util.LaunchPatternData Data { get; }
        public LaunchPattern_entryRailway(BRIVAREN.Util.LaunchPatternData data)
        {
            this.Data = data;
        }
    }
    public class LaunchPattern_entryBus : ILaunchPattern 
    {
        public eLaunchPattern Result => eLaunchPattern.entryBus;
        public BRIVAREN.Util.LaunchPatternData Data { get; }
        public LaunchPattern_entryBus(BRIVAREN.Util.LaunchPatternData data)
        {
            this.Data = data;
        }
    }
    public class LaunchPattern_userUpgrade : ILaunchPattern
    {
        public eLaunchPattern Result => eLaunchPattern.userUpgrade;
        public BRIVAREN.Util.LaunchPatternData Data { get; }
        public LaunchPattern_userUpgrade(BRIVAREN.Util.LaunchPatternData data)
        {
            this.Data = data;
        }
    }
}
