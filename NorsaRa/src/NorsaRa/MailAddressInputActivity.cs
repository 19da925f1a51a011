/*
 * Runs the mail address entry screen. It connects two address fields and a submit button to a
 * MailAddressInputViewModel, which is built from a registration service and a context carried in
 * the launching Intent. Field text reaches the view model through two-way bindings. The view model
 * answers through three streams: one moves to the completion screen, one shows a validation
 * message under one field, and one clears all messages. The context travels between screens as a
 * JSON string extra under one fixed key, which GetTransitionIntent writes and
 * GetFromIntent_MailAddressInputContext reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReactiveUI;
using Newtonsoft.Json;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Views;
using NorsaRa.Models;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using static NorsaRa.ViewModels.MailAddressInputViewModel;

namespace NorsaRa;

/// <summary>
/// メールアドレス入力画面
/// </summary>
[Activity(Label = "MailAddressInputActivity", ScreenOrientation = ScreenOrientation.Portrait)]
public class MailAddressInputActivity : BrivarenReactiveActivityBase<MailAddressInputViewModel>
{
    /// <summary>
    /// タイトルバー
    /// </summary>
    public Toolbar Toolbar { get; private set; }

    /// <summary>
    /// メールアドレス1入力欄
    /// </summary>
    public EditText MailAddress1Edit { get; private set; }

    /// <summary>
    /// メールアドレス2入力欄
    /// </summary>
    public EditText MailAddress2Edit { get; private set; }

    /// <summary>
    /// 送信ボタン
    /// </summary>
    public Button SubmitButton { get; private set; }

    /// <summary>
    /// メールアドレス1の検証結果
    /// </summary>
    public TextView MailAddress1ValidationText { get; private set; }

    /// <summary>
    /// メールアドレス2の検証結果
    /// </summary>
    public TextView MailAddress2ValidationText { get; private set; }

    /// <summary>
    /// 画面作成時APIのハンドラ
    /// </summary>
    /// <param name="savedInstanceState">状態</param>
    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        // Viewのレイアウトファイルと対応を取る
        SetContentView(Resource.Layout.activity_member_insert);

        // 各Viewを見つける
        Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar)!;
        MailAddress1Edit = FindViewById<EditText>(Resource.Id.editText_MailAddress1)!;
        MailAddress2Edit = FindViewById<EditText>(Resource.Id.editText_MailAddress2)!;
        SubmitButton = FindViewById<Button>(Resource.Id.button_Submit)!;
        MailAddress1ValidationText = FindViewById<TextView>(Resource.Id.textView_MailAddressValidation1)!;
        MailAddress2ValidationText = FindViewById<TextView>(Resource.Id.textView_MailAddressValidation2)!;

        // ビジネスロジックのインスタンス作成
        var memberRegistrationService = BRIVAREN.Dependency.BRIVARENStandardDIContainer.Container.GetInstance<IMemberRegistrationService>();

        // このページのビューモデルのインスタンス作成
        ViewModel = new MailAddressInputViewModel(memberRegistrationService, GetFromIntent_MailAddressInputContext(Intent));

        // ViewModelとViewのバインディングを設定
        this.Bind(ViewModel, vm => vm.MailAddress1, v => v.MailAddress1Edit.Text);
        // Bind is two-way, so text typed in either field updates MailAddress1 or MailAddress2, and
        // changes made in the view model are written back to the fields.
        this.Bind(ViewModel, vm => vm.MailAddress2, v => v.MailAddress2Edit.Text);

        // ボタンのバインディングを設定
        this.BindCommand(ViewModel, vm => vm.SubmitButtonClickCommand, v => v.SubmitButton, nameof(SubmitButton.Click));

        // 次画面遷移処理
        ViewModel.TransitionMailAddressInputCompleteStream.Subscribe(mailAddressInputContext =>
        {
            // The context emitted by the view model is handed to the completion screen, and the
            // navigation runs inside ExecuteTransitTask, as the toolbar back action below does.
            ViewModel.ExecuteTransitTask(() =>
            {
                Intent intent = MailAddressInputCompleteActivity.GetTransitionIntent(this, mailAddressInputContext);
                StartActivity(intent);
            });
        });

        // 検証エラー表示ハンドラ
        ViewModel.DispValidationErrorStream.Subscribe(validateError =>
        {
            // Each error carries the item it belongs to and the text to show under that item.
            DispValidateMessage_(validateError.itemType, validateError.errMsg);
        });

        // 入力チェッククリアハンドラ
        ViewModel.ClearValidationTextStream.Subscribe(_ =>
        {
            ClearValidationText_();
        });

        // 画面共通のツールバー制御処理

        Toolbar.SetNavigationIcon(Resource.Drawable.ic_keyboard_back_arrow_icon_48);
        // The back arrow closes this screen with Finish, returning to whichever activity started
        // it.
        Toolbar.NavigationOnClick += (sender, e) =>
        {
            ViewModel.ExecuteTransitTask(() =>
            {
                Finish();
            });
        };
        Toolbar.SetTitleTextColor(Color.White);

        // 初期化処理
        ClearValidationText_();
    }

    /// <summary>
    /// 検証メッセージを表示する
    /// </summary>
    /// <param name="itemType">項目</param>
    /// <param name="message">メッセージ</param>
    private void DispValidateMessage_(ValidateItemType itemType, string message)
    {
        // Enum values are paired with the two message views by position, in the order
        // Enum.GetValues returns them, so the first value maps to the first address's message and
        // the second value to the second; Zip drops any value beyond the second. For example,
        // passing the second value sets and shows only MailAddress2ValidationText.
        var itemTypes = new List<ValidateItemType>(Enum.GetValues(typeof(ValidateItemType)).OfType<ValidateItemType>());
        var controls = new View[] { MailAddress1ValidationText, MailAddress2ValidationText };
        itemTypes.Zip(controls, (i, c) => (itemType: i, control: c))
            .Where(pair => pair.control is TextView && pair.itemType == itemType)
            .Select(pair => pair.control as TextView)
            .ToList()
            .ForEach(control =>
            {
                control.Text = message;
                control.Visibility = ViewStates.Visible;
            });
    }

    /// <summary>
    /// 検証メッセージをクリアする
    /// </summary>
    private void ClearValidationText_()
    {
        new View[] { MailAddress1ValidationText, MailAddress2ValidationText }
            .OfType<TextView>()
            .ToList()
            .ForEach(control =>
            {
                control.Text = "";
                // Gone rather than Invisible, so an empty message takes no space in the layout
                // until DispValidateMessage_ shows it again.
                control.Visibility = ViewStates.Gone;
            });
    }

    /// <summary>
    /// 遷移用インテント取得
    /// </summary>
    /// <param name="activity">アクティビティ</param>
    /// <param name="mailAddressInputContext">メールアドレス入力コンテキスト</param>
    /// <returns>インテント</returns>
    public static Intent GetTransitionIntent(Activity activity, MailAddressInputContext mailAddressInputContext)
    {
        Intent intent = new Intent(activity, typeof(MailAddressInputActivity));
        // The key must match the one read back in GetFromIntent_MailAddressInputContext.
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
        // An Intent without the extra yields null, which is passed on to the view model unchanged.
        if (json == null)
            return null;
        return JsonConvert.DeserializeObject<MailAddressInputContext>(json);
    }
}
