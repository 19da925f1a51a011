/*
 * Prepares the read-only values for the section-change refund confirmation screen, computing them
 * all once in the constructor from the context's pass-info response. The commuter pass info comes
 * from the refund helper for the current mode, with its fare cleared to 0. The date and amount
 * texts are copied from either the railway or the bus refund info, depending on the app-wide mode.
 * Amounts get thousands separators followed by the yen suffix resource; dates that parse are
 * reformatted, and other dates are shown unchanged.
 */
using Android.App;
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;
using System;
using System.Text;

namespace NorsaRa.ViewModels
{
    //区間変更払戻確認
    public class TicketSectionChangeRefundConfirmViewModel : BRIVARENViewModelBase
    {
        public string LastUseDateText { get; set; }
        public CommuterPassInfo CommuterPassInfo { get; set; }
        public string PurchaseAmountText { get; set; }
        public string RefundFixedTermFareItem { get; set; }
        public string FeeText { get; set; }
        public string RefundAmountText { get; set; }
        private TicketRefundContext TicketSectionChangeContext_ { get; set; }

        //code-lint用に空のコンストラクタを用意
        public TicketSectionChangeRefundConfirmViewModel() : base() { }

        public TicketSectionChangeRefundConfirmViewModel(TicketSectionChangeContext ticketSectionChangeContext) : base()
        {
            TicketSectionChangeContext_ = ticketSectionChangeContext;
            Init_();
        }

        private void Init_()
        {
            var state = AppState.GetInstance();
            CommuterPassInfo = GetPassInfoResponseUtil.GetRefundCommuterPassInfo(TicketSectionChangeContext_.GetPassInfoResponse, state.CommuterPassMode);
            // Fare is overwritten with 0 after the helper builds the info, replacing whatever
            // value the helper put there.
            CommuterPassInfo.Fare = 0;

            // Only RailWay and Bus are handled; for any other mode the five text properties stay
            // null.
            switch (state.CommuterPassMode)
            {
                case AppState.CommuterPassModeState.RailWay:
                    var wsInfo = TicketSectionChangeContext_.GetPassInfoResponse.railwayRefundInfo;
                    LastUseDateText = GetLastDateText_(wsInfo.LastDate);
                    PurchaseAmountText = FormatFareString(wsInfo.Fare);
                    RefundFixedTermFareItem = FormatFareString(wsInfo.FareTotal);
                    RefundAmountText = FormatFareString(wsInfo.Amount);
                    FeeText = FormatFareString(wsInfo.Fee);
                    break;
                case AppState.CommuterPassModeState.Bus:
                    var busInfo = TicketSectionChangeContext_.GetPassInfoResponse.busRefundInfo;
                    LastUseDateText = GetLastDateText_(busInfo.LastDate);
                    PurchaseAmountText = FormatFareString(busInfo.Fare);
                    RefundFixedTermFareItem = FormatFareString(busInfo.FareTotal);
                    RefundAmountText = FormatFareString(busInfo.Amount);
                    FeeText = FormatFareString(busInfo.Fee);
                    break;
            }
        }

        private string FormatFareString(int fareString)
        {
            // Example: 123456 gives "123,456" followed by the yen resource string; 0 gives "0"
            // because of the trailing 0 placeholder.
            return string.Format("{0:#,0}", fareString) + Application.Context.GetString(Resource.String.S_Yen);
        }

        private string GetLastDateText_(string lastDate)
        {
            // TryParse uses the current culture; a value that does not parse, including null or
            // empty, is returned as is.
            if (DateTime.TryParse(lastDate, out var dateTime))
            {
                return DateTimeUtil.ToDateStringJapaneseForPurchaseTicket(dateTime);
            }
            return lastDate;
        }
    }
}
