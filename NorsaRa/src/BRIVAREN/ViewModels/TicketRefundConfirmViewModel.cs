/*
 * Builds the display texts for the commuter pass refund confirmation screen from a pass-info
 * response held in a refund context. The constructor stores the context and a purchase service and
 * then runs Init_, which reads the current pass mode from the AppState singleton and takes either
 * the railway or the bus refund info. It formats the amounts as yen, formats the last use date,
 * and fills up to five refund target lines from the refund type chosen in the context. Two
 * observable streams are created as Subjects so that a view can subscribe to them.
 */
using Android.App;
using BRIVAREN.Constants;
using BRIVAREN.Exceptions;
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.WebAPI.GetPassInfo;
using NorsaRa;
using NorsaRa.Services;
using NorsaRa.Utils;
using ReactiveUI;
using System.Reactive;
using System.Reactive.Subjects;
using System.Text;

namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// 払戻画面viewModel（確認）
    /// </summary>
    public class TicketRefundConfirmViewModel : BRIVARENViewModelBase
    {

        /// <summary>
        /// 最終利用日
        /// </summary>
        public System.String LastUseDateText { get; set; }

        /// <summary>
        /// 定期券情報
        /// </summary>
        public CommuterPassInfo CommuterPassInfo { get; set; }

        /// <summary>
        /// 購入金額(普通運賃のみ)
        /// </summary>
        public System.String PurchaseAmountText { get; set; }

        /// <summary>
        /// 払戻金額(定期運賃)
        /// </summary>
        public System.String RefundFixedTermFareItem { get; set; }

        /// <summary>
        /// 払戻手数料
        /// </summary>
        public System.String FeeText { get; set; }

        /// <summary>
        /// 払戻金額
        /// </summary>
        public System.String RefundAmountText { get; set; }

        /// <summary>
        /// 払戻先情報
        /// </summary>
        public System.String RefundTargetText1 { get; set; }
        /// <summary>
        /// Lines two to five of the refund target block. Their content depends on the refund type:
        /// a masked card number, bank details, or empty strings.
        /// </summary>
        public System.String RefundTargetText2 { get; set; }
        public System.String RefundTargetText3 { get; set; }
        public System.String RefundTargetText4 { get; set; }
        public System.String RefundTargetText5 { get; set; }

        /// <summary>
        /// 留意事項
        /// </summary>
        public System.String RefundNotesText { get; set; }

        /// <summary>
        /// 払戻画面情報
        /// </summary>
        private TicketRefundContext TicketRefundContext_ { get; set; }

        /// <summary>
        /// 購入トランザクション関連のサービス
        /// </summary>
        private ITicketPurchaseService TicketPurchaseService_ { get; set; }

        /// <summary>
        /// Created as Subject and exposed read-only, so the view can only subscribe.
        /// </summary>
        public IObservable<Unit> ShowRefundConfirmDialogStream { get; set; } = new Subject<Unit>();
        public IObservable<Unit> RefundCompleteStream { get; set; } = new Subject<Unit>();
        
        /// <summary>
        /// This constructor skips Init_, so the context, the pass info and every text stay null.
        /// </summary>
        public TicketRefundConfirmViewModel() { }
        /// <summary>
        /// Both arguments are needed at once, because Init_ runs inside this constructor and
        /// dereferences the context immediately. A null context throws NullReferenceException
        /// during construction.
        /// </summary>
        public TicketRefundConfirmViewModel(TicketRefundContext ticketRefundContext, ITicketPurchaseService ticketPurchaseService)
        {
            // The context must be assigned before Init_ runs, since Init_ reads it.
            TicketRefundContext_ = ticketRefundContext;
            TicketPurchaseService_ = ticketPurchaseService;
            Init_();
        }
        /// <summary>
        /// 初期化
        /// </summary>
        private void Init_()
        {
            // The singleton's CommuterPassMode is read once here. It selects both the pass info
            // conversion and the switch branch below, so the two always agree.
            var appState = AppState.GetInstance();
            // The pass info is rebuilt from the stored server response for the current mode,
            // railway or bus.
            CommuterPassInfo = GetPassInfoResponseUtil.GetRefundCommuterPassInfo(TicketRefundContext_.GetPassInfoResponse, appState.CommuterPassMode);
            // Fare is set to zero because it cannot be used for a refund, which hides it on
            // screen.
            CommuterPassInfo.Fare = 0; //運賃は払戻で使用出来ないため、非表示

            // Railway and bus read the same fields from different refund info objects. Any other
            // mode leaves every text null.
            switch (appState.CommuterPassMode)
            {
                // Railway values come only from the response's railwayRefundInfo, which must be
                // present. Otherwise reading its fields throws.
                case AppState.CommuterPassModeState.RailWay:

                    RailwayRefundInfo RailwayRefundinfo = TicketRefundContext_.GetPassInfoResponse.railwayRefundInfo;
                    // A LastDate that cannot be parsed is shown as received. See GetLastDateText_.
                    LastUseDateText = GetLastDateText_(RailwayRefundinfo.LastDate);
                    // Each amount goes through FormatFareString. For example, a Fare of 12345
                    // becomes "12,345" followed by the fare_satring_yen resource text.
                    PurchaseAmountText = FormatFareString(RailwayRefundinfo.Fare);
                    RefundFixedTermFareItem = FormatFareString(RailwayRefundinfo.FareTotal);
                    RefundAmountText = FormatFareString(RailwayRefundinfo.Amount);
                    FeeText = FormatFareString(RailwayRefundinfo.Fee);

                    // The five RefundTargetText lines depend on the refund method. Unused lines
                    // are set to empty strings so the layout shows nothing there.
                    if (TicketRefundContext_.RefundType == TicketRefundContext.eRefundType.CreditCard)
                    {
                        // Plain credit card refunds show the standard credit target label.
                        RefundTargetText1 = Application.Context.GetString(Resource.String.ticket_refund_confirm_credit_target);
                        // The card number comes from the server response, not from the context,
                        // and is masked by the ToMaskedNumberForGetPassResponse extension before
                        // display.
                        RefundTargetText2 = RailwayRefundinfo.CardNumber.ToMaskedNumberForGetPassResponse();
                        RefundTargetText3 = "";
                        RefundTargetText4 = "";
                        RefundTargetText5 = "";


                    }
                    // Token-based card refunds differ from plain card refunds only in the label
                    // resource. The masked number is filled the same way.
                    if (TicketRefundContext_.RefundType == TicketRefundContext.eRefundType.CreditCardToken)
                    {
                        RefundTargetText1 = Application.Context.GetString(Resource.String.ticket_refund_confirm_credit_target_recog);
                        RefundTargetText2 = RailwayRefundinfo.CardNumber.ToMaskedNumberForGetPassResponse();
                        RefundTargetText3 = "";
                        RefundTargetText4 = "";
                        RefundTargetText5 = "";
                    }
                    else if (TicketRefundContext_.RefundType == TicketRefundContext.eRefundType.Bank)
                    {
                        RefundTargetText1 = Application.Context.GetString(Resource.String.ticket_refund_confirm_bank_target);
                        // Bank details come from the context's RefundBankAccountInfo, not from the
                        // response. It must be non-null when the refund type is Bank.
                        RefundTargetText2 = TicketRefundContext_.RefundBankAccountInfo.BankName;
                        RefundTargetText3 = TicketRefundContext_.RefundBankAccountInfo.BankBranchName;
                        // Any type other than Normal gets the other label in front of the account
                        // number.
                        if (TicketRefundContext_.RefundBankAccountInfo.BankAccountType
                                == TicketRefundContext.BankAccountInfo.eBankAccountType.Normal)
                        {
                            // The account type label and the account number are joined with no
                            // separator in between.
                            RefundTargetText4 = Application.Context.GetString(Resource.String.common_bank_account_type_normal_name) + TicketRefundContext_.RefundBankAccountInfo.BankAccountNumber;
                        }
                        else
                        {
                            RefundTargetText4 = Application.Context.GetString(Resource.String.common_bank_account_type_normal_name_current) + TicketRefundContext_.RefundBankAccountInfo.BankAccountNumber;
                        }
                        // The account holder name fills the last of the five lines.
                        RefundTargetText5 = TicketRefundContext_.RefundBankAccountInfo.BankAccountName;


                    }
                    else if (TicketRefundContext_.RefundType == TicketRefundContext.eRefundType.GooglePay)
                    {
                        // Google Pay shows only a label, because there is no account or card
                        // detail to display.
                        RefundTargetText1 = Application.Context.GetString(Resource.String.ticket_refund_confirm_google_pay_target);
                        RefundTargetText2 = "";
                        RefundTargetText3 = "";
                        RefundTargetText4 = "";
                        RefundTargetText5 = "";


                    }
                    // The refund explanation from the server is shown as received, with no
                    // formatting.
                    RefundNotesText = RailwayRefundinfo.RefundExplanation;
                    break;
                // The bus branch mirrors the railway branch, but it reads busRefundInfo, which
                // must be present. Bank details still come from the context.
                case AppState.CommuterPassModeState.Bus:
                    BusRefundInfo BusRefundInfo = TicketRefundContext_.GetPassInfoResponse.busRefundInfo;
                    LastUseDateText = GetLastDateText_(BusRefundInfo.LastDate);
                    PurchaseAmountText = FormatFareString(BusRefundInfo.Fare);
                    RefundFixedTermFareItem = FormatFareString(BusRefundInfo.FareTotal);
                    RefundAmountText = FormatFareString(BusRefundInfo.Amount);
                    FeeText = FormatFareString(BusRefundInfo.Fee);

                    // Plain credit card refunds on bus passes use the same label resource as
                    // railway.
                    if (TicketRefundContext_.RefundType == TicketRefundContext.eRefundType.CreditCard)
                    {
                        RefundTargetText1 = Application.Context.GetString(Resource.String.ticket_refund_confirm_credit_target);
                        RefundTargetText2 = BusRefundInfo.CardNumber.ToMaskedNumberForGetPassResponse();
                        RefundTargetText3 = "";
                        RefundTargetText4 = "";
                        RefundTargetText5 = "";


                    }
                    // Token-based card refunds use the recognised-card label. The number is masked
                    // the same way as in the plain card case.
                    if (TicketRefundContext_.RefundType == TicketRefundContext.eRefundType.CreditCardToken)
                    {
                        RefundTargetText1 = Application.Context.GetString(Resource.String.ticket_refund_confirm_credit_target_recog);
                        RefundTargetText2 = BusRefundInfo.CardNumber.ToMaskedNumberForGetPassResponse();
                        RefundTargetText3 = "";
                        RefundTargetText4 = "";
                        RefundTargetText5 = "";
                    }
                    else if (TicketRefundContext_.RefundType == TicketRefundContext.eRefundType.Bank)
                    {
                        // As in the railway branch, the bank name, branch, account and holder name
                        // come from the context.
                        RefundTargetText1 = Application.Context.GetString(Resource.String.ticket_refund_confirm_bank_target);
                        RefundTargetText2 = TicketRefundContext_.RefundBankAccountInfo.BankName;
                        RefundTargetText3 = TicketRefundContext_.RefundBankAccountInfo.BankBranchName;
                        // Only Normal gets the normal label. Every other account type gets the
                        // other label.
                        if (TicketRefundContext_.RefundBankAccountInfo.BankAccountType == TicketRefundContext.BankAccountInfo.eBankAccountType.Normal)
                        {
                            RefundTargetText4 = Application.Context.GetString(Resource.String.common_bank_account_type_normal_name) + TicketRefundContext_.RefundBankAccountInfo.BankAccountNumber;
                        }
                        else
                        {
                            RefundTargetText4 = Application.Context.GetString(Resource.String.common_bank_account_type_normal_name_current) + TicketRefundContext_.RefundBankAccountInfo.BankAccountNumber;
                        }
                        RefundTargetText5 = TicketRefundContext_.RefundBankAccountInfo.BankAccountName;


                    }
                    else if (TicketRefundContext_.RefundType == TicketRefundContext.eRefundType.GooglePay)
                    {
                        // For Google Pay, lines two to five are cleared so that no leftover text
                        // is displayed.
                        RefundTargetText1 = Application.Context.GetString(Resource.String.ticket_refund_confirm_google_pay_target);
                        RefundTargetText2 = "";
                        RefundTargetText3 = "";
                        RefundTargetText4 = "";
                        RefundTargetText5 = "";
                    }
                    // The bus refund explanation is passed to the view unchanged.
                    RefundNotesText = BusRefundInfo.RefundExplanation;
                    break;
            }
        }

        /// <summary>
        /// 運賃のフォーマット
        /// </summary>
        private string FormatFareString(int fareString)
        {
            // The "#,0" format adds group separators from the current culture and shows no decimal
            // places. For example, 0 gives "0", 1500 gives "1,500" and -1500 gives "-1,500". The
            // yen resource text is then appended after the number.
            return $"{fareString:#,0}" + Application.Context.GetString(Resource.String.fare_satring_yen);
        }

        /// <summary>
        /// Shows a parsed date in the Japanese purchase format. Text that cannot be parsed is shown
        /// as received, and null also passes through unchanged.
        /// </summary>
        private string GetLastDateText_(string lastDate)
        {
            // This initial value is always overwritten by TryParse, which sets the out value on
            // both success and failure.
            DateTime tempDateTime = new DateTime();
            // TryParse uses the current culture. It returns false for null, empty, or unrecognised
            // text, so nothing throws here.
            if (DateTime.TryParse(lastDate, out tempDateTime))
            {

                // A parsed date is reformatted by the ToDateStringJapaneseForPurchaseTicket
                // extension. The original text is discarded.
                return tempDateTime.ToDateStringJapaneseForPurchaseTicket();
            }
            else
            {
                // On a failed parse the original string is returned unchanged, including null or
                // empty input.
                return lastDate;
            }
        }

    }
}
