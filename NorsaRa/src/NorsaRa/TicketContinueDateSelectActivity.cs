/*
 * Lets the user choose the continuation term for a pass being renewed and, when the view model
 * shows the end-date row, an end date as well. The purchase-history context arrives as JSON in the
 * intent. It is handed to the view model together with the purchase service taken from the DI
 * container, and the view model holds every choice. The view only reacts to view-model streams:
 * the visibility of Next, whether the end-date row is shown and enabled, and two transition
 * streams that open either the continuation confirm screen or the student input screen. The end
 * date comes back from a date picker through the listener method this activity implements.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.ViewModels;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// 継続購入の期間（バスの通学定期は終了日も）を選ぶ画面。次へで運賃を照会し、継続購入の確認へ進む。
    /// </summary>
    [Activity(Label = "TicketContinueDateSelectActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketContinueDateSelectActivity : BrivarenReactiveActivityBase<TicketContinueDateSelectViewModel>, DatePickerDialogFragmentEx.IDatePickerDialogExFragmentListener
    {
        public Toolbar Toolbar { get; private set; }
        public TextView NextButton { get; private set; }
        public CheckListItemRadioGroup PeriodRadioGroup { get; set; }
        public LinearLayout EndDateLayout { get; set; }
        public TwoColumnListItem EndDateSelectButton { get; set; }
        public TextView EndDateHeaderText { get; private set; }
        public TextView EndDateFooterText { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_ticket_continue_date_select);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            NextButton = FindViewById<TextView>(Resource.Id.next_button);
            PeriodRadioGroup = FindViewById<CheckListItemRadioGroup>(Resource.Id.period_radio_group);
            EndDateLayout = FindViewById<LinearLayout>(Resource.Id.end_date_layout);
            EndDateSelectButton = FindViewById<TwoColumnListItem>(Resource.Id.end_date_select_button);
            EndDateHeaderText = FindViewById<TextView>(Resource.Id.end_date_header_text);
            EndDateFooterText = FindViewById<TextView>(Resource.Id.end_date_footer_text);

            // Reads back the JSON that GetTransitionIntent writes under the same extra name, so
            // this screen works on its own deserialized copy of the context.
            var context = Newtonsoft.Json.JsonConvert.DeserializeObject<TicketPurchaseHistoryContext>(Intent.GetStringExtra(TicketPurchaseHistoryContext.Intent_ExtraName));
            ViewModel = new TicketContinueDateSelectViewModel(context, BRIVARENStandardDIContainer.Container.GetInstance<ITicketPurchaseService>());

            Toolbar.SetNavigationIcon(Resource.Drawable.nagvigation_backarrow);
            // Back goes through ExecuteTransitTask, as every other transition on this screen does.
            Toolbar.NavigationOnClick += (sender, e) => ViewModel.ExecuteTransitTask(() => Finish());
            Toolbar.SetTitleTextColor(Android.Graphics.Color.White);

            // These bindings are one-way, so the view never writes back. The chosen end date
            // reaches the view model only through OnDateSetEndDate.
            this.OneWayBind(ViewModel, vm => vm.SelectedEndDateText, v => v.EndDateSelectButton.SubText);
            this.OneWayBind(ViewModel, vm => vm.EndDateHeaderText, v => v.EndDateHeaderText.Text);
            this.OneWayBind(ViewModel, vm => vm.EndDateFooterText, v => v.EndDateFooterText.Text);
            // The outcome of Next is not handled here. It shows up through the transition streams
            // subscribed below.
            this.BindCommand(ViewModel, vm => vm.NextButtonClickCommand, v => v.NextButton);

            // 終了日はピッカーで選ぶ（範囲は選んだ期間から決まる）
            EndDateSelectButton.Click += (s, e) => ViewModel.ExecuteTransitTask(() =>
            {
                // From and To bound the dates the picker allows, and Current is the date
                // preselected when it opens. The last argument, 0, is the request code that
                // DatePickerDialogFragmentOnDateSet receives and ignores.
                var args = ViewModel.EndDateSelectPickerArgs;
                DatePickerDialogFragmentEx.NewInstance(args.From, args.To, args.Current, 0).Show(SupportFragmentManager, "datePicker");
            });

            // The cast expects the ValueObj set on each item by the loop at the end of OnCreate.
            // This handler is attached before those items are added.
            PeriodRadioGroup.CheckEvent += (sender, e) => ViewModel.OnClickPeriodRadioGroup((BRIVAREN.WebAPI.GetPassInfo.TermCandidateInfo)PeriodRadioGroup.CheckedItem.ValueObj);

            ViewModel.TransitionTicketContinueConfirmStream.Subscribe(ticketContinueContext =>
                ViewModel.ExecuteTransitTask(() => StartActivity(TicketContinueConfirmActivity.GetTransitionIntent(this, ticketContinueContext))));

            // This path opens the next screen as a modal, so the modal animation is played right
            // after StartActivity.
            ViewModel.TransitionTicketPurchaseReservedStudentInputStream.Subscribe(studentPassContext => ViewModel.ExecuteTransitTask(() =>
            {
                StartActivity(TicketPurchaseReservedStudentInputActivity.GetTransitionIntent(this, studentPassContext));
                ActivityAnimationService.AnimateModal(this);
            }));

            // Invisible keeps the space Next takes in the layout. The end-date row below uses Gone
            // instead, so the layout closes up when the row is hidden.
            ViewModel.NextButtonVisible.Subscribe(visible => NextButton.Visibility = visible ? ViewStates.Visible : ViewStates.Invisible);
            ViewModel.EndDateSelectButtonEnabled.Subscribe(enabled => EndDateSelectButton.Enabled = enabled);
            ViewModel.EndDateSelectLayoutVisible.Subscribe(visible => EndDateLayout.Visibility = visible ? ViewStates.Visible : ViewStates.Gone);

            // 期間の候補を並べる（選んだ項目は候補そのものを返す）
            foreach (var term in ViewModel.ContinuationPeriodList)
            {
                // Items are added in the order of ContinuationPeriodList, so the radio group lists
                // the terms in the view model's order.
                PeriodRadioGroup.AddView(new CheckListItem(this) { MainText = term.Name, ValueObj = term });
            }
        }

        /// <summary>
        /// Receives the date picked in the fragment opened by the end-date button. requestCode is
        /// not checked because this screen opens only one picker, with code 0.
        /// </summary>
        public void DatePickerDialogFragmentOnDateSet(DateTime selectDate, int requestCode)
        {
            ViewModel.OnDateSetEndDate(selectDate);
        }

        /// <summary>
        /// Serializes the context to JSON under TicketPurchaseHistoryContext.Intent_ExtraName,
        /// which is the key OnCreate reads back.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, TicketPurchaseHistoryContext ticketContinueContext)
        {
            var intent = new Intent(activity, typeof(TicketContinueDateSelectActivity));
            intent.PutExtra(TicketPurchaseHistoryContext.Intent_ExtraName, Newtonsoft.Json.JsonConvert.SerializeObject(ticketContinueContext));
            return intent;
        }
    }
}
