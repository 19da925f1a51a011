/*
 * Shows the notice about reserving a bus season pass; the screen only supplies its layout resource
 * to the announce base class, which holds the behaviour.
 */
using Android.App;
using Android.Content.PM;
using NorsaRa.ViewBase;

namespace NorsaRa
{
    /// <summary>
    /// バス定期券の予約についてのお知らせ（閉じるボタンで戻る）
    /// </summary>
    [Activity(Label = "BusAnnounceReservedActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class BusAnnounceReservedActivity : AnnounceActivityBase
    {
        public BusAnnounceReservedActivity() : base(Resource.Layout.activity_bus_announce_reserved)
        {
        }
    }
}
