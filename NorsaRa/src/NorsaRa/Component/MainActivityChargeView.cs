/*
 * A LinearLayout that inflates a charge panel with four sub-layouts, exposes the buttons inside
 * them as properties, and shows one sub-layout at a time. Init finds the sub-layouts and buttons,
 * hides every layout except the default one, and records that one as ActiveView_.
 * ChargeViewStateChange_ maps a view-model state to a sub-layout and cross-fades from the old one
 * to the new one through AnimateView_. Every listed button is made unclickable while the fade
 * runs. Only the constructors that take attributes run Init, so an instance built from a context
 * alone has null layouts and buttons.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using BRIVAREN.ViewModels;
using System;
using System.Text;
using static Android.Views.ViewGroup;

namespace NorsaRa.Component
{
    public class MainActivityChargeView : LinearLayout
    {
        private LinearLayout DefaultLayout_;
        private LinearLayout SettlementSelectLayout_;
        private LinearLayout ChargeAmountSelectLayout_;
        private LinearLayout CreditCardRegistrationLayout_;
        /// <summary>
        /// The sub-layout currently shown. AnimateView_ fades it out on the next state change, so
        /// it must always match the layout that is visible.
        /// </summary>
        private View ActiveView_;

        // ボタン
        public View ChargeButton { get; private set; }
        public View CloseButton1 { get; private set; }
        public View CloseButton2 { get; private set; }
        public View CloseButton3 { get; private set; }
        public View PointChargeButton1 { get; private set; }
        public View PointChargeButton2 { get; private set; }
        public View PointChargeButton3 { get; private set; }
        public View ChargeAmountChangeButton { get; private set; }
        public View CreditCardRegistrationButton { get; private set; }
        public TextView ChargeAmountText { get; private set; }
        /// <summary>
        /// SetHasCreditCard and SetAllButtonClickable_ act on whatever Button this holds, including
        /// one assigned from outside.
        /// </summary>
        public Button CreditCardChargeButton { get; set; }
        public View Amount1000Button { get; private set; }
        public View Amount3000Button { get; private set; }
        public View Amount5000Button { get; private set; }
        public View AmountOtherButton { get; private set; }
        public View GooglePayButton1 { get; private set; }

        public MainActivityChargeView(Context context) : base(context)
        {
        }

        public MainActivityChargeView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context, attrs);
        }

        public MainActivityChargeView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init(context, attrs);
        }

        private void Init(Context context, IAttributeSet attrs)
        {
            // Attaching to this view makes the inflated layout its child, so the FindViewById
            // calls below can reach every sub-layout.
            LayoutInflater.From(context).Inflate(Resource.Layout.activity_main_charge_view, this, true);

            DefaultLayout_ = FindViewById<LinearLayout>(Resource.Id.default_layout);
            SettlementSelectLayout_ = FindViewById<LinearLayout>(Resource.Id.settlement_select_layout);
            ChargeAmountSelectLayout_ = FindViewById<LinearLayout>(Resource.Id.charge_amount_select_layout);
            CreditCardRegistrationLayout_ = FindViewById<LinearLayout>(Resource.Id.credit_card_registration_layout);

            // Each button is looked up only inside the sub-layout that contains it, so the same id
            // in another sub-layout cannot be picked up by mistake.
            ChargeButton = DefaultLayout_.FindViewById(Resource.Id.charge_button);
            CloseButton1 = SettlementSelectLayout_.FindViewById(Resource.Id.close_button1);
            CloseButton2 = ChargeAmountSelectLayout_.FindViewById(Resource.Id.close_button2);
            CloseButton3 = CreditCardRegistrationLayout_.FindViewById(Resource.Id.close_button3);
            PointChargeButton1 = SettlementSelectLayout_.FindViewById(Resource.Id.point_charge_button1);
            PointChargeButton2 = ChargeAmountSelectLayout_.FindViewById(Resource.Id.point_charge_button2);
            PointChargeButton3 = CreditCardRegistrationLayout_.FindViewById(Resource.Id.point_charge_button3);
            ChargeAmountChangeButton = SettlementSelectLayout_.FindViewById(Resource.Id.charge_amount_change_button);
            ChargeAmountText = SettlementSelectLayout_.FindViewById<TextView>(Resource.Id.charge_amount_text);
            // The cast to Button is needed because SetHasCreditCard changes this view's Text.
            CreditCardChargeButton = (Button)SettlementSelectLayout_.FindViewById(Resource.Id.credit_card_charge_button);
            CreditCardRegistrationButton = CreditCardRegistrationLayout_.FindViewById(Resource.Id.credit_card_registration_button);
            Amount1000Button = ChargeAmountSelectLayout_.FindViewById(Resource.Id.amount_1000_button);
            Amount3000Button = ChargeAmountSelectLayout_.FindViewById(Resource.Id.amount_3000_button);
            Amount5000Button = ChargeAmountSelectLayout_.FindViewById(Resource.Id.amount_5000_button);
            AmountOtherButton = ChargeAmountSelectLayout_.FindViewById(Resource.Id.amount_other_button);
            GooglePayButton1 = SettlementSelectLayout_.FindViewById(Resource.Id.google_pay_button1);

            // The Google Pay button starts hidden and is shown only when ActivateGooglePayButton
            // is called.
            GooglePayButton1.Visibility = ViewStates.Gone;
            DefaultLayout_.Visibility = ViewStates.Visible;
            SettlementSelectLayout_.Visibility = ViewStates.Gone;
            ChargeAmountSelectLayout_.Visibility = ViewStates.Gone;
            CreditCardRegistrationLayout_.Visibility = ViewStates.Gone;
            // This must be set here, because the first state change fades out this view.
            ActiveView_ = DefaultLayout_;

            // The button label starts out matching the credit card flag in the shared app state.
            SetHasCreditCard(BRIVAREN.Models.AppState.GetInstance().HasCreditCard);
        }

        public void ChargeViewStateChange_(MainViewModel.ChargeViewState state)
        {
            // The label is read from app state again on each change, so a card registered since
            // the last change shows up here.
            SetHasCreditCard(BRIVAREN.Models.AppState.GetInstance().HasCreditCard);
            var oldView = ActiveView_;
            // A state that matches no case leaves ActiveView_ unchanged, so the same layout fades
            // out and then back in.
            switch (state)
            {
                case MainViewModel.ChargeViewState.Default:
                    {
                        ActiveView_ = DefaultLayout_;
                        break;
                    }
                case MainViewModel.ChargeViewState.SettlementSelect:
                    {
                        ActiveView_ = SettlementSelectLayout_;
                        break;
                    }
                case MainViewModel.ChargeViewState.ChargeAmountSelect:
                    {
                        ActiveView_ = ChargeAmountSelectLayout_;
                        break;
                    }
                case MainViewModel.ChargeViewState.CreditCardRegistration:
                    {
                        ActiveView_ = CreditCardRegistrationLayout_;
                        break;
                    }
            }

            // This is null only when the id lookup for the chosen sub-layout found nothing. In
            // that case no animation runs and the buttons stay clickable.
            if (ActiveView_ == null)
            {
                return;
            }

            AnimateView_(oldView, ActiveView_);
        }

        /// <summary>
        /// The label comes from one of two string resources, depending on whether a card is
        /// registered.
        /// </summary>
        public void SetHasCreditCard(bool hasCreditCard)
        {
            if (hasCreditCard)
            {
                CreditCardChargeButton.Text = Application.Context.GetString(Resource.String.charge_setting_credits_button);
            }
            else
            {
                CreditCardChargeButton.Text = Application.Context.GetString(Resource.String.charge_setting_creditc_button_no_card);
            }
        }

        public void ActivateGooglePayButton()
        {
            GooglePayButton1.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Runs two 150 ms animations one after the other, about 300 ms in all. The second starts
        /// from the first one's end action.
        /// </summary>
        private void AnimateView_(View closeView, View openView)
        {
            // Clicks are blocked first, so a button press cannot start another state change while
            // views are halfway faded.
            SetAllButtonClickable_(false);

            // 開く方のビューを透明で下に配置しておく
            openView.Alpha = 0f;
            // The new view starts 20 units below its place, so fading it in also slides it up into
            // position.
            openView.TranslationY = 20f;
            openView.Visibility = ViewStates.Visible;

            // 閉じるビューをフェードアウト + 少し下に移動
            closeView.Animate()
                .SetDuration(150)
                .Alpha(0f)
                .TranslationY(20f)
                .WithEndAction(new Java.Lang.Runnable(() =>
                {
                    // The closed view keeps alpha 0 and its 20-unit offset. The next AnimateView_
                    // that opens it sets these again before fading it in.
                    closeView.Visibility = ViewStates.Gone;
                    openView.Visibility = ViewStates.Visible;

                    // 開ける方をフェードイン + 上に戻る
                    openView.Animate()
                        .SetDuration(150)
                        .Alpha(1f)
                        .TranslationY(0f)
                        .WithEndAction(new Java.Lang.Runnable(() =>
                        {
                            // Clicks come back only after the new view has fully faded in.
                            SetAllButtonClickable_(true);
                        }));
                }));
        }

        /// <summary>
        /// Sets Clickable on the navigation and amount buttons together. AnimateView_ calls this
        /// with false and later with true.
        /// </summary>
        private void SetAllButtonClickable_(bool clickable)
        {
            ChargeButton.Clickable = clickable;
            CloseButton1.Clickable = clickable;
            CloseButton2.Clickable = clickable;
            CloseButton3.Clickable = clickable;
            PointChargeButton1.Clickable = clickable;
            PointChargeButton2.Clickable = clickable;
            PointChargeButton3.Clickable = clickable;
            ChargeAmountChangeButton.Clickable = clickable;
            CreditCardRegistrationButton.Clickable = clickable;
            CreditCardChargeButton.Clickable = clickable;
            Amount1000Button.Clickable = clickable;
            Amount3000Button.Clickable = clickable;
            Amount5000Button.Clickable = clickable;
            AmountOtherButton.Clickable = clickable;
            ChargeButton.Clickable = clickable;
            ChargeButton.Clickable = clickable;
        }
    }


}
