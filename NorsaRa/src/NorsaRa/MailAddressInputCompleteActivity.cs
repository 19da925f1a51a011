/*
 * Shows the completion screen after address entry by reading the JSON context from its launching
 * Intent and displaying the address it holds. It uses an EmptyViewModel so that the return-to-top
 * button can run its action through ExecuteTransitTask. Finish is overridden, so that button and
 * any other Finish call restart the app from the splash screen instead of closing only this
 * activity.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Views;
using NorsaRa.Models;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using Newtonsoft.Json;

namespace NorsaRa;

/// <summary>
/// メールアドレス入力完了画面
/// </summary>
[Activity(Label = "MailAddressInputCompleteActivity", ScreenOrientation = ScreenOrientation.Portrait)]
public class MailAddressInputCompleteActivity : BrivarenReactiveActivityBase<EmptyViewModel>
{
    /// <summary>
    /// タイトルバー
    /// </summary>
    public Toolbar Toolbar { get; private set; }

    /// <summary>
    /// トップに戻るボタン
    /// </summary>
    public TextView TopButton { get; private set; }

    /// <summary>
    /// メールアドレス
    /// </summary>
    public TextView MailAddressText { get; private set; }

    /// <summary>
    /// 画面作成時APIのハンドラ
    /// </summary>
    /// <param name="savedInstanceState">状態</param>
    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        // Viewのレイアウトファイルと対応を取る
        SetContentView(Resource.Layout.activity_member_insert_complete);

        // 各Viewを見つける
        Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar)!;
        // The return-to-top control is a TextView with a click handler rather than a Button.
        TopButton = FindViewById<TextView>(Resource.Id.back_to_top)!;
        MailAddressText = FindViewById<TextView>(Resource.Id.textView_MailAddressText)!;

        // ビジネスロジックのインスタンス作成
        // なし

        // このページのビューモデルのインスタンス作成
        ViewModel = new EmptyViewModel();

        // 画面共通のツールバー制御処理

        Toolbar.SetTitleTextColor(Color.White);

        // トップに戻るボタンのイベントハンドラ
        TopButton.Click += delegate (object? o, EventArgs eventArgs)
        {
            // Finish here is the override below, so this goes back through the splash screen
            // rather than to the input screen.
            ViewModel.ExecuteTransitTask(() =>
            {
                Finish();
            });
        };

        // 初期化処理
        Init();
    }

    /// <summary>
    /// 初期化
    /// </summary>
    private void Init()
    {
        var mailAddressInputContext = GetFromIntent_MailAddressInputContext(Intent);
        // The text comes from the context the input screen passed through GetTransitionIntent.
        MailAddressText.Text = mailAddressInputContext.MailAddress;
    }

    /// <summary>
    /// この画面での終了処理のオーバーライド(スプラッシュ画面から再起動する)
    /// </summary>
    public override void Finish()
    {
        // base.Finish is never called here, so closing this screen depends entirely on
        // SplashActivity.Restart.
        SplashActivity.Restart(this, false);
    }

    /// <summary>
    /// 遷移用インテント取得
    /// </summary>
    /// <param name="activity">アクティビティ</param>
    /// <param name="mailAddressInputContext">メールアドレス入力コンテキスト</param>
    /// <returns>インテント</returns>
    public static Intent GetTransitionIntent(Activity activity, MailAddressInputContext mailAddressInputContext)
    {
        Intent intent = new Intent(activity, typeof(MailAddressInputCompleteActivity));
        // Uses the same JSON string extra and key as the input screen, so one context object can
        // be handed along unchanged.
        var json = JsonConvert.SerializeObject(mailAddressInputContext);
        intent.PutExtra("MailAddressInputContext", json);
        return intent;
    }

    /// <summary>
    /// インテントからメールアドレス入力コンテキスト取得
    /// </summary>
    /// <param name="intent">インテント</param>
    /// <returns>メールアドレス入力コンテキスト</returns>
    private MailAddressInputContext GetFromIntent_MailAddressInputContext(Intent intent)
    {
        var json = intent.GetStringExtra("MailAddressInputContext");
        // Returns null when the Intent carries no such extra.
        if (json == null)
            return null;
        return JsonConvert.DeserializeObject<MailAddressInputContext>(json);
    }
}
