/*
 * Shows the result of a student pass reservation: the pass details, plus school name, school
 * address, member address and special note when the school name is present. Graduation year and
 * month is always shown. The reservation context arrives as JSON, the view model exposes its
 * fields, and one-way bindings copy them into the list items. The Top button goes through the
 * overridden Finish, which brings MainActivity to the front with a reload request.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using NorsaRa.Component;
using NorsaRa.Models;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// 学生定期券の予約申込の完了画面。申し込んだ定期券と学校・住所などを表示し、トップへボタンでメイン画面へ戻る。
    /// </summary>
    [Activity(Label = "TicketPurchaseReservedStudentCompleteActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketPurchaseReservedStudentCompleteActivity : BrivarenReactiveActivityBase<TicketPurchaseReservedStudentCompleteViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public PurchaseCommuterPassInfoView PurchaseCommuterPassInfoView { get; private set; }
        public TwoColumnListItem SchoolNameItem { get; private set; }
        public TwoColumnListItem SchoolAddressItem { get; private set; }
        public TwoColumnListItem MemberAddressItem { get; private set; }
        public TwoColumnListItem GraduationYearMonthItem { get; private set; }
        public TwoColumnListItem SpecialNoteItem { get; private set; }
        public View TopButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_ticket_purchase_reserved_student_complete);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            PurchaseCommuterPassInfoView = FindViewById<PurchaseCommuterPassInfoView>(Resource.Id.purchase_commuter_pass_info_view);
            SchoolNameItem = FindViewById<TwoColumnListItem>(Resource.Id.schoolNameItem);
            SchoolAddressItem = FindViewById<TwoColumnListItem>(Resource.Id.schoolAddressItem);
            MemberAddressItem = FindViewById<TwoColumnListItem>(Resource.Id.memberAddressItem);
            GraduationYearMonthItem = FindViewById<TwoColumnListItem>(Resource.Id.graduationYearMonthItem);
            SpecialNoteItem = FindViewById<TwoColumnListItem>(Resource.Id.specialNoteItem);
            TopButton = FindViewById<View>(Resource.Id.top_button);

            // The context is read back from the extra that GetTransitionIntent writes.
            ViewModel = new TicketPurchaseReservedStudentCompleteViewModel(GetFromIntent_Context(Intent));

            // No navigation icon or click handler is set on this toolbar, unlike the other screens
            // here.
            Toolbar.SetTitleTextColor(Color.White);

            this.OneWayBind(ViewModel, vm => vm.SchoolName, v => v.SchoolNameItem.SubText);
            this.OneWayBind(ViewModel, vm => vm.SchoolAddress, v => v.SchoolAddressItem.SubText);
            this.OneWayBind(ViewModel, vm => vm.MemberAddress, v => v.MemberAddressItem.SubText);
            this.OneWayBind(ViewModel, vm => vm.GraduationYearMonth, v => v.GraduationYearMonthItem.SubText);
            this.OneWayBind(ViewModel, vm => vm.SpecialNote, v => v.SpecialNoteItem.SubText);
            // The pass info is assigned once rather than bound, so it reflects only the view
            // model's value at creation.
            PurchaseCommuterPassInfoView.PassInfo = ViewModel.PurchaseCommuterPassInfo;

            // 新規の申込以外では学校と住所は送られない（null）ので表示しない
            if (ViewModel.SchoolName == null)
            {
                // The graduation year and month item stays visible in either case.
                SchoolNameItem.Visibility = ViewStates.Gone;
                SchoolAddressItem.Visibility = ViewStates.Gone;
                MemberAddressItem.Visibility = ViewStates.Gone;
                SpecialNoteItem.Visibility = ViewStates.Gone;
            }

            TopButton.Click += (s, e) => Finish();
        }

        /// <summary>
        /// 閉じるとメイン画面を読み込み直して前面に出す（予約の画面へは戻らない）
        /// </summary>
        public override void Finish()
        {
            // base.Finish is not called. With ClearTop, an existing MainActivity in the task has
            // every activity above it removed, this one included, so none of the reservation
            // screens is returned to.
            var intent = new Intent(this, typeof(MainActivity));
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.PutExtra("isNeedReload", true);
            StartActivity(intent);
            // The go-to-top animation is used here instead of the modal-back animation used by the
            // camera screens.
            ActivityAnimationService.AnimateGoTop(this);
        }

        /// <summary>
        /// Serializes the reservation context under its extra name for GetFromIntent_Context.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, TicketReservationStudentPassContext ticketReservationStudentPassContext)
        {
            var intent = new Intent(activity, typeof(TicketPurchaseReservedStudentCompleteActivity));
            intent.PutExtra(TicketReservationStudentPassContext.Intent_ExtraName, JsonConvert.SerializeObject(ticketReservationStudentPassContext));
            return intent;
        }

        private TicketReservationStudentPassContext GetFromIntent_Context(Intent intent)
        {
            return JsonConvert.DeserializeObject<TicketReservationStudentPassContext>(intent.GetStringExtra(TicketReservationStudentPassContext.Intent_ExtraName));
        }
    }
}
