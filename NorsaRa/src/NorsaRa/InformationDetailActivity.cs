/*
 * Shows the detail text of one notice, picked by the NOTICE_ID extra. The IS_MODAL extra decides
 * how the screen closes: a toolbar back arrow when not modal, a visible complete button when
 * modal. OnCreate builds the view model from DI services and binds the text and the campaign
 * button. The link button is shown only when the notice has a link. Both that button and the view
 * model's DisplayWebViewDialogStream lead to LaunchBrowser_, which asks before opening a URL
 * outside the app, and Finish reads IS_MODAL again so the closing animation matches how the screen
 * was opened.
 */
using System;
using System.Reactive.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.Util;
using BRIVAREN.ViewModels;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// ビュー：インフォメーション詳細画面。
    /// 
    /// ■引数項目
    ///・NOTICE_ID:インフォメーションID
    ///・IS_MODAL:モーダル画面フラグ
    /// </summary>
    [Activity(Label = "InformationDetailActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class InformationDetailActivity : BrivarenReactiveActivityBase<InformationDetailViewModel>
    {
        /// <summary>
        /// Log tag passed to the debug logger when the dialog's show button opens a URL.
        /// </summary>
        private const string TAG = nameof(InformationDetailActivity);

        public Toolbar Toolbar { get; private set; }

        public TextView DetailText { get; private set; }

        public TextView CompleteButton { get; private set; }

        public View LinkButton { get; private set; }

        // パスリーキャンペーンの申し込みボタン
        public View AppleCampaignButton { get; private set; }

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_information_detail);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            DetailText = FindViewById<TextView>(Resource.Id.detailText);
            CompleteButton = FindViewById<TextView>(Resource.Id.completeButton);
            LinkButton = FindViewById<View>(Resource.Id.linkButton);
            AppleCampaignButton = FindViewById<View>(Resource.Id.appleCampaignButton);

            // インテントからアクティビティ通信情報を取得
            var noticeId = Intent.GetStringExtra("NOTICE_ID");
            // IS_MODAL defaults to false, so a caller that omits it gets the back-arrow layout, as
            // InformationListActivity's caller does.
            var isModal = Intent.GetBooleanExtra("IS_MODAL", false);

            // DI
            var diContainer = BRIVARENStandardDIContainer.Container;
            var noticeListService = diContainer.GetInstance<INoticeListService>();
            var codeManagerSecureAPIService = diContainer.GetInstance<ICodeManagerSecureAPIService>();

            // ビューモデル生成
            ViewModel = new InformationDetailViewModel(noticeId, noticeListService, codeManagerSecureAPIService);

            // Exactly one close control is active: the back arrow when not modal, the complete
            // button when modal, and both route Finish through ExecuteTransitTask.
            if (!isModal)
            {
                // 「完了」ボタンを非表示
                Toolbar.SetNavigationIcon(Resource.Drawable.arrow_white);
                Toolbar.NavigationOnClick += (sender, e) =>
                {
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        Finish();
                    });
                };
                // Gone rather than Invisible, so the hidden button takes no layout space.
                CompleteButton.Visibility = ViewStates.Gone;
            } else
            {
                // 「戻る」ボタンを非表示
                CompleteButton.Visibility = ViewStates.Visible;
                CompleteButton.Click += (sender, e) =>
                {
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        Finish();
                    });
                };
            }
            Toolbar.SetTitleTextColor(Color.White);

            //////////////////////////////////////////
            // バイディング情報
            //////////////////////////////////////////
            this.OneWayBind(ViewModel,
                            vm => vm.Notice.Text,
                            v => v.DetailText.Text);

            // The campaign button is wired to LinkButtonClickCommand; the plain link button gets
            // its own click handler below instead of this command.
            this.BindCommand(ViewModel, vm => vm.LinkButtonClickCommand, v => v.AppleCampaignButton, nameof(Button.Click));

            // Read once at creation, so the link button's visibility is not changed here if
            // Notice.Link changes later.
            if (string.IsNullOrEmpty(ViewModel.Notice.Link))
            {
                // リンクが指定されていない場合はリンクを非表示
                LinkButton.Visibility = ViewStates.Gone;
            }
            else
            {
                LinkButton.Click += (sender, ev) =>
                {
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        try
                        {
                            LaunchBrowser_(ViewModel.Notice.Link);
                        }
                        catch (Exception)
                        {
                        }
                    });
                };
            }

            // パスリーキャンペーン
            if (ViewModel.Notice.IsAppleCampaign)
            {
                // Like the link button, this visibility is set once from Notice.IsAppleCampaign as
                // it stands during OnCreate.
                AppleCampaignButton.Visibility = ViewStates.Visible;
            }
            else
            {
                AppleCampaignButton.Visibility = ViewStates.Gone;
            }

            // メイン画面に遷移
            ViewModel.TransrationMainStream.Subscribe(_ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(MainActivity));
                    // ClearTop brings an existing MainActivity in the task to the front and
                    // finishes the activities above it, including this one, instead of stacking
                    // another copy.
                    intent.SetFlags(ActivityFlags.ClearTop);
                    StartActivity(intent);
                    ActivityAnimationService.AnimateGoTop(this);
                });
            });

            // 外部Webブラウザ表示ダイアログ表示
            ViewModel.DisplayWebViewDialogStream.Subscribe(f =>
            {
                // The value from the stream is used as the URL to confirm and open.
                LaunchBrowser_(f);
            });
        }

        /// <summary>
        /// Builds a confirmation dialog that cannot be cancelled by back press or an outside tap.
        /// The URL is parsed and opened only when the user presses the show button; the cancel
        /// button just closes the dialog.
        /// </summary>
        private void LaunchBrowser_(string url)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            View view = LayoutInflater.From(this).Inflate(Resource.Layout.customview_dialog_move_print, null);
            builder.SetTitle(Application.Context.GetString(Resource.String.dialog_move_print_title))
                .SetMessage(Application.Context.GetString(Resource.String.dialog_move_print_message))
                .SetCancelable(false)
                .SetPositiveButton(Resource.String.show, delegate (object? s1, DialogClickEventArgs e1)
                {
                    BRIVARENStandardLoggerUtil.Debug(TAG, "url: " + url);
                    // URLをURI型に変更
                    var uri = Android.Net.Uri.Parse(url);
                    // ActionView lets Android choose an app that handles the URI, such as a
                    // browser for web links.
                    var intent = new Intent(Intent.ActionView, uri);
                    StartActivity(intent);
                })
                .SetNegativeButton(Resource.String.cancel, delegate (object? sender, DialogClickEventArgs e)
                {
                });
            builder.Show();
        }

        /// <summary>
        /// 終了
        /// </summary>
        public override void Finish()
        {
            base.Finish();

            // Reads the same extra as OnCreate, so the modal back animation runs only for screens
            // opened as modal; other closes keep the default transition.
            var isModal = Intent.GetBooleanExtra("IS_MODAL", false);
            if (isModal)
            {
                ActivityAnimationService.AnimateModalBack(this);
            }
        }
    }
}
