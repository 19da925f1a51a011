/*
 * Notice screen whose only own code passes its layout resource to the AnnounceActivityBase
 * constructor.
 */
using Android.App;
using Android.Content.PM;
using NorsaRa.ViewBase;

namespace NorsaRa
{
    /// <summary>
    /// 鉄道定期券の予約についてのお知らせ（閉じるボタンで戻る）
    /// </summary>
    [Activity(Label = "AnnounceReservedActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AnnounceReservedActivity : AnnounceActivityBase
    {
        public AnnounceReservedActivity() : base(Resource.Layout.activity_announce_reserved)
        {
        }
    }
}
