/*
 * Shows the details of one registered credit card and offers three follow-up actions plus a help
 * link. OnCreate reads the card as a JSON string from the launching Intent. It parses that string
 * once with CreditCardInfo.FromJson to fill the screen in InitView_. It then forwards the same
 * unparsed string unchanged to the change, usage-change and unregister screens. Each button click
 * runs its navigation inside ViewModel.ExecuteTransitTask, and the help item opens a confirmation
 * dialog before handing a fixed URL to an external browser.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using BRIVAREN.Models;
using NorsaRa.Component;
using NorsaRa.Utils;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;

namespace NorsaRa
{
    /// <summary>
    /// Locked to portrait. The ViewModel is created directly in OnCreate, and this screen uses it
    /// only for ExecuteTransitTask.
    /// </summary>
    [Activity(Label = "AccountCreditCardSettingChangeMenuActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AccountCreditCardSettingChangeMenuActivity : BrivarenReactiveActivityBase<AccountCreditCardSettingChangeMenuViewModel>
    {
        /// <summary>
        /// ヘッダー
        /// </summary>
        public Toolbar Toolbar { get; private set; }

        /// <summary>
        /// よくある質問を見る
        /// </summary>
        public SingleLineListItem CreditCardHelpButton { get; set; }

        /// <summary>
        /// カードの番号
        /// </summary>
        public TwoColumnListItem CardNumberItem { get; private set; }

        /// <summary>
        /// カードの名前
        /// </summary>
        public TwoColumnListItem CardHolderNameItem { get; private set; }

        /// <summary>
        /// カードの有効期限
        /// </summary>
        public TwoColumnListItem ExpiryDateItem { get; private set; }

        /// <summary>
        /// カードの用途 
        /// </summary>
        public TwoColumnListItem UsageItem { get; private set; }

        /// <summary>
        /// カードの変更
        /// </summary>
        public View CreditCardChangeButton { get; private set; }

        /// <summary>
        /// カードの用途変更
        /// </summary>
        public View CreditCardNameChangeButton { get; private set; }

        /// <summary>
        /// カードの登録解除
        /// </summary>
        public View CreditCardUnregisterButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The layout has to be set before the FindViewById calls below, because they look
            // their views up in this layout.
            SetContentView(Resource.Layout.credit_card_setting_change_menu);

            // ヘッダー
            this.Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);

            // よくある質問を見る
            var creditCardHelpButton = FindViewById<SingleLineListItem>(Resource.Id.credit_card_help_button);

            // カードの番号
            this.CardNumberItem = FindViewById<TwoColumnListItem>(Resource.Id.card_number_item);

            // カードの名前
            this.CardHolderNameItem = FindViewById<TwoColumnListItem>(Resource.Id.card_holder_name_item);

            // カードの有効期限
            this.ExpiryDateItem = FindViewById<TwoColumnListItem>(Resource.Id.expiry_date_item);

            // カードの用途
            this.UsageItem = FindViewById<TwoColumnListItem>(Resource.Id.usage_item);

            // カードの変更
            this.CreditCardChangeButton = FindViewById<View>(Resource.Id.credit_card_change_button);

            // カードの名前変更
            this.CreditCardNameChangeButton = FindViewById<View>(Resource.Id.credit_card_name_change_button);

            // カードの登録解除
            this.CreditCardUnregisterButton = FindViewById<View>(Resource.Id.credit_card_unregister_button);

            // カード詳細の取得
            var cardJson = Intent.GetStringExtra(CreditCardInfo.Intent_EXTRA_NAME);
            // The raw cardJson string stays in scope so the click handlers below can pass it on as
            // is. The parsed creditCardInfo is used only to fill the list items.
            var creditCardInfo = CreditCardInfo.FromJson(cardJson);

            //ViewModelの取得
            this.ViewModel = new AccountCreditCardSettingChangeMenuViewModel();

            // タイトルバー戻るボタンクリック
            Toolbar.SetNavigationIcon(Resource.Drawable.ic_baseline_arrow_back_24);
            // The back arrow finishes this screen, returning to whichever activity started it.
            Toolbar.NavigationOnClick += (sender, e) => this.Finish();
            // タイトルカラー設定
            Toolbar.SetTitleTextColor(Color.White);
            // カードの変更
            this.CreditCardChangeButton.Click += (sender, e) => {
                // The lambda captures cardJson, so the next screen gets the same card data this
                // screen was started with, under the same extra key.
                ViewModel.ExecuteTransitTask(() => {
                    var intent = new Intent(this, typeof(AccountCreditCardSettingChangeInputActivity));
                    intent.PutExtra(CreditCardInfo.Intent_EXTRA_NAME, cardJson);
                    this.StartActivity(intent);
                });
            };

            // カードの名前変更
            this.CreditCardNameChangeButton.Click += (sender, e) => {
                // Despite the name of the button field, the target is the usage-change screen,
                // which receives the same card JSON.
                ViewModel.ExecuteTransitTask(() => {
                    var intent = new Intent(this, typeof(AccountCreditCardSettingUsageChangeActivity));
                    intent.PutExtra(CreditCardInfo.Intent_EXTRA_NAME, cardJson);
                    this.StartActivity(intent);
                });
            };

            // カードの登録解除
            this.CreditCardUnregisterButton.Click += (sender, e) => {
                // Unregistering goes through a confirmation screen first; nothing is removed from
                // this screen.
                ViewModel.ExecuteTransitTask(() => {
                    var intent = new Intent(this, typeof(AccountCreditCardUnregisterConfirmActivity));
                    intent.PutExtra(CreditCardInfo.Intent_EXTRA_NAME, cardJson);
                    this.StartActivity(intent);
                });
            };
            // The help item is kept only in a local variable. Its click shows the dialog from
            // LaunchBrowser_ rather than opening the browser at once.
            creditCardHelpButton.Click += (s, e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    this.LaunchBrowser_("http://example.com");
                });
            };

            // Runs last, after every list item has been found, because it writes into their
            // SubText.
            this.InitView_(creditCardInfo);
        }

        /// <summary>
        /// 画面に値をバインドする
        /// </summary>
        private void InitView_(CreditCardInfo creditCardInfo)
        {
            // カード番号
            var cardNumber = CreditCardUtil.ToMaskedNumber(creditCardInfo.AccountNumber);

            // カードの有効期限
            var expiryDate = CreditCardUtil.FormatExpiryDateYYYY_MM(creditCardInfo.ExpiryDate);

            // カードの用途
            var usage = creditCardInfo.AccountLabel;
            // A null label and an empty label both fall back to the fixed "（用途未設定）" text. For
            // example, AccountLabel "" shows that text instead of a blank cell, while a
            // whitespace-only label is shown as it is.
            if (string.IsNullOrEmpty(usage))
            {
                usage = "（用途未設定）";
            }

            // カードの番号
            CardNumberItem.SubText = cardNumber;

            // カードの名前
            CardHolderNameItem.SubText = creditCardInfo.CardholderName;

            // カードの有効期限
            ExpiryDateItem.SubText = expiryDate;

            // カードの用途
            UsageItem.SubText = usage;
        }

        /// <summary>
        /// Asks before leaving the app. SetCancelable(false) stops back or an outside tap from
        /// closing the dialog, so the user must pick a button. The positive button starts an
        /// ACTION_VIEW intent for url, letting the system pick an app to open it. The negative
        /// button's handler is empty, so that button only closes the dialog.
        /// </summary>
        private void LaunchBrowser_(string url)
        {
            var alertDialog = new AlertDialog.Builder(this);
            var _ = LayoutInflater.From(this).Inflate(Resource.Layout.account_credit_card_h5_support_dialog, (ViewGroup)null); 
            alertDialog.SetTitle(Resource.String.credit_card_change_menu_alert_dialog_title)
                .SetMessage(Resource.String.credit_card_change_menu_alert_dialog_message)
                .SetCancelable(false)
                .SetPositiveButton(Resource.String.credit_card_change_menu_alert_into_h5_button, new EventHandler<DialogClickEventArgs>((s1, e1) =>
                {
                    // The URL is parsed only when the user accepts, inside the button callback,
                    // not when the dialog is built.
                    var uri = Android.Net.Uri.Parse(url);
                    var browser = new Intent(Intent.ActionView, uri);
                
                    this.StartActivity(browser);
                }))
                .SetNegativeButton(Resource.String.credit_card_change_menu_alert_cancel_button, new EventHandler<DialogClickEventArgs>((sender, e) =>
                {
                }));
            // Show returns at once; the browser is started later, from the positive button
            // callback.
            alertDialog.Show();
        }
    }
}
