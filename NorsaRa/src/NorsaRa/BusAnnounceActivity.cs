/*
 * Shows the bus season pass menu notice; the screen only hands its layout resource to the announce
 * base class, which holds all behaviour.
 */
using Android.App;
using Android.Content.PM;
using NorsaRa.ViewBase;

namespace NorsaRa
{
    /// <summary>
    /// バス定期券メニューのお知らせ（閉じるボタンで戻る）
    /// </summary>
    [Activity(Label = "BusAnnounceActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class BusAnnounceActivity : AnnounceActivityBase
    {
        public BusAnnounceActivity() : base(Resource.Layout.activity_bus_announce)
        {
        }
    }
}
