using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;

namespace NorsaRa
{
    /// <summary>
    /// 区間変更での払いもどし額の内訳。区間変更確認画面が渡す説明文を表示する（閉じるボタンで戻る）。
    /// </summary>
    [Activity(Label = "TicketSectionChangeRefundDetailActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketSectionChangeRefundDetailActivity : BrivarenReactiveActivityBase<EmptyViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public TextView NotesText { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_ticket_section_change_refund_detail);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            NotesText = FindViewById<TextView>(Resource.Id.NotesText);
            ViewModel = new EmptyViewModel();

            Toolbar.SetNavigationIcon(Resource.Drawable.titlebar_close);
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            NotesText.Text = GetFromIntent_NotesText(Intent);
        }

        public override void Finish()
        {
            base.Finish();
            ActivityAnimationService.AnimateModalBack(this);
        }

        public static Intent GetTransitionIntent(Activity activity, string notesText)
        {
            var intent = new Intent(activity, typeof(TicketSectionChangeRefundDetailActivity));
            intent.PutExtra("NotesText", notesText);
            return intent;
        }

        string GetFromIntent_NotesText(Intent intent)
        {
            return intent.GetStringExtra("NotesText");
        }
    }
}
