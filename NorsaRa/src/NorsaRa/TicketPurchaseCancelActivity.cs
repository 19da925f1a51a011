/*
 * Confirms cancelling a pass purchase. The class defines no behaviour of its own and only passes
 * its layout resource to the TicketCancelActivityBase constructor.
 */
using Android.App;
using Android.Content.PM;
using NorsaRa.ViewBase;

namespace NorsaRa
{
    /// <summary>
    /// 定期券購入の中止確認。中止するとメイン画面へ戻り、戻るボタンで購入確認画面へ戻る。
    /// </summary>
    [Activity(Label = "TicketPurchaseCancelActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketPurchaseCancelActivity : TicketCancelActivityBase
    {
        public TicketPurchaseCancelActivity() : base(Resource.Layout.activity_ticket_purchase_cancel)
        {
        }
    }
}
