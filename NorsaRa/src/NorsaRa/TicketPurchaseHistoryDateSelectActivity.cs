/*
 * Lets the user choose a history period and a start and end date, then moves on to either a
 * continue-confirm screen or a reserved student input screen. OnCreate rebuilds the
 * TicketPurchaseHistoryContext from the JSON extra in the launching intent and hands it with the
 * purchase service to the view model. It then binds the view model's text and command, and
 * subscribes to view-model streams that enable, hide or show the date rows and the next button.
 * Each period becomes a radio item carrying its term object, and a check passes that term back to
 * the view model. Both date rows open the same picker fragment, and
 * DatePickerDialogFragmentOnDateSet sends the chosen date to the start or end handler by request
 * code. Which screen follows depends only on which transition stream the view model fires.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BRIVAREN.Models;
using BRIVAREN.ViewModels;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.Utils;
using NorsaRa.ViewBase;
using ReactiveUI;
using AndroidX.Core.Widget;

namespace NorsaRa
{
    /// <summary>
    /// Implementing the picker listener interface lets the date fragment hand each chosen date back
    /// to this activity through DatePickerDialogFragmentOnDateSet.
    /// </summary>
    [Activity(Label = "TicketPurchaseHistoryDateSelectActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketPurchaseHistoryDateSelectActivity : BrivarenReactiveActivityBase<TicketPurchaseHistoryDateSelectViewModel>, DatePickerDialogFragmentEx.IDatePickerDialogExFragmentListener
    {
        public Toolbar Toolbar { get; private set; }
        public TextView NextButton { get; private set; }
        public TextView BusPromptText { get; private set; }
        /// <summary>
        /// Filled with one CheckListItem per history period by MakePeriodRadioButton_; the checked
        /// item's ValueObj holds the term passed to the view model.
        /// </summary>
        public CheckListItemRadioGroup PeriodRadioGroup { get; set; }
        public TwoColumnListItem StartDateSelectButton { get; set; }
        public View StartDateBottomLine { get; set; }
        /// <summary>
        /// Wraps the whole end date block, which EndDateSelectLayoutVisible removes from the
        /// layout, while EndDateSelectButton itself is only enabled or disabled.
        /// </summary>
        public LinearLayout EndDateLayout { get; set; }
        public TwoColumnListItem EndDateSelectButton { get; set; }
        public View EndDateBottomLine { get; set; }
        public TextView EndDateHeaderText { get; private set; }
        public TextView EndDateFooterText { get; private set; }
        /// <summary>
        /// Shown only in bus commuter pass mode.
        /// </summary>
        public LinearLayout NoticeLayout { get; private set; }
        public TextView NoticeText { get; private set; }
        public TextView DetailLink { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The layout must be set before the FindViewById calls below, or they find no views.
            SetContentView(Resource.Layout.activity_ticket_purchase_history_date_select);

            Toolbar             = FindViewById<Toolbar>(Resource.Id.toolbar);
            NextButton          = FindViewById<TextView>(Resource.Id.next_button);
            BusPromptText       = FindViewById<TextView>(Resource.Id.bus_prompt_text);
            PeriodRadioGroup    = FindViewById<CheckListItemRadioGroup>(Resource.Id.period_radio_group);
            StartDateSelectButton = FindViewById<TwoColumnListItem>(Resource.Id.start_date_select_button);
            StartDateBottomLine = FindViewById<View>(Resource.Id.start_date_bottom_line);
            EndDateLayout       = FindViewById<LinearLayout>(Resource.Id.end_date_layout);
            EndDateSelectButton = FindViewById<TwoColumnListItem>(Resource.Id.end_date_select_button);
            EndDateBottomLine   = FindViewById<View>(Resource.Id.end_date_bottom_line);
            EndDateHeaderText   = FindViewById<TextView>(Resource.Id.end_date_header_text);
            EndDateFooterText   = FindViewById<TextView>(Resource.Id.end_date_footer_text);
            NoticeLayout        = FindViewById<LinearLayout>(Resource.Id.notice_layout);
            NoticeText          = FindViewById<TextView>(Resource.Id.notice_text);
            DetailLink          = FindViewById<TextView>(Resource.Id.detail_link);

            // Only the purchase service comes from the container; the view model itself is built
            // here by hand.
            var paramsCreator       = BRIVAREN.Dependency.BRIVARENStandardDIContainer.Container;
            var ticketHistoryService = paramsCreator.GetInstance<ITicketPurchaseService>();

            // The context is read from the same extra key and JSON form that GetTransitionIntent
            // writes.
            ViewModel           = new TicketPurchaseHistoryDateSelectViewModel(
                                    GetFromIntent_TicketPurchaseHistoryContext(Intent),
                                    ticketHistoryService);

            Toolbar.SetNavigationIcon(Resource.Drawable.nagvigation_backarrow);
            Toolbar.NavigationOnClick += (sender, e) => {

                ViewModel.ExecuteTransitTask(()=>{

                    Finish();

                });

            };

            Toolbar.SetTitleTextColor(Android.Graphics.Color.White);

            // Stays hidden until NextButtonVisible emits true; Invisible rather than Gone keeps
            // the button's space in the toolbar.
            NextButton.Visibility = Android.Views.ViewStates.Invisible;

            this.OneWayBind(ViewModel, 
                vm => vm.SelectedStartDateText , 
                v => v.StartDateSelectButton.SubText);

            this.OneWayBind(ViewModel, 
                vm => vm.SelectedEndDateText , 
                v => v.EndDateSelectButton.SubText);

            this.OneWayBind(ViewModel, 
                vm => vm.EndDateHeaderText , 
                v => v.EndDateHeaderText.Text);

            this.OneWayBind(ViewModel, 
                vm => vm.EndDateFooterText , 
                v => v.EndDateFooterText.Text);

            // The command only asks the view model to proceed; the actual navigation arrives later
            // through the transition streams subscribed below.
            this.BindCommand(ViewModel, 
                vm => vm.NextButtonClickCommand, 
                v => v.NextButton);

            // The bus prompt is kept only in bus mode, the same condition that shows NoticeLayout
            // below.
            if( AppState.GetInstance().CommuterPassMode != AppState.CommuterPassModeState.Bus ){

                BusPromptText.Visibility = Android.Views.ViewStates.Gone;

            }

            StartDateSelectButton.Click += (s, e) => {

                ViewModel.ExecuteTransitTask(()=>{
                    DispStartDateSelectPickerDialog_();
                });

            };

            EndDateSelectButton.Click += (s, e) => {

                ViewModel.ExecuteTransitTask(()=>{
                    DispEndDateSelectPickerDialog_();
                });

            };

            if( AppState.GetInstance().CommuterPassMode == AppState.CommuterPassModeState.Bus ){
                NoticeLayout.Visibility = Android.Views.ViewStates.Visible;
            } else {
                NoticeLayout.Visibility = Android.Views.ViewStates.Gone;
            }

            // Attached before MakePeriodRadioButton_ adds the items, so no check made on those
            // items is missed.
            PeriodRadioGroup.CheckEvent += (sender, e) => OnCheckPeriodRadioGroup_();

            //下線を引く
            DetailLink.PaintFlags = Android.Graphics.PaintFlags.UnderlineText;

            DetailLink.Click += (sender, e) => {

                ViewModel.ExecuteTransitTask(()=>{

                    LaunchBrowserUtil.LaunchBrowser("https://support.transitcard.example/faq/show/2912?site_domain=default", this);

                });

            };

            // Fires when the view model chooses the continue path; the emitted context becomes the
            // intent payload of TicketContinueConfirmActivity.
            ViewModel.TransitionTicketPurchaseHistoryStream.Subscribe(
                ticketContinueContext => {

                    ViewModel.ExecuteTransitTask(()=>{

                        var intent = TicketContinueConfirmActivity.GetTransitionIntent(this, ticketContinueContext);
                        StartActivity(intent);

                    });

                }
            );

            ViewModel.TransitionTicketPurchaseReservedStudentInputStream.Subscribe(
                ticketReservationStudentPassContext =>
                {

                    ViewModel.ExecuteTransitTask(()=>{

                        var intent = TicketPurchaseReservedStudentInputActivity.GetTransitionIntent(this, ticketReservationStudentPassContext);

                        StartActivity(intent);

                        // Only InductionType 0 gets the modal slide animation; any other value
                        // keeps the default activity transition.
                        if( ticketReservationStudentPassContext.InductionType == 0 )
                        {
                            ActivityAnimationService.AnimateModal(this);
                        }

                    });

                }
            );

            // 開始日付の制御
            ViewModel.StartDateEnabled.Subscribe((enabled) => {
                // A disabled start row also hides its underline; Invisible keeps the row height so
                // the rows below do not shift.
                StartDateSelectButton.Enabled = enabled;
                StartDateBottomLine.Visibility = enabled ? ViewStates.Visible : ViewStates.Invisible;
            });

            // 次へボタンの表示・非表示
            ViewModel.NextButtonVisible.Subscribe((visible) => {
                NextButton.Visibility = visible ? ViewStates.Visible : ViewStates.Invisible;
            });

            ViewModel.EndDateSelectButtonEnabled.Subscribe((enabled) => {
                EndDateSelectButton.Enabled = enabled;
                EndDateBottomLine.Visibility = enabled ? ViewStates.Visible : ViewStates.Invisible;
            });

            ViewModel.EndDateSelectLayoutVisible.Subscribe((enabled) => {
                // Gone collapses the end date block, so the notice area below moves up; compare
                // EndDateSelectButtonEnabled, which only dims the row.
                EndDateLayout.Visibility = enabled ?ViewStates.Visible : ViewStates.Gone;
            });

            // Runs last, after the check handler and bindings exist, so the period items appear
            // only once the screen is wired.
            MakePeriodRadioButton_();
        }

        /// <summary>
        /// Adds one CheckListItem per entry of HistoryPeriodList, in list order, showing the term's
        /// Name and keeping the term object in ValueObj so a check maps back to it without any
        /// index lookup.
        /// </summary>
        private void MakePeriodRadioButton_(){

            foreach( var term in this.ViewModel.HistoryPeriodList ){

                var checkItem = new CheckListItem(this);

                var name = term.Name;

                checkItem.MainText = name;
                checkItem.ValueObj = term;

                this.PeriodRadioGroup.AddView(checkItem);

            }

        }

        private void OnCheckPeriodRadioGroup_(){

            // The cast back to TermCandidateInfo requires every entry in HistoryPeriodList to be
            // of that type; it also expects the group to have a checked item when CheckEvent
            // fires.
            this.ViewModel.OnCheckPeriodRadioGroup((BRIVAREN.WebAPI.GetPassInfo.TermCandidateInfo)this.PeriodRadioGroup.CheckedItem.ValueObj);

        }

        /// <summary>
        /// Cast to int, StartDate is 0 and EndDate is 1; the value travels through the picker
        /// fragment and comes back to DatePickerDialogFragmentOnDateSet to pick the handler.
        /// </summary>
        private enum DatePickerDialogRequestCode{

            StartDate,
            EndDate,

        }

        private void DispStartDateSelectPickerDialog_(){

            // The picker is limited to the From to To range of the view model's start date
            // arguments, with Current preselected; both pickers share the "datePicker" fragment
            // tag.
            DatePickerDialogFragmentEx.NewInstance(
                this.ViewModel.StartDateSelectPickerArgs.From.Value   , 
                this.ViewModel.StartDateSelectPickerArgs.To.Value     , 
                this.ViewModel.StartDateSelectPickerArgs.Current.Value, 
                (int)DatePickerDialogRequestCode.StartDate 
            ).Show(this.SupportFragmentManager, "datePicker"); 

        }

        private void DispEndDateSelectPickerDialog_(){

            DatePickerDialogFragmentEx.NewInstance(
                this.ViewModel.EndDateSelectPickerArgs.From.Value   , 
                this.ViewModel.EndDateSelectPickerArgs.To.Value     , 
                this.ViewModel.EndDateSelectPickerArgs.Current.Value, 
                (int)DatePickerDialogRequestCode.EndDate 
            ).Show(this.SupportFragmentManager, "datePicker"); 

        }

        /// <summary>
        /// Receives the request code given to NewInstance, for example 1 maps to EndDate and calls
        /// OnDateSetEndDate; a code outside the enum matches no case and the date is ignored.
        /// </summary>
        public void DatePickerDialogFragmentOnDateSet(System.DateTime selectDate, int requestCode)
        {

            switch ((DatePickerDialogRequestCode)requestCode)
            {
                case DatePickerDialogRequestCode.StartDate:
                    this.ViewModel.OnDateSetStartDate(selectDate);
                    break;

                case DatePickerDialogRequestCode.EndDate:
                    this.ViewModel.OnDateSetEndDate(selectDate);
                    break;
            }

        }
        /// <summary>
        /// Serializes the context with Json.NET under Intent_ExtraName, the key that
        /// GetFromIntent_TicketPurchaseHistoryContext reads when this activity starts.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, TicketPurchaseHistoryContext ticketContinueContext){

            var intent = new Intent(activity, typeof(TicketPurchaseHistoryDateSelectActivity));

            var jsonStr = Newtonsoft.Json.JsonConvert.SerializeObject(ticketContinueContext);
            intent.PutExtra(TicketPurchaseHistoryContext.Intent_ExtraName, jsonStr);

            return intent;

        }

        private TicketPurchaseHistoryContext GetFromIntent_TicketPurchaseHistoryContext(Intent intent){

            var jsonStr = intent.GetStringExtra(TicketPurchaseHistoryContext.Intent_ExtraName);
            return Newtonsoft.Json.JsonConvert.DeserializeObject<TicketPurchaseHistoryContext>(jsonStr);

        }

    }

}
