/*
 * Shows the card the user is about to unregister and carries out the unregistration through its
 * ViewModel. OnCreate takes ICreditCardService from the DI container and passes it to a new
 * ViewModel along with the card JSON from the Intent. It then binds four list items to the
 * ViewModel's card fields and binds the button to its unregister command. When the ViewModel
 * signals completion on UnregisterCompleteStream, the screen moves to the completion activity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using BRIVAREN.Dependency;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;
using ReactiveUI;

namespace NorsaRa
{
    [Activity(Label = "AccountCreditCardUnregisterConfirmActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AccountCreditCardUnregisterConfirmActivity : BrivarenReactiveActivityBase<AccountCreditCardUnregisterConfirmViewModel>
    {
        /// <summary>
        /// ヘッダー
        /// </summary>
        public Toolbar Toolbar { get; private set; }
        
        /// <summary>
        /// カード番号
        /// </summary>
        public Component.TwoColumnListItem CreditCardNumberItem { get; private set; }

        /// <summary>
        /// 名義人
        /// </summary>
        public Component.TwoColumnListItem CardHolderNameItem { get; private set; }

        /// <summary>
        /// 有効期限
        /// </summary>
        public Component.TwoColumnListItem CreditCardExpireItem { get; private set; }

        /// <summary>
        /// 用途
        /// </summary>
        public Component.TwoColumnListItem CreditCardNameItem { get; private set; }

        /// <summary>
        /// ボタン
        /// </summary>
        public Button UnregisterButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.account_credit_card_unregister_confirm);

            // ヘッダー
            this.Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            // カード番号
            this.CreditCardNumberItem = FindViewById<TwoColumnListItem>(Resource.Id.credit_card_number_item);
            // カード名
            this.CardHolderNameItem = FindViewById<TwoColumnListItem>(Resource.Id.card_holder_name_item);
            // カード有効期限
            this.CreditCardExpireItem = FindViewById<TwoColumnListItem>(Resource.Id.credit_card_expire_item);
            // カード用途
            this.CreditCardNameItem = FindViewById<TwoColumnListItem>(Resource.Id.credit_card_name_item);
            // 登録解除ボタン
            this.UnregisterButton = FindViewById<Button>(Resource.Id.unregister_button);

            // サービスの取得
            var service = BRIVARENStandardDIContainer.Container.GetInstance<ICreditCardService>();
            //ViewModelの取得
            this.ViewModel = new AccountCreditCardUnregisterConfirmViewModel(service);
            // クレジットカード情報
            var creditCardInfoJson = Intent.GetStringExtra(BRIVAREN.Models.CreditCardInfo.Intent_EXTRA_NAME);
            // The card JSON is set before the bindings below, so they show the card's values from
            // the start.
            ViewModel.SetCreditCardInfoJson(creditCardInfoJson);

            Toolbar.SetNavigationIcon(Resource.Drawable.ic_baseline_arrow_back_24);
            // The back arrow finishes this screen and returns to the one that started it.
            Toolbar.NavigationOnClick += (sender, e) => this.Finish();
            //タイトルカラー設定
            Toolbar.SetTitleTextColor(Color.White);

            // カード番号
            this.Bind(
                ViewModel,
                vm => vm.CardNumber,
                v => v.CreditCardNumberItem.SubText
            );

            // カード名
            this.Bind(
                ViewModel,
                vm => vm.CardHolderName,
                v => v.CardHolderNameItem.SubText
            );

            // カード有効期限
            this.Bind(
                ViewModel,
                vm => vm.CardExpire,
                v => v.CreditCardExpireItem.SubText
            );

            // カード用途
            this.Bind(
                ViewModel,
                vm => vm.CardName,
                v => v.CreditCardNameItem.SubText
            );

            // ボタン押下時
            this.BindCommand(
                ViewModel,
                vm => vm.UnregisterButtonClickCommand,
                v => v.UnregisterButton
            );

            // The completion screen gets no extras. Its own Finish override then takes the user
            // back to MainActivity.
            ViewModel.UnregisterCompleteStream
                .Subscribe((_) => {
                    // This navigation runs inside ExecuteTransitTask, the same way as the other
                    // screen changes.
                    ViewModel.ExecuteTransitTask(() => {
                        var intent = new Intent(this, typeof(AccountCreditCardUnregisterCompleteActivity));
                        this.StartActivity(intent);
                    });
                });
        }
    }
}
