namespace Com.Torvaria.Mfc
{
    /// <summary>
    /// Holds the Felica service instance that the app's service connection has bound.
    /// </summary>
    public class MFCService
    {
        public static MFCService Instance { get; } = new MFCService();

        public Felica Felica { get; set; }
    }
}
