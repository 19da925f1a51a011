/*
 * Runs the launcher activity's startup sequence and moves on to whichever screen the view model
 * selects. OnCreate subscribes a handler to each view model stream and executes InvokeAppCommand
 * with the launch parameter last, after every handler is attached. The dialogs built here cannot
 * be cancelled, so each one ends only through its buttons: finishing, opening a store URL, or
 * continuing. Transit_ marks the application as initialized and clears the task; the Mesia path
 * sets the same flag itself.
 */
using System;
using System.Reactive;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using BRIVAREN.Util;
using BRIVAREN.ViewModels;
using NorsaRa.Services;
using NorsaRa.Utils;
using NorsaRa.ViewBase;
using ReactiveUI;

namespace NorsaRa
{
    /// <summary>
    /// 起動画面。SplashViewModelで起動処理（端末ID取得、FeliCaチェック、起動パターン取得）を行い、
    /// 起動パターンが示す画面へ進む。進む前にアプリケーションの初期化済みフラグを立てる。
    /// </summary>
    [Activity(Label = "SplashActivity", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait, Icon = "@mipmap/icon")]
    public class SplashActivity : BrivarenReactiveActivityBase<SplashViewModel>
    {
        /// <summary>
        /// 起動パラメータ（TYPE=タイプ&amp;PARAM=パラメタ）のIntentキー
        /// </summary>
        public const string Intent_LAUNCH_PARAMETER = "LaunchParameter";

        /// <summary>
        /// Key under which Restart stores its isNeedCheckSignedIn argument.
        /// </summary>
        public const string Intent_IS_NEED_CHECK_SIGNED_IN = "isNeedCheckSignedIn";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_splash);

            var container = BRIVARENStandardDIContainer.Container;
            ViewModel = new SplashViewModel(container.GetInstance<ICafisServiceFactory>(), container.GetInstance<IUpdatePnsIdService>());

            // 通知の許可要求（許可の結果に関わらず起動処理は続く）
            ViewModel.PostNotificationsRequestInteraction.RegisterHandler(interaction => interaction.SetOutput(Unit.Default));

            // Both of these errors show a single OK button, which finishes this activity.
            ViewModel.CheckFenranorNgStream.Subscribe(message => ShowFinishDialog_(message));
            ViewModel.ShowUnsupportedDialogStream.Subscribe(message => ShowFinishDialog_(message));
            ViewModel.CheckFelicaVersionCheckNgStream.Subscribe(result => ShowFelicaUpdateDialog_(result));

