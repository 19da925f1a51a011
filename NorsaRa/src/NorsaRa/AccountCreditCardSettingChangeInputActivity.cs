/*
 * Lets the user enter a replacement credit card (number, holder name, expiry month and year,
 * security code, usage) while the current card's masked number, holder, expiry and name are shown
 * above. OnCreate finds every view, creates the ViewModel, loads card JSON from the launching
 * Intent, and binds ViewModel properties to the views. Year and month are picked on separate
 * selector screens whose results come back through OnActivityResult. The ViewModel drives the
 * screen through observable streams: one opens the confirm screen with the card JSON, and others
 * show, clear or scroll to per-field validation messages. The validation helpers map ViewModel
 * item types to views by position.
 */
namespace NorsaRa
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reactive;
    using Android.App;
    using Android.Content;
    using Android.Graphics;
    using Android.OS;
    using Android.Text;
    using Android.Text.Style;
    using Android.Views;
    using Android.Webkit;
    using Android.Widget;
    using BRIVAREN.Dependency;
    using BRIVAREN.Models;
    using BRIVAREN.Util;
    using NorsaRa.Component;
    using NorsaRa.Services;
    using NorsaRa.ViewBase;
    using NorsaRa.ViewModels;
    using ReactiveUI;

    /// <summary>
    /// クレジットカード設定変更の入力画面のActivityです
    /// </summary>
    [Activity(Label = "AccountCreditCardSettingChangeInputActivity", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class AccountCreditCardSettingChangeInputActivity : BrivarenReactiveActivityBase<AccountCreditCardSettingChangeInputViewModel>
    {
        /// <summary>
        /// OnActivityResultで遷移先を識別するためのタスクID
        /// </summary>
        private enum ExternalTask : int
        {
            /// <summary>
            /// Request codes passed to StartActivityForResult; OnActivityResult switches on these
            /// values to tell which selector screen returned.
            /// </summary>
            CardMonthSettingEdit = 5,
            CardYearSettingEdit = 6
        }

        /// <summary>
        /// ツールバー
        /// </summary>
        public Toolbar Toolbar { get; private set; }

        /// <summary>
        /// 入力完了ボタン
        /// </summary>
        public TextView NextButton { get; private set; }

        /// <summary>
        /// カードブランド確認
        /// </summary>
        public SingleLineListItem CreditCardHelpButton { get; set; }

        /// <summary>
        /// ScrollView
        /// </summary>
        public ScrollView ScrollView { get; private set; }

        /// <summary>
        /// 新しいクレジットカード番号
        /// </summary>
        public TwoColumnListItem CreditCardNumberItem { get; private set; }

        /// <summary>
        /// カード名義
        /// </summary>
        public TwoColumnListItem CardHolderNameItem { get; private set; }

        /// <summary>
        /// 有効期間
        /// </summary>
        public TwoColumnListItem CreditCardExpireItem { get; private set; }

        /// <summary>
        /// クレジットカード種別名
        /// </summary>
        public TwoColumnListItem CreditCardNameItem { get; private set; }

        /// <summary>
        /// help button
        /// </summary>
        public ImageButton CreditCardInputHelpButton { get; private set; }

        /// <summary>
        /// クレジットカード入力に関する問い合わせ・キャンセル
        /// </summary>
        public TextView CreditCardNoticeText { get; set; }

        /// <summary>
        /// カード番号の入力欄
        /// </summary>
        public EditText CardNumberEdit { get; private set; }

        /// <summary>
        /// カード名義の入力欄
        /// </summary>
        public EditText CardHolderNameEdit { get; private set; }

        /// <summary>
        /// 有効期限月の入力欄
        /// </summary>
        public EditText CardMonthEdit { get; private set; }

        /// <summary>
        /// 有効期限年の入力欄
        /// </summary>
        public EditText CardYearEdit { get; private set; }

        /// <summary>
        /// セキュリティコードの入力欄
        /// </summary>
        public EditText CardSecurityCodeEdit { get; private set; }

        /// <summary>
        /// 利用目的の入力欄
        /// </summary>
        public EditText CardUsageEdit { get; private set; }

        /// <summary>
        /// カード番号のValidation Error表示欄
        /// </summary>
        public TextView CardNumberValidationText { get; private set; }

        /// <summary>
        /// カード名義のValidation Error表示欄
        /// </summary>
        public TextView CardHolderNameValidationText { get; private set; }

        /// <summary>
        /// 有効期限月のValidation Error表示欄
        /// </summary>
        public TextView CardMonthValidationText { get; private set; }

        /// <summary>
        /// 有効期限年のValidation Error表示欄
        /// </summary>
        public TextView CardYearValidationText { get; private set; }

        /// <summary>
        /// セキュリティコードのValidation Error表示欄
        /// </summary>
        public TextView CardSecurityCodeValidationText { get; private set; }

        /// <summary>
        /// 利用目的のValidation Error表示欄
        /// </summary>
        public TextView CardUsageValidationText { get; private set; }

        /// <summary>
        /// アクティビティの初期化を行います
        /// </summary>
        /// <param name="savedInstanceState">インスタンスの保存状態</param>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // SetContentView must run before any FindViewById below, otherwise every lookup finds
            // nothing in an empty window.
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_account_credit_card_setting_change_input);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            NextButton = FindViewById<TextView>(Resource.Id.next_button);
            CreditCardHelpButton = FindViewById<SingleLineListItem>(Resource.Id.credit_card_help_button);
            ScrollView = FindViewById<ScrollView>(Resource.Id.scroll_view);

            CreditCardNumberItem = FindViewById<TwoColumnListItem>(Resource.Id.credit_card_number_item);
            CardHolderNameItem = FindViewById<TwoColumnListItem>(Resource.Id.card_holder_name_item);
            CreditCardExpireItem = FindViewById<TwoColumnListItem>(Resource.Id.credit_card_expire_item);
            CreditCardNameItem = FindViewById<TwoColumnListItem>(Resource.Id.credit_card_name_item);
            CreditCardInputHelpButton = FindViewById<ImageButton>(Resource.Id.credit_card_input_help_button);
            CreditCardNoticeText = FindViewById<TextView>(Resource.Id.credit_card_notice_text);

            CardNumberEdit = FindViewById<EditText>(Resource.Id.card_number_edit);
            CardHolderNameEdit = FindViewById<EditText>(Resource.Id.card_holder_name_edit);
            CardMonthEdit = FindViewById<EditText>(Resource.Id.card_month_edit);
            CardYearEdit = FindViewById<EditText>(Resource.Id.card_year_edit);
            CardSecurityCodeEdit = FindViewById<EditText>(Resource.Id.card_security_code_edit);
            CardUsageEdit = FindViewById<EditText>(Resource.Id.card_usage_edit);

            CardNumberValidationText = FindViewById<TextView>(Resource.Id.card_number_validation_text);
            CardHolderNameValidationText = FindViewById<TextView>(Resource.Id.card_holder_name_validation_text);
            CardMonthValidationText = FindViewById<TextView>(Resource.Id.card_month_validation_text);
            CardYearValidationText = FindViewById<TextView>(Resource.Id.card_year_validation_text);
            CardSecurityCodeValidationText = FindViewById<TextView>(Resource.Id.card_security_code_validation_text);
            CardUsageValidationText = FindViewById<TextView>(Resource.Id.card_usage_validation_text);

            var c = BRIVARENStandardDIContainer.Container;
            // The ViewModel is created before the bindings and stream subscriptions below, which
            // all read this.ViewModel.
            ViewModel = new AccountCreditCardSettingChangeInputViewModel();

            // Toolbar
            this.Toolbar.SetNavigationIcon(Resource.Drawable.icon_back);
            // The back icon only finishes this activity and returns to the previous screen;
            // nothing entered here is kept.
            this.Toolbar.NavigationOnClick += (sender, e) =>
            {
                this.Finish();
            };
            this.Toolbar.SetTitleTextColor(Color.White);

            // 画面下部のお問い合わせ部
            var spanString = new SpannableString(CreditCardNoticeText.Text);
            // The underline spans the whole notice text, from index 0 to its length, so the entire
            // line looks like a link.
            spanString.SetSpan(new UnderlineSpan(), 0, CreditCardNoticeText.Text.Length, 0);
            CreditCardNoticeText.TextFormatted = spanString;

            // 遷移元からクレジットカード情報を受け取る
            var jsonString = this.Intent.GetStringExtra(CreditCardInfo.Intent_EXTRA_NAME);
            // The card JSON is loaded before the bindings are made, so the bound items below start
            // from the received card data.
            ViewModel.SetCreditCardInfoJson(jsonString);

            // CardNumberItemのSubTextにデータバインディング
            this.Bind(
                ViewModel,
                vm => vm.CardMaskedNumber,
                v => v.CreditCardNumberItem.SubText
            );

            // CardHolderNameItemのSubTextにデータバインディング
            this.Bind(
                ViewModel,
                vm => vm.CardHolderNameItem,
                v => v.CardHolderNameItem.SubText
            );

            // CardExpireのSubTextにデータバインディング
            this.Bind(
                ViewModel,
                vm => vm.CardExpire,
                v => v.CreditCardExpireItem.SubText
            );

            // CardNameのSubTextにデータバインディング
            this.Bind(
                ViewModel,
                vm => vm.CardName,
                v => v.CreditCardNameItem.SubText
            );

            // カード番号にデータバインディング
            this.Bind(
                ViewModel,
                vm => vm.CardNumber,
                v => v.CardNumberEdit.Text
            );

            // カード名義にデータバインディング
            this.Bind(
                ViewModel,
                vm => vm.CardHolderName,
                v => v.CardHolderNameEdit.Text
            );

            // 有効期限月にデータバインディング
            this.Bind(
                ViewModel,
                vm => vm.CardMonth,
                v => v.CardMonthEdit.Text
            );

            // 有効期限年にデータバインディング
            this.Bind(
                ViewModel,
                vm => vm.CardYear,
                v => v.CardYearEdit.Text
            );

            // セキュリティコードにデータバインディング
            this.Bind(
                ViewModel,
                vm => vm.CardSecurityCode,
                v => v.CardSecurityCodeEdit.Text
            );

            // 利用目的にデータバインディング
            this.Bind(
                ViewModel,
                vm => vm.Usage,
                v => v.CardUsageEdit.Text
            );

            // 次へボタン
            this.BindCommand(
                ViewModel,
                vm => vm.NextButtonClickCommand,
                v => v.NextButton,
                "Click"
            );

            // クレジットカードの入力項目に関するヘルプボタン
            CreditCardInputHelpButton.Click += (s, e) =>
            {
                // The help icon only shows a dialog and does not go through
                // ViewModel.ExecuteTransitTask, unlike the handlers that leave this screen.
                ShowCreditCardInputHelpDialog_();
            };

            // 有効期限年 タップしたら【カード年】画面遷移
            CardYearEdit.Click += (sender, e) =>
            {
                // The year field is picked from a list, not typed; the selector's answer comes
                // back in OnActivityResult under the CardYearSettingEdit request code.
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(CreditCardYearSelectActivity));
                    // The cast to int gives request code 6, which OnActivityResult matches to
                    // write the chosen year into CardYearEdit.
                    StartActivityForResult(intent, (int)ExternalTask.CardYearSettingEdit);
                    ActivityAnimationService.AnimateModal(this);
                });
            };

            // 有効期限月 タップしたら【カード月】画面遷移
            CardMonthEdit.Click += (sender, e) =>
            {
                // The month field works like the year field, using request code 5, which
                // OnActivityResult handles as CardMonthSettingEdit.
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(CreditCardMonthSelectActivity));
                    StartActivityForResult(intent, (int)ExternalTask.CardMonthSettingEdit);
                    ActivityAnimationService.AnimateModal(this);
                });
            };

            // カードブランドを確認
            CreditCardHelpButton.Click += (s, e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    // The card-brand list opens in an external browser, and only after the user
                    // confirms in the dialog built by LaunchBrowser_.
                    LaunchBrowser_("https://www.card-service.example/mp/and/start/add-card/#cardlist");
                });
            };
                        
            // Confirm画面に遷移
            ViewModel.TransitionAccountCreditCardSettingChangeConfirmStream.Subscribe
            (
                Observer.Create<Unit>(
                    (_) =>
                    {
                        // Runs each time the ViewModel pushes a value on the transition stream,
                        // which is how it moves the user on to confirmation.
                        ViewModel.ExecuteTransitTask(() =>
                        {
                            // The card data is re-serialized at this moment, so the confirm screen
                            // receives the values the user currently has entered.
                            var creditCardInfoJson = ViewModel.GetCreditCardInfoJson();
                            var intent = new Intent(this, typeof(AccountCreditCardSettingChangeConfirmActivity));
                            intent.PutExtra(CreditCardInfo.Intent_EXTRA_NAME, creditCardInfoJson);
                            // false marks this as a full card change, not a usage-only edit, for
                            // the confirm screen.
                            intent.PutExtra(AccountCreditCardSettingChangeConfirmActivity.Intent_IS_ONLY_USAGE, false);

                            // StartActivity is used, not StartActivityForResult, so no result from
                            // the confirm screen comes back to this activity.
                            StartActivity(intent);
                        });
                    }
                )
            );

            // Validationエラーを表示
            ViewModel.DispValidationErrorStream.Subscribe(
                Observer.Create<(AccountCreditCardSettingChangeInputViewModel.ValidateItemType, string)>(
                    validateError =>
                    {
                        // Item1 picks which field's error label to use and Item2 is the text shown
                        // in it.
                        DispValidateMessage_(validateError.Item1, validateError.Item2);
                    })
            );

            // 入力エラー箇所までスクロールさせるためのストリーム
            ViewModel.ScrollValidationErrorItemStream.Subscribe(
                Observer.Create<AccountCreditCardSettingChangeInputViewModel.ValidateItemType>(
                    type =>
                    {
                        // Moves the scroll view to the input that failed validation and gives it
                        // focus.
                        ScrollValidateItem_(type);
                    })
            );

            // Validationエラーを非表示
            ViewModel.ClearValidationTextStream.Subscribe(
                Observer.Create<Unit>(
                    _ =>
                    {
                        // Hides all six error labels, for example before a new round of validation
                        // messages is pushed.
                        ClearValidationText_();
                    })
            );

            // Validation エラー表示をクリアしておく
            ClearValidationText_();
        }

        /// <summary>
        /// URLを外部ブラウザで開く前に確認ダイアログを表示します
        /// </summary>
        /// <param name="url">接続先URL</param>
        private void LaunchBrowser_(string url)
        {
            // Asks for confirmation before leaving the app for an external browser.
            var alert = new AlertDialog.Builder(this);
            LayoutInflater.From(this).Inflate(Resource.Layout.alert_dialog_content_view_with_webview, null);
            alert.SetTitle(Resource.String.display_mobile_app_message_title)
                .SetMessage(Resource.String.mobile_app_disconnect_message)
                .SetCancelable(false)
                .SetPositiveButton(Resource.String.mobile_app_disconnect_message_button, (s1, e1) =>
                {
                    // The browser is launched only from the positive button; the negative button's
                    // handler is empty, so that button just closes the dialog.
                    var uri = Android.Net.Uri.Parse(url);
                    var intent = new Intent(Intent.ActionView, uri);
                    StartActivity(intent);
                })
                .SetNegativeButton(Resource.String.cancel, (sender, e) =>
                {
                });
            alert.Show();
        }

        /// <summary>
        /// クレジットカード入力のヘルプを表示するAlertDialog
        /// </summary>
        private void ShowCreditCardInputHelpDialog_()
        {
            // The title and message strings are resolved with GetString before the dialog is
            // built; the only button is a close button with an empty handler.
            var alert = new AlertDialog.Builder(this);
            var inflater = LayoutInflater.From(this);
            var title = GetString(Resource.String.credit_card_number);
            var message = GetString(Resource.String.credit_card_number_title);
            inflater.Inflate(Resource.Layout.alert_dialog_content_view_with_webview, null);
            // SetCancelable(false) means a tap outside or the back key does not dismiss the
            // dialog, so the user must press the close button.
            alert.SetTitle(title)
                .SetMessage(message)
                .SetCancelable(false)
                .SetPositiveButton(GetString(Resource.String.close), (s1, e1) =>
                {
                });
            alert.Show();
        }

        /// <summary>
        /// 「年」「月」選択画面からの戻り値.
        /// </summary>
        /// <param name="requestCode">リクエストコード</param>
        /// <param name="resultCode">戻りコード</param>
        /// <param name="data">Activity間の遷移時intentに付随して送られてくる追加データ</param>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Handles results from the year and month selector screens.
            base.OnActivityResult(requestCode, resultCode, data);

            // A result other than Ok, such as the user backing out of the selector, leaves both
            // expiry fields unchanged.
            if (resultCode == Result.Ok)
            {
                switch (requestCode)
                {
                    case (int)ExternalTask.CardYearSettingEdit:
                        // The selector's choice is read from the "SELECT_ITEM" extra; a null or
                        // empty value is ignored, so the field keeps its previous text.
                        string selectedValue = data.GetStringExtra("SELECT_ITEM");
                        if (!string.IsNullOrEmpty(selectedValue))
                        {
                            // Writing the EditText text also updates CardYear in the ViewModel,
                            // because the field is two-way bound with Bind in OnCreate.
                            CardYearEdit.Text = selectedValue;
                        }

                        break;
                    case (int)ExternalTask.CardMonthSettingEdit:
                        string selectedValue2 = data.GetStringExtra("SELECT_ITEM");
                        if (!string.IsNullOrEmpty(selectedValue2))
                        {
                            // Same as the year case: the month text reaches CardMonth through the
                            // two-way binding.
                            CardMonthEdit.Text = selectedValue2;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// 入力エラー箇所までスクロールします
        /// </summary>
        /// <param name="itemType">対象のアイテム</param>
        private void ScrollValidateItem_(AccountCreditCardSettingChangeInputViewModel.ValidateItemType itemType)
        {
            // Enum.GetValues returns the ValidateItemType values in ascending order of their
            // underlying values, and that order drives the positional match below.
            var enumValues = Enum.GetValues(typeof(AccountCreditCardSettingChangeInputViewModel.ValidateItemType));
            var enumList = enumValues.OfType<AccountCreditCardSettingChangeInputViewModel.ValidateItemType>();

            // The order of this list must match the enum order: the nth enum value is paired with
            // the nth view, so reordering either list sends the scroll to the wrong field.
            var itemViews = new List<View>()
            {
                CardNumberEdit,
                CardHolderNameEdit,
                CardMonthEdit,
                CardYearEdit,
                CardSecurityCodeEdit,
                CardUsageEdit,
            };

            // Zip pairs each enum value with the input view at the same index and stops at the
            // shorter sequence. Only the pair whose Id equals itemType and whose control is not
            // null is kept. For example, if itemType is the third enum value, only CardMonthEdit
            // is chosen. If nothing matches, nothing happens.
            enumList.ToList()
                .Zip(itemViews, (i, c) => (Id: i, Control: c))
                .Where(pair => pair.Control is not null && pair.Id == itemType)
                .Select(pair => pair.Control)
                .ToList()
                .ForEach(control =>
                {
                    // GetX and GetY give the control's position inside its parent, and ScrollTo
                    // moves the scroll view to that offset before the control takes focus.
                    ScrollView.ScrollTo((int)control.GetX(), (int)control.GetY());
                    control.RequestFocus();
                });
        }

        /// <summary>
        /// 指定したアイテムにエラーメッセージを表示します
        /// </summary>
        /// <param name="itemType">対象のアイテム</param>
        /// <param name="message">エラーメッセージ</param>
        private void DispValidateMessage_(AccountCreditCardSettingChangeInputViewModel.ValidateItemType itemType, string message)
        {
            // Uses the same positional enum-to-view matching as ScrollValidateItem_, here applied
            // to the error labels instead of the inputs.
            var enumValues = Enum.GetValues(typeof(AccountCreditCardSettingChangeInputViewModel.ValidateItemType));
            var enumList = enumValues.OfType<AccountCreditCardSettingChangeInputViewModel.ValidateItemType>();

            // Label order must stay aligned with both the enum order and the input list in
            // ScrollValidateItem_, so that a given item type points at the same field in both
            // methods.
            var itemViews = new List<View>()
            {
                CardNumberValidationText,
                CardHolderNameValidationText,
                CardMonthValidationText,
                CardYearValidationText,
                CardSecurityCodeValidationText,
                CardUsageValidationText,
            };

            // The TextView type check also drops null entries, because a null reference never
            // matches a type pattern. Only the label paired with itemType gets the message; all
            // other labels keep their current state.
            enumList.ToList()
                .Zip(itemViews, (i, c) => (Id: i, Control: c))
                .Where(pair => pair.Control is TextView && pair.Id == itemType)
                .Select(pair => pair.Control as TextView)
                .ToList()
                .ForEach(control =>
                {
                    control.Text = message;
                    // The label becomes Visible because ClearValidationText_ leaves every label
                    // Gone.
                    control.Visibility = ViewStates.Visible;
                });
        }

        /// <summary>
        /// Validationメッセージをクリアします
        /// </summary>
        private void ClearValidationText_()
        {
            // Lists every validation label, in the same order as DispValidateMessage_.
            var controls = new List<TextView>()
            {
                CardNumberValidationText,
                CardHolderNameValidationText,
                CardMonthValidationText,
                CardYearValidationText,
                CardSecurityCodeValidationText,
                CardUsageValidationText,
            };

            // OfType<TextView> skips any null label before the loop, so a view missing from the
            // layout does not stop the others from being cleared.
            controls
                .OfType<TextView>()
                .ToList()
                .ForEach(control =>
                {
                    control.Text = "";
                    // Gone, rather than Invisible, removes the label from the layout, so no blank
                    // space is left under a field that has no error.
                    control.Visibility = ViewStates.Gone;
                });
        }
    }
}
