/*
 * Lists event kinds with fixed integer codes: quit, data contents and error.
 */
namespace NorsaRa.Services
{
    public enum eAndroidMesiaClientEvent
    {
        Quit = 0,
        DataContents = 1,
        Error = 2,
    }
}