            // The forced update has no other button: the store page opens and this screen
            // finishes.
            ViewModel.ShowVersionUpForceStream.Subscribe(url =>
            {
                new AlertDialog.Builder(this)
                    .SetMessage(Resource.String.scr_splash_version_up_force)
                    .SetCancelable(false)
                    .SetPositiveButton(Resource.String.scr_splash_update, (s, e) =>
                    {
                        StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(url.ToString())));
                        Finish();
                    })
                    .Show();
            });

            // Item1 is the launch pattern; choosing later passes Item2 unchanged to
            // ExecuteLaunchPattern and continues with pattern.ResultOnCancelled and the pattern's
            // DefaultIDm.
            ViewModel.ShowVersionUpOptionalStream.Subscribe(args =>
            {
                var pattern = args.Item1;
                new AlertDialog.Builder(this)
                    .SetMessage(Resource.String.scr_splash_version_up_optional)
                    .SetCancelable(false)
                    .SetPositiveButton(Resource.String.scr_splash_update, (s, e) =>
                    {
                        StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(pattern.Url.ToString())));
                        Finish();
                    })
                    .SetNegativeButton(Resource.String.scr_splash_later, async (s, e) =>
                    {
                        // 更新しない場合は、キャンセル時の起動パターンで続ける
                        await ViewModel.ExecuteBackGroundTask(() => ViewModel.ExecuteLaunchPattern(pattern.Data.DefaultIDm, pattern.ResultOnCancelled, args.Item2));
                    })
                    .Show();
            });

            ViewModel.TransitionMainStream.Subscribe(_ => Transit_(new Intent(this, typeof(MainActivity))));
            ViewModel.TransitionInitialStream.Subscribe(_ => Transit_(new Intent(this, typeof(WelcomViewActivity))));
            ViewModel.TransitionMemberRegistrationStream.Subscribe(context => Transit_(MemberRegistrationActivity.GetTransitionIntent(this, context)));
            ViewModel.TransitionMemberUpgradeStream.Subscribe(context => Transit_(MemberUpgradeActivity.GetTransitionIntent(this, context)));
            // The order matters: the extension screen is started after MainActivity and carries no
            // clearing flags of its own.
            ViewModel.TransitionLaunchPatternAutoChargeStream.Subscribe(_ =>
            {
                // 自動チャージの案内からの起動は、メイン画面の上にオートチャージ延長画面を開く
                Transit_(new Intent(this, typeof(MainActivity)));
                StartActivity(new Intent(this, typeof(AutoChargeExtensionActivity)));
            });
            // After an upgrade failure, OK goes on to the main screen as a normal startup would.
            ViewModel.TrantisionUpgradeFailedStream.Subscribe(_ =>
            {
                new AlertDialog.Builder(this)
                    .SetMessage(Resource.String.scr_splash_upgrade_failed)
                    .SetCancelable(false)
                    .SetPositiveButton(Resource.String.scr_ok, (s, e) => Transit_(new Intent(this, typeof(MainActivity))))
                    .Show();
            });
            // This path does not go through Transit_, so it sets the initialized flag itself
            // before loading the content URI in the background with this activity as context.
            ViewModel.TransitionMesiaStream.Subscribe(async url =>
            {
                AppState.GetInstance().IsApplicationInitialized = true;
                await ViewModel.ExecuteBackGroundTask(() => container.GetInstance<IServerIF_Repository>().LoadMesiaContentsOfURIAsync(this, url));
            });

            // ReactiveCommand.Execute does nothing until its observable is subscribed, hence the
            // empty Subscribe.
            ViewModel.InvokeAppCommand.Execute(GetFromIntent_LaunchParameter(Intent)).Subscribe();
        }

        /// <summary>
        /// 起動処理を終えて次の画面へ進む。このタスクの画面はすべて閉じる。
        /// </summary>
        private void Transit_(Intent intent)
        {
            AppState.GetInstance().IsApplicationInitialized = true;
            // ClearTask with NewTask makes the started activity the root of a cleared task, so
            // this screen and everything under it are removed and Back cannot return to startup.
            intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
            StartActivity(intent);
        }

        /// <summary>
        /// Shared by the blocking error streams; its single OK button is the only way out.
        /// </summary>
        private void ShowFinishDialog_(string message)
        {
            new AlertDialog.Builder(this)
                .SetMessage(message)
                .SetCancelable(false)
                .SetPositiveButton(Resource.String.scr_ok, (s, e) => Finish())
                .Show();
        }

        /// <summary>
        /// おサイフケータイ（またはMFC）の導入・更新を促す。更新しない場合はアプリを終える。
        /// </summary>
        private void ShowFelicaUpdateDialog_(eFelicaVersionCheckResult result)
        {
            // Only MfcNotFound selects the MFC message and the MFC update; every other result gets
            // the other message and the app update.
            var isMfc = result == eFelicaVersionCheckResult.MfcNotFound;
            new AlertDialog.Builder(this)
                .SetMessage(isMfc ? Resource.String.scr_splash_mfc_not_found : Resource.String.scr_splash_mfi_client_update)
                .SetCancelable(false)
                .SetPositiveButton(Resource.String.scr_splash_update, (s, e) =>
                {
                    // If no app can handle the update request, the exception is swallowed, and the
                    // app finishes either way.
                    try
                    {
                        if (isMfc)
                            OsaifuKetaiUtil.UpdateMfc(this);
                        else
                            OsaifuKetaiUtil.UpdateOsaifuKetaiApp(this);
                    }
                    catch (ActivityNotFoundException)
                    {
                    }
                    Finish();
                })
                .SetNegativeButton(Resource.String.scr_cancel, (s, e) => Finish())
                .Show();
        }

        /// <summary>
        /// アプリを起動し直す。表示中の画面はすべて閉じ、起動処理からやり直す。
        /// </summary>
        public static void Restart(Activity activity, bool isNeedCheckSignedIn)
        {
            // Every screen of the task closes before this activity starts again, and the flag
            // travels under Intent_IS_NEED_CHECK_SIGNED_IN.
            var intent = new Intent(activity, typeof(SplashActivity));
            intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
            intent.PutExtra(Intent_IS_NEED_CHECK_SIGNED_IN, isNeedCheckSignedIn);
            activity.StartActivity(intent);
        }

        /// <summary>
        /// 起動パラメータは、リンクからの起動ならそのURIのクエリ、それ以外はIntentの文字列。無ければ空。
        /// </summary>
        private string GetFromIntent_LaunchParameter(Intent intent)
        {
            // The URI's query takes precedence over the extra; for a link whose query is
            // TYPE=A&PARAM=B the parameter is "TYPE=A&PARAM=B", and a null intent or neither
            // source gives "".
            return intent?.Data?.Query ?? intent?.GetStringExtra(Intent_LAUNCH_PARAMETER) ?? "";
        }
    }
}
