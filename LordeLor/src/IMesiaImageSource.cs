namespace LordeLor
{
    /// <summary>
    /// An anchor or button image: LocalMesiaImageSource (bundled file) or RemoteMesiaImageSource (HTTP).
    /// </summary>
    public interface IMesiaImageSource
    {
    }
}
