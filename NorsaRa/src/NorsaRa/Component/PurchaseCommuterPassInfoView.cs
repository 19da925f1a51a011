/*
 * A LinearLayout that inflates a commuter pass detail panel and fills its rows from a
 * CommuterPassInfo. Assigning PassInfo routes to SetPassInfo_, which writes issuer, sections,
 * type, term, date range, fare and via text into the child views. It also hides rows that have
 * nothing to show. Only the two- and three-argument attribute constructors run Init_, so other
 * instances have null rows and fail when PassInfo is set.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using BRIVAREN.Models;
using BRIVAREN.Util;
using System;
using System.Text;

namespace NorsaRa.Component
{
    public class PurchaseCommuterPassInfoView : LinearLayout
    {
        private CommuterPassInfo PassInfo_;
        public TicketPurchaseListItem IssueAffiliatorItem { get; set; }
        public SectionInfoView SectionInfoItem { get; set; }
        public TicketPurchaseListItem TypeItem { get; set; }
        public SectionInfoView TermItem { get; set; }
        public TicketPurchaseListItem FareItem { get; set; }
        public SectionInfoView ViaItem { get; set; }

        /// <summary>
        /// Assigning null is ignored, which keeps the previous info and row contents.
        /// </summary>
        public CommuterPassInfo PassInfo
        {
            get { return PassInfo_; }
            set { SetPassInfo_(value); }
        }

        public PurchaseCommuterPassInfoView(Context context) : base(context)
        {
        }

        public PurchaseCommuterPassInfoView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init_(context, attrs);
        }

        public PurchaseCommuterPassInfoView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init_(context, attrs);
        }

        public PurchaseCommuterPassInfoView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        private void Init_(Context context, IAttributeSet attrs)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.purchase_commuter_passinfo_view, this, true);

            // The direct casts require these ids to be inflated as SectionInfoView or
            // TicketPurchaseListItem, or they throw.
            SectionInfoItem = (SectionInfoView)FindViewById(Resource.Id.section_info_item);
            IssueAffiliatorItem = (TicketPurchaseListItem)FindViewById(Resource.Id.issue_affiliator_item);
            TypeItem = (TicketPurchaseListItem)FindViewById(Resource.Id.type_item);
            TermItem = (SectionInfoView)FindViewById(Resource.Id.term_item);
            FareItem = (TicketPurchaseListItem)FindViewById(Resource.Id.fare_item);
            ViaItem = (SectionInfoView)FindViewById(Resource.Id.via_item);
        }

        private void SetPassInfo_(CommuterPassInfo commuterPassInfo)
        {
            if (commuterPassInfo == null)
            {
                return;
            }

            PassInfo_ = commuterPassInfo;
            IssueAffiliatorItem.SubText = PassInfo_.Issuer;
            // Two sections can be shown. Each is built by MakeSectionText_ and goes into its own
            // subtext line.
            SectionInfoItem.SubText = MakeSectionText_(PassInfo_.DepartureStation, PassInfo_.ArrivalStation);
            SectionInfoItem.SubText2 = MakeSectionText_(PassInfo_.DepartureStation2, PassInfo_.ArrivalStation2);
            TypeItem.SubText = PassInfo_.Type;
            TermItem.SubText = PassInfo_.Term;
            // The date range goes into the second line of the term row.
            SetDateItemSubtext_(PassInfo_.StartDate, PassInfo.StopDate);
            // "#,0" groups thousands with the culture's separator, with no decimals. For example,
            // 12340 gives "12,340" followed by the unit string.
            FareItem.SubText = (string.Format("{0:#,0}", PassInfo_.Fare)) + Application.Context.GetString(Resource.String.fare_unit);
            ViaItem.SubText = PassInfo_.Via;
            ViaItem.SubText2 = PassInfo_.Information;
            // When the flag is false the term row is hidden, and its date line is hidden with it.
            if (PassInfo.IsVisibleTerm == false)
            {
                TermItem.Visibility = ViewStates.Gone;
            }
            // The Information text sits in the via row's second line, so it is hidden too whenever
            // Via is empty.
            if (String.IsNullOrEmpty(PassInfo_.Via))
            {
                ViaItem.Visibility = ViewStates.Gone;
            }
            else
            {
                ViaItem.Visibility = ViewStates.Visible;
            }

            // A zero or negative fare hides the fare row.
            if (PassInfo_.Fare <= 0)
            {
                FareItem.Visibility = ViewStates.Gone;
            }
            else
            {
                FareItem.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Returns "A⇔B" for ("A", "B") and "A" for ("A", ""). It returns "" whenever the departure
        /// is empty, even if an arrival is given.
        /// </summary>
        private string MakeSectionText_(string departureStation, string arrivalStation)
        {
            string sectionString = "";
            if (String.IsNullOrEmpty(departureStation))
            {
                sectionString = "";
            }
            else if (String.IsNullOrEmpty(arrivalStation))
            {
                sectionString = departureStation;
            }
            else
            {
                sectionString = departureStation + "⇔" + arrivalStation;
            }
            return sectionString;
        }

        private string MakeTermText_(int term)
        {
            if (term < 21)
            {
                return term.ToString() + Application.Context.GetString(Resource.String.term_unit_month);
            }
            string commuterPassTerm = "";
            switch (term)
            {
                case 21:
                    commuterPassTerm = Application.Context.GetString(Resource.String.term_unit_3month);
                    break;
                case 22:
                    commuterPassTerm = Application.Context.GetString(Resource.String.term_unit_6month);
                    break;
                case 23:
                    commuterPassTerm = Application.Context.GetString(Resource.String.term_unit_12month);
                    break;
                case 30:
                    commuterPassTerm = Application.Context.GetString(Resource.String.term_unit_18month);
                    break;
                case 31:
                    commuterPassTerm = Application.Context.GetString(Resource.String.term_unit_24month);
                    break;
            }
            return commuterPassTerm;
        }

        /// <summary>
        /// Both strings must parse under the current culture to be reformatted. If either fails,
        /// the two raw strings are joined with "〜" as they are.
        /// </summary>
        private void SetDateItemSubtext_(string startDate, string stopDate)
        {
            bool success = true;
            DateTime signinDateTime = new DateTime();
            if (DateTime.TryParse(startDate, out signinDateTime))
            {
            }
            else
            {
                success = false;
            }
            DateTime signoutDateTime = new DateTime();
            if (DateTime.TryParse(stopDate, out signoutDateTime))
            {
            }
            else
            {
                success = false;
            }


            if (success)
            {
                // Each parsed date is formatted by DateTimeUtil and joined with "〜".
                TermItem.SubText2 = (DateTimeUtil.ToDateStringJapaneseForPurchaseTicket(signinDateTime)) + "〜" + (DateTimeUtil.ToDateStringJapaneseForPurchaseTicket(signoutDateTime));
            }
            else
            {
                TermItem.SubText2 = startDate + "〜" + stopDate;
            }
        }
    }
}
