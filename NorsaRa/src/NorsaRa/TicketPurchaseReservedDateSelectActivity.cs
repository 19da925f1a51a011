/*
 * Lets the user pick the period and start date for a reserved pass purchase, then moves on to
 * purchase or section-change confirmation. The launch context comes from the Intent's JSON extra
 * and is given to the view model with the ticket purchase service. The period radio group is
 * filled from the view model's PeriodList, and checking an item passes its TermCandidateInfo back
 * to the view model. The date picker takes its bounds from StartDateSelectPickerArgs and returns
 * the chosen date through the listener interface. The view model's StartDateEnabled and
 * NextButtonVisible streams drive the views, and two transition streams open the next screen.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using Android.App;
using Android.OS;
using Android.Content.PM;
using Android.Widget;
using Android.Content;
using Android.Views;
using NorsaRa.Component;
using Newtonsoft.Json;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.ViewModels;
using ReactiveUI;
using NorsaRa.Services;
using NorsaRa.Utils;
using Android.Graphics;
using NorsaRa.ViewBase;

namespace NorsaRa
{
    /// <summary>
    /// 定期購入予約日付入力アクティビティ
    /// </summary>
    [Activity(Label = "TicketPurchaseReservedDateSelectActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketPurchaseReservedDateSelectActivity : BrivarenReactiveActivityBase<TicketPurchaseReservedDateSelectViewModel>, DatePickerDialogFragmentEx.IDatePickerDialogExFragmentListener
    {
        public Toolbar Toolbar { get; private set; }
        public TextView NextButton { get; private set; }
        public CheckListItemRadioGroup PeriodRadioGroup { get; set; }
        public TwoColumnListItem StartDateSelectButton { get; set; }
        public View StartDateBottomLine { get; set; }
        public LinearLayout NoticeLayout { get; private set; }
        public TextView NoticeText { get; private set; }
        public TextView DetailLink { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.BRIVAREN3_activity_purchase_reserved_date_select);

            // インスタンスを取得
            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            NextButton = FindViewById<TextView>(Resource.Id.next_button);
            PeriodRadioGroup = FindViewById<CheckListItemRadioGroup>(Resource.Id.period_selector);
            StartDateSelectButton = FindViewById<TwoColumnListItem>(Resource.Id.start_date_selector);
            StartDateBottomLine = FindViewById<View>(Resource.Id.start_date_selector_line);
            NoticeLayout = FindViewById<LinearLayout>(Resource.Id.notice_layout);
            NoticeText = FindViewById<TextView>(Resource.Id.notice_text);
            DetailLink = FindViewById<TextView>(Resource.Id.detail_link); 

            // dependency injection
            var ticketPurchaseService = BRIVARENStandardDIContainer.Container.GetInstance<ITicketPurchaseService>();
            this.ViewModel = new TicketPurchaseReservedDateSelectViewModel(GetFromIntent_TicketPurchaseReservedContext(Intent), ticketPurchaseService);

            // ナビゲーションバーの設定
            Toolbar.SetNavigationIcon(Resource.Drawable.BRIVAREN3_back_button);
            Toolbar.NavigationOnClick += (sender,e) =>
            {
                Finish();
            };
            Toolbar.SetTitleTextColor(Color.White);

            // Invisible rather than Gone keeps the layout's space reserved. The button stays
            // hidden until NextButtonVisible emits true.
            NextButton.Visibility = ViewStates.Invisible;
            
            //　次へボタン押下　
            NextButton.Click += (s, e) =>
                {
                    // Like the reserved screen, this passes a newly deserialized copy of the
                    // launch context to the view model.
                    ViewModel.NextButtonClickCommand(GetFromIntent_TicketPurchaseReservedContext(Intent));
                };

            StartDateSelectButton.Click += (s, e) =>
                {
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        DispDatePickerDialog_();
                    });
                };

            //BIND設定
            //購入開始選択ラベルの選択日付表示
            this.OneWayBind(ViewModel, vm => vm.SelectDateText, v => v.StartDateSelectButton.SubText);

            StartDateSelectButton.SubText = "";
            StartDateSelectButton.Enabled = true;
            StartDateBottomLine.Visibility = ViewStates.Visible;

            // The notice is shown only in Bus mode and is Gone in every other mode.
            ViewStates noticeLayoutVisibility = ViewStates.Gone;
            if (AppState.GetInstance().CommuterPassMode == AppState.CommuterPassModeState.Bus)
            {
                noticeLayoutVisibility = ViewStates.Visible;
            }
            NoticeLayout.Visibility = noticeLayoutVisibility;

            //購入開始区間選択
            PeriodRadioGroup.CheckEvent += (object sender, EventArgs e) =>
            {
                OnCheckPeriodRadioGroup_();
            };


            //下線を入れる
            DetailLink.PaintFlags = PaintFlags.UnderlineText;
            DetailLink.Click += (sender, e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    // Opens a fixed help page in the browser, inside ExecuteTransitTask like the
                    // other transitions.
                    LaunchBrowserUtil.LaunchBrowser($"https://support.transitcard.example/faq/show/2912?site_domain=default", this);
                });
            };

            //購入確認遷移要求
            ViewModel.TransitionTicketPurchaseConfirmStream
                .Subscribe(Observer.Create((TicketPurchaseContext ticketPurchaseContext) =>
                {
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        // Passes false as the third argument, as the reserved screen does.
                        var intent = TicketPurchaseConfirmActivity.GetTransitionIntent(this, ticketPurchaseContext, false);
                        StartActivity(intent);
                    });
                }));

            //区間変更購入確認遷移要求
            ViewModel.TransitionTicketSectionChangeStream
                .Subscribe(Observer.Create((TicketSectionChangeContext ticketSectionChangeContext) =>
                {
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        var intent = TicketPurchaseReservedSectionChangeConfirmActivity.GetTransitionIntent(this, ticketSectionChangeContext);
                        StartActivity(intent);
                    });
                }));

            // Disabling the start-date row also makes its underline Invisible, and enabling it
            // shows the underline again.
            ViewModel.StartDateEnabled.Subscribe(Observer.Create((bool enabled) =>
            {
                StartDateSelectButton.Enabled = enabled;
                StartDateBottomLine.Visibility = enabled ? ViewStates.Visible : ViewStates.Invisible;
            }));

            ViewModel.NextButtonVisible.Subscribe(Observer.Create((bool visible) =>
            {
                NextButton.Visibility = visible ? ViewStates.Visible : ViewStates.Invisible;
            }));

            // The radio items are built last, after the check handler and all subscriptions are in
            // place.
            MakePeriodRadioButton_();
        }

        private void MakePeriodRadioButton_()
        {
            // Each period becomes one CheckListItem, in PeriodList order. Its Name is the label
            // and the entry itself is kept in ValueObj for the check handler.
            foreach (var period in ViewModel.PeriodList)
            {
                var viewItem = new CheckListItem(this);
                var item = period;
                string str = item.Name;
                viewItem.MainText = str;
                viewItem.ValueObj = item;
                PeriodRadioGroup.AddView(viewItem);
            }
        }

   
        private void OnCheckPeriodRadioGroup_()
        {
            // The cast expects the checked item's ValueObj to be a TermCandidateInfo, as stored
            // from PeriodList by MakePeriodRadioButton_.
            ViewModel.OnCheckPeriodRadioGroup((BRIVAREN.WebAPI.GetPassInfo.TermCandidateInfo)PeriodRadioGroup.CheckedItem.ValueObj);
        }

        /// <summary>
        /// 日付ピッカーダイアログ表示
        /// </summary>
        private void DispDatePickerDialog_()
        {
            // From, To and Current give the picker's range and its initial date. The request code
            // tags the result so that DatePickerDialogFragmentOnDateSet can tell which picker
            // answered.
            var dialog = DatePickerDialogFragmentEx.NewInstance(
                ViewModel.StartDateSelectPickerArgs.From.Value,
                ViewModel.StartDateSelectPickerArgs.To.Value,
                ViewModel.StartDateSelectPickerArgs.Current.Value,
                (int)DatePickerDialogRequestCode.StartDate);

            dialog.Show(SupportFragmentManager, "datePicker");
        }

        /// <summary>
        /// 日付ピッカーリスナイベントハンドラ
        /// </summary>
        /// <param name="selectDate">選択日付</param>
        /// <param name="requestCode">リクエストコード</param>
        public void DatePickerDialogFragmentOnDateSet(DateTime selectDate, int requestCode)
        {

            // Only the StartDate code is handled, and any other code is ignored.
            switch (requestCode)
            {

                case (int)DatePickerDialogRequestCode.StartDate:
                    ViewModel.OnSelectStartDate(selectDate);
                    break;

            }
        }

        public static Intent GetTransitionIntent(Activity activity, TicketPurchaseReservedContext ticketPurchaseReservedContext)
        {
            // Writes the context into the Intent the same way as TicketPurchaseReservedActivity,
            // under the same extra name.
            Intent transitionIntent = new Intent(activity, typeof(TicketPurchaseReservedDateSelectActivity));

            var jsonStr = JsonConvert.SerializeObject(ticketPurchaseReservedContext);
            transitionIntent.PutExtra(TicketPurchaseReservedContext.Intent_ExtraName, jsonStr);

            return transitionIntent;
        }

        private TicketPurchaseReservedContext GetFromIntent_TicketPurchaseReservedContext(Intent intent)
        {
            var ticketPurchaseReservedJsonStr = intent.GetStringExtra(TicketPurchaseReservedContext.Intent_ExtraName);
            return JsonConvert.DeserializeObject<TicketPurchaseReservedContext>(ticketPurchaseReservedJsonStr);
        }

        /// <summary>
        /// StartDate is the only value, so it has the number 0.
        /// </summary>
        private enum DatePickerDialogRequestCode
        {
            StartDate,
        }
    }
}
