/*
 * Shows the card-deletion completion screen and starts the card deletion through its view model,
 * which is built with the ISEAccessService from the DI container. Deletion starts in OnResume,
 * guarded by a flag so that it runs only once per activity instance. The button restarts
 * MainActivity as a fresh task with a reload request.
 */
using Android.App;
using Android.Content;
using Android.OS;

using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;

using SimpleInjector;

using BRIVAREN.Dependency;
using Android.Widget;
using Android.Graphics;
using Android.Content.PM;
using Android.Views;
using Android.Gms.Tasks;

namespace NorsaRa
{
    /// <summary>
    /// カードの削除完了画面
    /// </summary>
    [Activity(Label = "CardDeleteCompleteActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class CardDeleteCompleteActivity : BrivarenReactiveActivityBase<CardDeleteCompleteViewModel>
    {
        /// <summary>
        /// Instance field, so it stops a repeat deletion when this same instance resumes again; a
        /// newly created instance starts at false.
        /// </summary>
        bool CardDeleted = false;

        public Toolbar Toolbar { get; private set; }
        public View CardDeleteCompleteButton { get; private set; }

        /// <summary>
        /// 画面作成時に1度だけ呼ばれる（画面が破棄されたあと、復帰した場合はもう一度呼ばれる）
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView( Resource.Layout.CardDeleteComplete);

            Toolbar = FindViewById<Toolbar>( Resource.Id.View_Toolbar);
            CardDeleteCompleteButton = FindViewById<View>( Resource.Id.CardDeleteCompleteButton);

            var sEAccessService = BRIVARENStandardDIContainer.Container.GetInstance<ISEAccessService>();
            ViewModel = new CardDeleteCompleteViewModel( sEAccessService);

            Toolbar.SetTitleTextColor(Color.White); //ツールバーのテキスト色の変更
            // A plain click handler rather than a command binding; each tap runs TransitToMain.
            CardDeleteCompleteButton.Click += ( s, e) => TransitToMain();
        }

        protected override void OnResume()
        {
            base.OnResume();
            
            // カードの削除（onCreateだとローディングダイアログを初期化する前に走ってしまうので、OnResumeにもちこす）、画面復帰時に処理を走らせないようにするためのフラグを持たせる
            if( !CardDeleted )
            {
                // The flag is set as soon as this call returns, so later resumes skip the
                // deletion.
                ViewModel.DeleteCardAsync();
                CardDeleted = true;
            }
        }

        void TransitToMain() {
            ViewModel.ExecuteTransitTask(
               () =>
               {
                   var intent = new Intent( this, typeof( MainActivity ) );
                   // ClearTask with NewTask removes this screen along with the rest of the task,
                   // so back does not return here.
                   intent.SetFlags( ActivityFlags.ClearTask | ActivityFlags.NewTask ); // 既存のActivityをすべて削除し、MainActivityを新しく起動する、これによってMainActivityのonCreateされる
                   intent.PutExtra("isNeedReload", true);
                   StartActivity( intent );
                   ActivityAnimationService.AnimateGoTop(this);
               } );
        }
    }
}
