using Com.Torvaria.Mfc.Mfi;

namespace MFCBindingLibrary.Exceptions
{
    /// <summary>
    /// Result codes raised as MfiException by this library's callers.
    /// </summary>
    public static class ResultCode
    {
        /// <summary>
        /// The started MFI client session has timed out. It carries the expired-MFI code, so the
        /// caller recovers by stopping and starting the client again.
        /// </summary>
        public const int DeviceBusyTimeout = BaseMfiEventCallback.TypeExpiredMfi;
    }
}
