/*
 * Five camera states, numbered 0 to 4 in declaration order.
 */
namespace NorsaRa
{
    /// <summary>
    /// カメラの状態
    /// </summary>
    public enum CameraState
    {
        Preview,
        WaitingLock,
        WaitingPrecapture,
        WaitingNonPrecapture,
        PictureTaken
    }
}
