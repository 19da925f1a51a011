/*
 * Lets the user edit the usage label of one credit card, then move on to a confirmation screen.
 * The card JSON from the Intent is handed to the ViewModel. ReactiveUI bindings tie the card name
 * and the usage text box to the ViewModel, and the next button runs its command. The ViewModel
 * answers through streams: one opens the confirm screen, and the others show a validation message,
 * scroll to the failing field, or clear the messages. The validation helpers pair each
 * ValidateItemType value with a control by position, so their control arrays must follow the
 * enum's order.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using NorsaRa.Component;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using ReactiveUI;

namespace NorsaRa
{
    [Activity(Label = "AccountCreditCardSettingUsageChangeActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AccountCreditCardSettingUsageChangeActivity : BrivarenReactiveActivityBase<AccountCreditCardSettingUsageChangeViewModel>
    {
        /// <summary>
        /// ヘッダー
        /// </summary>
        public Toolbar Toolbar { get; private set; }

        /// <summary>
        /// ボタン
        /// </summary>
        public TextView NextButton { get; private set; }

        /// <summary>
        /// スクロールビュー
        /// </summary>
        public ScrollView ScrollView { get; private set; }

        /// <summary>
        /// クレジットカード名
        /// </summary>
        public TwoColumnListItem CreditCardNameItem { get; private set; }

        /// <summary>
        /// 用途
        /// </summary>
        public EditText CardUsageEdit { get; private set; }

        /// <summary>
        /// バリデーションメッセージ
        /// </summary>
        public TextView CardUsageValidationText { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.credit_card_setting_change_usage);

            // ヘッダー
            this.Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            // 次へボタン
            this.NextButton = FindViewById<TextView>(Resource.Id.next_button);
            // スクロールビュー
            this.ScrollView = FindViewById<ScrollView>(Resource.Id.scroll_view);
            // クレジット名
            this.CreditCardNameItem = FindViewById<TwoColumnListItem>(Resource.Id.credit_card_name_item);
            // カード用途
            this.CardUsageEdit = FindViewById<EditText>(Resource.Id.card_usage_edit);
            // 用途バリデーション
            this.CardUsageValidationText = FindViewById<TextView>(Resource.Id.card_usage_validation_text);

            // DIコンテナ取得
            var container = BRIVAREN.Dependency.BRIVARENStandardDIContainer.Container;
            // ViewModelの取得
            this.ViewModel = new AccountCreditCardSettingUsageChangeViewModel();
            // クレジットカード情報取得
            var creditCardInfoJson = Intent.GetStringExtra(BRIVAREN.Models.CreditCardInfo.Intent_EXTRA_NAME);
            // From here on the ViewModel holds the card data. The transition below reads the JSON
            // back from it, not from the Intent.
            ViewModel.SetCreditCardInfoJson(creditCardInfoJson);
            //タイトルバー戻るボタンクリック
            Toolbar.SetNavigationIcon(Resource.Drawable.ic_baseline_arrow_back_24);
            // The back arrow finishes this screen without sending anything to the ViewModel.
            Toolbar.NavigationOnClick += (sender, e) => this.Finish();
            //タイトルカラー設定
            Toolbar.SetTitleTextColor(Color.White);

            // クレジットカード名
            this.Bind(
                ViewModel,
                vm => vm.CardName,
                v => v.CreditCardNameItem.SubText
            );

            // カード用途
            this.Bind(
                ViewModel,
                vm => vm.Usage,
                v => v.CardUsageEdit.Text
            );

            // ボタン押下時
            this.BindCommand(
                ViewModel,
                vm => vm.NextButtonClickCommand,
                v => v.NextButton
            );

            // When this stream fires, the confirm screen is opened with the ViewModel's JSON and
            // Intent_IS_ONLY_USAGE set to true.
            ViewModel.TransitionAccountCreditCardSettingUsageChangeConfirmStream
                .Subscribe(_ =>
                {
                    ViewModel.ExecuteTransitTask(() =>
                    {
                        // Read at transition time, so the confirm screen gets whatever the
                        // ViewModel holds then, not necessarily the string this screen was started
                        // with.
                        var infoJson = ViewModel.GetCreditCardInfoJson();
                        var intent = new Intent(this, typeof(AccountCreditCardSettingChangeConfirmActivity));
                        intent.PutExtra(BRIVAREN.Models.CreditCardInfo.Intent_EXTRA_NAME, infoJson);
                        intent.PutExtra(AccountCreditCardSettingChangeConfirmActivity.Intent_IS_ONLY_USAGE, true);
                        this.StartActivity(intent);
                    });
                });

            // バリデーションエラー表示
            ViewModel.DispValidationErrorStream
                .Subscribe((validateError) =>
                {
                    // Item1 names the field the error belongs to, and Item2 is the text to show.
                    DispValidateMessage_(validateError.Item1, validateError.Item2);
                });

            // エラー項目へスクロール
            ViewModel.ScrollValidationErrorItemStream
                .Subscribe((type) =>
                {
                    // Moves the view to the control that matches the reported field.
                    ScrollValidateItem_(type);
                });

            // バリデーションメッセージの削除
            ViewModel.ClearValidationTextStream
                .Subscribe((_) => ClearValidationText_());

            // エラーの非表示
            this.ClearValidationText_();
        }

        /// <summary>
        /// バリデーションエラー項目へスクロールする
        /// </summary>
        private void ScrollValidateItem_(
            AccountCreditCardSettingUsageChangeViewModel.ValidateItemType itemType
        )
        {
            // Enum.GetValues returns the members in ascending order of value. Zip pairs them with
            // the controls by index and stops at the shorter sequence. With one control, only the
            // lowest enum member maps to CardUsageEdit; any other itemType matches nothing, and
            // the method does nothing.
            var types = Enum.GetValues(typeof(AccountCreditCardSettingUsageChangeViewModel.ValidateItemType))
                .OfType<AccountCreditCardSettingUsageChangeViewModel.ValidateItemType>();
            var controls = new View[] { CardUsageEdit };
            types
                .Zip(controls, (i, c) => (itemType: i, control: c))
                .Where(pair => pair.control != null && pair.itemType == itemType)
                .Select(pair => pair.control)
                .ToList()
                .ForEach((control) =>
                {
                    // GetX and GetY give the edit box's position relative to its parent, so the
                    // scroll target is that offset. RequestFocus then moves input focus into the
                    // field.
                    ScrollView.ScrollTo((int)control.GetX(), (int)control.GetY());
                    control.RequestFocus();
                });
        }

        /// <summary>
        /// バリデーションメッセージの表示
        /// </summary>
        /// <param name="itemType"></param>
        /// <param name="message"></param>
        private void DispValidateMessage_(
            AccountCreditCardSettingUsageChangeViewModel.ValidateItemType itemType,
            string message
        )
        {
            // Uses the same positional pairing as ScrollValidateItem_, here against the message
            // views. For example, the lowest enum member maps to CardUsageValidationText.
            var types = Enum.GetValues(typeof(AccountCreditCardSettingUsageChangeViewModel.ValidateItemType))
                .OfType<AccountCreditCardSettingUsageChangeViewModel.ValidateItemType>();
            var controls = new View[] { CardUsageValidationText };
            types
                .Zip(controls, (i, c) => (itemType: i, control: c))
                .Where(pair => pair.control is TextView && pair.itemType == itemType)
                .Select(pair => pair.control as TextView)
                .ToList()
                .ForEach((control) =>
                {
                    control.Text = message;
                    // Setting Visible is required because ClearValidationText_ leaves the view
                    // Gone.
                    control.Visibility = ViewStates.Visible;
                });
        }

        /// <summary>
        /// バリデーションメッセージをクリアする
        /// </summary>
        private void ClearValidationText_()
        {
            // Runs once at the end of OnCreate, so the message starts empty and hidden whatever
            // the layout says. It runs again on each ClearValidationTextStream signal.
            var controls = new View[] { CardUsageValidationText };
            controls
                .OfType<TextView>()
                .ToList()
                .ForEach((control) =>
                {
                    control.Text = "";
                    // Gone rather than Invisible, so the hidden message takes up no space in the
                    // layout.
                    control.Visibility = ViewStates.Gone;
                });
        }
    }
}
