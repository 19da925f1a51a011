/*
 * Prepares the display data for the screen shown after a reserved student commuter pass purchase
 * completes. The constructor reads a TicketReservationStudentPassContext once. It takes the pass
 * details from the new-purchase response or the fare response, depending on ProcessType, and both
 * are shaped by the app-wide CommuterPassMode. It then copies the school, address and note fields
 * into bindable properties. The graduation year-month becomes localized text through
 * GetGraduationYMString, so a malformed value makes construction itself throw.
 */
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Models;
using ReactiveUI;

namespace NorsaRa.ViewModels
{
    public class TicketPurchaseReservedStudentCompleteViewModel : BRIVARENViewModelBase
    {
        /// <summary>
        /// Backing fields for the bindable properties below; each setter goes through
        /// RaiseAndSetIfChanged, so a bound view is notified only when the value changes.
        /// </summary>
        CommuterPassInfo? PurchaseCommuterPassInfo_;
        string? SchoolName_;
        string? SchoolAddress_;
        string? MemberAddress_;
        string? GraduationYearMonth_;
        string? SpecialNote_;

        public CommuterPassInfo? PurchaseCommuterPassInfo
        {
            get { return PurchaseCommuterPassInfo_; }
            set { this.RaiseAndSetIfChanged(ref PurchaseCommuterPassInfo_, value); }
        }

        public string? SchoolName
        {
            get { return SchoolName_; }
            set { this.RaiseAndSetIfChanged(ref SchoolName_, value); }
        }

        public string? SchoolAddress
        {
            get { return SchoolAddress_; }
            set { this.RaiseAndSetIfChanged(ref SchoolAddress_, value); }
        }

        /// <summary>
        /// Filled from the context's StudentAddress.
        /// </summary>
        public string? MemberAddress
        {
            get { return MemberAddress_; }
            set { this.RaiseAndSetIfChanged(ref MemberAddress_, value); }
        }

        public string? GraduationYearMonth
        {
            get { return GraduationYearMonth_; }
            set { this.RaiseAndSetIfChanged(ref GraduationYearMonth_, value); }
        }

        public string? SpecialNote
        {
            get { return SpecialNote_; }
            set { this.RaiseAndSetIfChanged(ref SpecialNote_, value); }
        }

        TicketReservationStudentPassContext TicketReservationStudentPassContext_ { get; set; }

        public TicketPurchaseReservedStudentCompleteViewModel(TicketReservationStudentPassContext ticketReservationStudentPassContext)
        {
            TicketReservationStudentPassContext_ = ticketReservationStudentPassContext;
            // A New reservation takes its pass details from GetPassInfoResponse; every other
            // ProcessType is treated as a continuation and uses GetPassFareInfoResponse.
            if (TicketReservationStudentPassContext_.ProcessType == TicketReservationStudentPassContextProcessType.New)
            {
                PurchaseCommuterPassInfo = GetPassInfoResponseUtil.GetPurchaseCommuterPassInfo(TicketReservationStudentPassContext_.GetPassInfoResponse,
                                                                                               AppState.GetInstance().CommuterPassMode);
            }
            else
            {
                PurchaseCommuterPassInfo = GetPassInfoResponseUtil.GetContinueCommuterPassInfo(TicketReservationStudentPassContext_.GetPassFareInfoResponse,
                                                                                               AppState.GetInstance().CommuterPassMode);
            }

            SchoolName = TicketReservationStudentPassContext_.SchoolName;
            SchoolAddress = TicketReservationStudentPassContext_.SchoolAddress;
            MemberAddress = TicketReservationStudentPassContext_.StudentAddress;
            SpecialNote = TicketReservationStudentPassContext_.SpecialNote;
            GraduationYearMonth = GetGraduationYMString(TicketReservationStudentPassContext_.GraduationYM);
        }

        string GetGraduationYMString(string graduationYM)
        {
            // The value must be exactly six characters, four for the year and two for the month;
            // any other length throws ArgumentException.
            if (graduationYM.Length != 6)
            {
                throw new ArgumentException("invalid graduationYM");
            }
            string year = graduationYM.Substring(0, 4);
            // Only the month is parsed, and the year stays as text. Parsing drops a leading zero,
            // so 202503 gives year 2025 and month 3.
            if (!int.TryParse(graduationYM.Substring(4, 2), out int month))
            {
                throw new ArgumentException("invalid graduationYM");
            }
            var context = Android.App.Application.Context;
            // Unit texts come from Android resources through the application context, so 202503
            // becomes 2025, the year text, 3 and then the month text.
            return year + context.GetString(Resource.String.screen_text_common_year) + month.ToString()
                        + context.GetString(Resource.String.screen_text_common_month);
        }
    }
}
