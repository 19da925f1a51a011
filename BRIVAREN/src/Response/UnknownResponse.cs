namespace BRIVAREN.Response
{
    /// <summary>
    /// A reply body that is neither JSON nor XML (see ResponseType.Detect).
    /// </summary>
    public class UnknownResponse
    {
        public byte[] RawData { get; set; }
    }
}
