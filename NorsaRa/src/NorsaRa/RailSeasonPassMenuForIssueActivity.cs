/*
 * Portrait-locked menu screen for season pass actions: new purchase, purchase history, change,
 * refund, continued purchase, and an announcements button. The class only declares its toolbar and
 * controls, each tagged with a WireUpResource layout id. Behaviour must come from
 * BrivarenReactiveActivityBase working with RailSeasonPassMenuForIssueViewModel, since nothing
 * else is added here.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using BRIVAREN.Util;
using NorsaRa.Component;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using ReactiveUI;

namespace NorsaRa
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Label = "RailSeasonPassMenuForIssueActivity")]
    public class RailSeasonPassMenuForIssueActivity : BrivarenReactiveActivityBase<RailSeasonPassMenuForIssueViewModel>
    {
        /// <summary>
        /// ツールバー
        /// </summary>
        [WireUpResource("toolbar")]
        public Toolbar Toolbar { get; private set; }

        /// <summary>
        /// 定期券の新規購入ボタン
        /// </summary>
        [WireUpResource("ticket_purchase_new_button")]
        public IconSingleLineListItem TicketPurchaseNewButton { get; private set; }

        /// <summary>
        /// 定期券の購入履歴ボタン
        /// </summary>
        [WireUpResource("ticket_purchase_history_button")]
        public IconSingleLineListItem TicketPurchaseHistoryButton { get; private set; }

        /// <summary>
        /// 定期券の変更ボタン
        /// </summary>
        [WireUpResource("edit_button")]
        public IconSingleLineListItem EditButton { get; private set; }

        /// <summary>
        /// 定期券の払いもどしボタン
        /// </summary>
        [WireUpResource("ticket_refund_button")]
        public IconSingleLineListItem TicketRefundButton { get; private set; }

        /// <summary>
        /// 定期券の継続購入ボタン
        /// </summary>
        [WireUpResource("ticket_purchase_continue_button")]
        public IconSingleLineListItem TicketPurchaseContinueButton { get; private set; }

        /// <summary>
        /// 定期券のお知らせボタン
        /// </summary>
        [WireUpResource("announce_button")]
        public Button AnnounceButton { get; private set; }

        /// <summary>
        /// OnCreate
        /// </summary>
        /// <param name="savedInstanceState">savedInstanceState</param>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // OnCreate adds nothing beyond the base call, so any layout, control binding or
            // command wiring for the properties above has to happen in the base class or the view
            // model.
            base.OnCreate(savedInstanceState);
        }
    }
}
