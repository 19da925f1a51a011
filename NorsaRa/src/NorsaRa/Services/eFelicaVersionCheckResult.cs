/*
 * Lists version check outcomes, with zero for OK and each nonzero code a distinct failure.
 */
namespace NorsaRa.Services
{
    public enum eFelicaVersionCheckResult
    {
        OK = 0,
        FeliaNotSupported = 1,
        MfcNotFound = 2,
        MfiClientNotFound = 3,
        OldMfiClient = 4
    }
}
