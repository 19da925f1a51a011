/*
 * Offers two commuter-pass menu entries and opens the chosen web page in WebViewActivity. Clicks
 * reach the view model's commands through BindCommand. The view model then emits on one of three
 * transition streams, and each subscription calls OpenWebView with a URL taken from IAPIParams.
 * The reservation status and the section-change flag arrive as Intent extras written by
 * GetTransitionIntent, so the keys "RESERVATION_STATUS" and "IS_SECTION_CHANGE" must match in both
 * places.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.Interfaces;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using BRIVAREN.ViewModels;
using Newtonsoft.Json;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// 鉄道定期券の購入種別選択画面（新規購入・区間変更は購入条件を確かめてから事業者の購入サイトへ）
    /// </summary>
    [Activity(Label = "RailSeasonPassMenuSelectTypeActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class RailSeasonPassMenuSelectTypeActivity : BrivarenReactiveActivityBase<RailSeasonPassMenuSelectTypeViewModel>
    {
        public Toolbar Toolbar { get; private set; }

        public IconSingleLineListItem TicketPurchaseNewButton { get; private set; }     // 新規購入（区間変更）
        public IconSingleLineListItem TicketReservationButton { get; private set; }     // 学生定期の予約

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.RailSeasonPassMenuSelectType);

            Toolbar = FindViewById<Toolbar>(Resource.Id.View_Toolbar);
            TicketPurchaseNewButton = FindViewById<IconSingleLineListItem>(Resource.Id.TicketPurchaseNewButton);
            TicketReservationButton = FindViewById<IconSingleLineListItem>(Resource.Id.TicketReservationButton);

            var diContainer = BRIVARENStandardDIContainer.Container;
            var apiParams = diContainer.GetInstance<IAPIParams>();
            // JsonConvert.DeserializeObject throws ArgumentNullException when the extra is
            // missing, so this screen must be started with the intent from GetTransitionIntent.
            var reservationStatus = JsonConvert.DeserializeObject<CheckPurchaseReservationStatusResult>(Intent.GetStringExtra("RESERVATION_STATUS"));
            // When the extra is absent, the section-change flag defaults to false.
            ViewModel = new RailSeasonPassMenuSelectTypeViewModel(diContainer.GetInstance<IPASMOCardListService>(), reservationStatus,
                diContainer.GetInstance<IWebAPI_Repository>(), Intent.GetBooleanExtra("IS_SECTION_CHANGE", false));

            Toolbar.SetNavigationIcon(Resource.Drawable.backArrow);
            // Back navigation goes through ExecuteTransitTask in the same way as the web page
            // transitions.
            Toolbar.NavigationOnClick += (sender, e) => ViewModel.ExecuteTransitTask(() => Finish());
            Toolbar.SetTitleTextColor(Color.White);

            this.BindCommand(ViewModel, vm => vm.TicketPurchaseNewButtonClickCommand, v => v.TicketPurchaseNewButton, nameof(IconSingleLineListItem.Click));
            // The reservation transition reads reservationStatus.PurchaseReservationStatus when it
            // fires and sends the enum's integer value as text, so the status passed in must not
            // be null.
            this.BindCommand(ViewModel, vm => vm.ReservationStudentPassClickCommand, v => v.TicketReservationButton, nameof(IconSingleLineListItem.Click));

            // 新規購入画面・区間変更画面に遷移
            ViewModel.TransitionPurchaseNewWebViewStream.Subscribe(_ => OpenWebView(apiParams.RailPassPurchaseUrl));
            // Only the section-change page gets IS_SECTION_CHANGE=true in its WebView intent; the
            // new-purchase page gets just the URL.
            ViewModel.TransitionEditWebViewStream.Subscribe(_ => OpenWebView(apiParams.RailPassSectionChangeUrl, intent => intent.PutExtra("IS_SECTION_CHANGE", true)));

            // 学生定期予約画面に遷移
            ViewModel.TransitionReservationStudentPassStream.Subscribe(_ => OpenWebView(apiParams.RailwayStudentReservation,
                intent => intent.PutExtra("X_BRIVAREN_RESERVE_INFO", ((int)reservationStatus.PurchaseReservationStatus).ToString())));
        }

        /// <summary>
        /// Puts the URL under the "URL" extra and lets the optional callback add screen-specific
        /// keys before StartActivity; the whole step runs inside ExecuteTransitTask.
        /// </summary>
        void OpenWebView(string url, Action<Intent> extras = null)
        {
            ViewModel.ExecuteTransitTask(() =>
            {
                var intent = new Intent(this, typeof(WebViewActivity));
                intent.PutExtra("URL", url);
                extras?.Invoke(intent);
                StartActivity(intent);
                ActivityAnimationService.AnimateModal(this); // 下から上にViewが出てくる
            });
        }

        /// <summary>
        /// The status travels as a JSON string; a null status is written as the text "null" and
        /// read back as null.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, CheckPurchaseReservationStatusResult checkPurchaseReservationStatusResult, bool isSectionChange)
        {
            var intent = new Intent(activity, typeof(RailSeasonPassMenuSelectTypeActivity));
            intent.PutExtra("RESERVATION_STATUS", JsonConvert.SerializeObject(checkPurchaseReservationStatusResult));
            intent.PutExtra("IS_SECTION_CHANGE", isSectionChange);
            return intent;
        }
    }
}
