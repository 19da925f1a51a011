/*
 * Supplies only its layout resource to TicketCancelActivityBase through the base constructor.
 * Everything else this screen does comes from that base class.
 */
using Android.App;
using Android.Content.PM;
using NorsaRa.ViewBase;

namespace NorsaRa
{
    /// <summary>
    /// 定期券の区間変更の中止確認。中止するとメイン画面へ戻り、戻るボタンで区間変更確認画面へ戻る。
    /// </summary>
    [Activity(Label = "TicketSectionChangeCancelActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketSectionChangeCancelActivity : TicketCancelActivityBase
    {
        public TicketSectionChangeCancelActivity() : base(Resource.Layout.activity_ticket_section_change_cancel)
        {
        }
    }
}
