/*
 * Shows a choice between a new bus pass purchase and a student-pass reservation, both opened as
 * web pages. The view model is built from the card list service, the web API repository and the
 * reservation status that the caller stored as JSON in the Intent. The two list items go to
 * view-model commands, and the view model's transition streams open WebViewActivity with a URL
 * read from the API parameters, inside ExecuteTransitTask, with the modal animation. The
 * student-reservation page also receives the reservation status as a number.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Content.PM;
using Android.Content;
using Android.Graphics;
using AndroidX.ConstraintLayout.Widget;

using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using NorsaRa.Services;
using NorsaRa.Component;
using BRIVAREN;
using BRIVAREN.Dependency;
using BRIVAREN.Repositorys;
using BRIVAREN.ViewModels;
using BRIVAREN.Interfaces;
using BRIVAREN.Models;

using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.AndroidX;

namespace NorsaRa
{
    /// <summary>
    /// バス定期券の購入種別選択画面
    /// </summary>
    [Activity(Label = "BusSeasonPassMenuSelectTypeActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class BusSeasonPassMenuSelectTypeActivity : BrivarenReactiveActivityBase<BusSeasonPassMenuSelectTypeViewModel>
    {
        /// <summary>
        /// ツールバー
        /// </summary>
        public Toolbar Toolbar { get; private set; }

        public IconSingleLineListItem TicketPurchaseNewButton { get; private set; }     // 新規購入
        public IconSingleLineListItem TicketReservationButton { get; private set; }     // 学生定期の予約

        // 画面作成時に1度だけ呼ばれる（画面が破棄されたあと、復帰した場合はもう一度呼ばれる）
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.BusSeasonPassMenuSelectType);

            Toolbar = FindViewById<Toolbar>(Resource.Id.View_Toolbar);
            TicketPurchaseNewButton = FindViewById<IconSingleLineListItem>(Resource.Id.TicketPurchaseNewButton);
            TicketReservationButton = FindViewById<IconSingleLineListItem>(Resource.Id.TicketReservationButton);

            // ViewModel制作
            var diContainer = BRIVARENStandardDIContainer.Container;
            var brivarenCardListService = diContainer.GetInstance<IPASMOCardListService>();
            // Used only by the transition handlers below, which read the purchase and reservation
            // URLs from it when a tap occurs.
            var apiParams = diContainer.GetInstance<IAPIParams>();
            // Deserializes the JSON stored by GetTransitionIntent under RESERVATION_STATUS for the
            // view model.
            var reservationStatus = GetFromIntent_ReservationStatus(Intent);
            var webApi = diContainer.GetInstance<IWebAPI_Repository>();
            ViewModel = new BusSeasonPassMenuSelectTypeViewModel(brivarenCardListService, reservationStatus, webApi);

            // ツールバーに戻るボタンを設置
            Toolbar.SetNavigationIcon(Resource.Drawable.backArrow);
            // Finish is not overridden in this class, so the back arrow just closes this screen
            // and returns to the menu.
            Toolbar.NavigationOnClick += (object sender, System.EventArgs e) =>
            {
                ViewModel.ExecuteTransitTask(
                    () =>
                    {
                        Finish();
                    });
            };
            Toolbar.SetTitleTextColor(Color.White); //ツールバーのテキスト色の変更

            //-------------------------ボタンにコマンドをバインドする-------------------------

            this.BindCommand(
                ViewModel,
                vm => vm.TicketPurchaseNewButtonClickCommand,
                v => v.TicketPurchaseNewButton,
                nameof(IconSingleLineListItem.Click)
                );

            // Links the Click event of each list item, picked by property expression, to its
            // view-model command.
            this.BindCommand(
                ViewModel,
                vm => vm.ReservationStudentPassClickCommand,
                v => v.TicketReservationButton,
                nameof(IconSingleLineListItem.Click)
                );

            //-------------------------画面遷移のバインドを行う-------------------------

            // 新規購入画面に遷移
            ViewModel.TransitionPurchaseNewWebViewStream.Subscribe(_ =>
            {
                ViewModel.ExecuteTransitTask(
                    () =>
                    {
                        // The new-purchase page gets only a URL extra and no reservation
                        // information.
                        var busPassPurchaseUrl = apiParams.BusPassPurchaseUrl;

                        var intent = new Intent(this, typeof(WebViewActivity));
                        intent.PutExtra("URL", busPassPurchaseUrl);

                        StartActivity(intent);
                        ActivityAnimationService.AnimateModal(this); // 下から上にViewが出てくる
                    });
            });

            // 学生定期予約画面に遷移
            ViewModel.TransitionReservationStudentPassStream.Subscribe(_ =>
            {
                ViewModel.ExecuteTransitTask(
                    () =>
                    {
                        var studentUrl = apiParams.BusStudentReservation;
                        // Same conversion as in the menu screen: the status enum is sent as its
                        // numeric value in decimal text, read freshly from the Intent.
                        var reservationStatus = (int)GetFromIntent_ReservationStatus(Intent).PurchaseReservationStatus;

                        var intent = new Intent(this, typeof(WebViewActivity));
                        intent.PutExtra("URL", studentUrl);
                        intent.PutExtra("X_BRIVAREN_RESERVE_INFO", reservationStatus.ToString());

                        StartActivity(intent);
                        // Started after the activity so the animation applies to the web view
                        // screen.
                        ActivityAnimationService.AnimateModal(this); // 下から上にViewが出てくる
                    });
            });
        }

        /// <summary>
        /// Only the reservation status is stored, with no registration flag, because this screen
        /// has no registration mode.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, CheckPurchaseReservationStatusResult checkPurchaseReservationStatusResult)
        {
            var serialized = JsonConvert.SerializeObject(checkPurchaseReservationStatusResult);
            var intent = new Intent(activity, typeof(BusSeasonPassMenuSelectTypeActivity));
            intent.PutExtra("RESERVATION_STATUS", serialized);
            return intent;
        }

        CheckPurchaseReservationStatusResult GetFromIntent_ReservationStatus(Intent intent)
        {
            // The key must match the one written by GetTransitionIntent; each call rebuilds the
            // object from the JSON string.
            var serialized = intent.GetStringExtra("RESERVATION_STATUS");
            return JsonConvert.DeserializeObject<CheckPurchaseReservationStatusResult>(serialized);
        }
    }
}
