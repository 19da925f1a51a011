/*
 * Displays the commuter pass to be reissued and does nothing more. OnCreate deserializes a
 * TicketReissueContext from the JSON intent extra, builds the view model from it alone, and hands
 * the view model's PurchaseCommuterPassInfo to the pass view once. There are no bindings and no
 * actions besides the toolbar's back arrow, which calls Finish.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using BRIVAREN.Models;
using BRIVAREN.ViewModels;
using Newtonsoft.Json;
using NorsaRa.Component;
using NorsaRa.ViewBase;

namespace NorsaRa
{
    /// <summary>
    /// 定期券売り場での再発行の案内。再発行する定期券を表示する（戻るボタンで戻る）。
    /// </summary>
    [Activity(Label = "TicketReissueActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketReissueActivity : BrivarenReactiveActivityBase<TicketReissueViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public PurchaseCommuterPassInfoView PurchaseCommuterPassInfoView { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_ticket_reissue);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            PurchaseCommuterPassInfoView = FindViewById<PurchaseCommuterPassInfoView>(Resource.Id.purchase_commuter_pass_info_view);

            ViewModel = new TicketReissueViewModel(GetFromIntent_TicketReissueContext(Intent));

            Toolbar.SetNavigationIcon(Resource.Drawable.nagvigation_backarrow);
            Toolbar.NavigationOnClick += (sender, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            // Assigned once rather than bound, so the view shows the pass as it was when the
            // screen was created.
            PurchaseCommuterPassInfoView.PassInfo = ViewModel.PurchaseCommuterPassInfo;
        }

        /// <summary>
        /// The context is carried as JSON under TicketReissueContext.Intent_ExtraName, and
        /// GetFromIntent_TicketReissueContext reads it back.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, TicketReissueContext ticketReissueContext)
        {
            var intent = new Intent(activity, typeof(TicketReissueActivity));
            intent.PutExtra(TicketReissueContext.Intent_ExtraName, JsonConvert.SerializeObject(ticketReissueContext));
            return intent;
        }

        private TicketReissueContext GetFromIntent_TicketReissueContext(Intent intent)
        {
            return JsonConvert.DeserializeObject<TicketReissueContext>(intent.GetStringExtra(TicketReissueContext.Intent_ExtraName));
        }
    }
}
