/*
 * Lists the user's registered credit cards as a radio group so that one can be picked. From here
 * the user opens the settings menu for the picked card or starts registering a new card. The card
 * list comes from AccountSettingsCreditCardSelectViewModel, and the picked card object travels to
 * the next screen as JSON. The BACK_TO_TOP flag written by GetTransitionIntent is read only when
 * registration opens, and it is passed on there.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using BRIVAREN.Models;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.Utils;
using NorsaRa.ViewBase;
using NorsaRa.ViewModels;

namespace NorsaRa
{
    /// <summary>
    /// 登録済みクレジットカードの一覧。選んだカードの設定メニューへ進むか、新しいカードを登録する。
    /// </summary>
    [Activity(Label = "AccountSettingsCreditCardSelectActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AccountSettingsCreditCardSelectActivity : BrivarenReactiveActivityBase<AccountSettingsCreditCardSelectViewModel>
    {
        /// <summary>
        /// Extra key for the boolean that GetTransitionIntent writes and the register button reads,
        /// which is false when the extra is absent.
        /// </summary>
        public const string Intent_BACK_TO_TOP = "BACK_TO_TOP";

        public Toolbar Toolbar { get; private set; }
        public CheckListItemRadioGroup CreditCardListLayout { get; private set; }
        public TextView NextButton { get; private set; }
        public SingleLineListItem CreditCardRegisterButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.AccountSettingsCreditCardSelectContainer);
            base.OnCreate(savedInstanceState);
            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            CreditCardListLayout = FindViewById<CheckListItemRadioGroup>(Resource.Id.creditCardList);
            NextButton = FindViewById<TextView>(Resource.Id.nextButton);
            CreditCardRegisterButton = FindViewById<SingleLineListItem>(Resource.Id.creditCardRegisterButton);
            Toolbar.SetNavigationIcon(Resource.Drawable.back_arrow);
            Toolbar.NavigationOnClick += (sender, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            // Created directly rather than from the DI container. Its CreditCardInfoList is read
            // below, after the handlers are wired.
            ViewModel = new AccountSettingsCreditCardSelectViewModel();

            // Next stays hidden until a card is checked.
            NextButton.Visibility = ViewStates.Invisible;
            // Any check shows Next, and nothing hides it again, so it stays visible once a card
            // has been chosen.
            CreditCardListLayout.CheckEvent += (sender, e) => NextButton.Visibility = ViewStates.Visible;
            NextButton.Click += (s, e) => ViewModel.ExecuteTransitTask(() =>
            {
                var intent = new Intent(this, typeof(AccountCreditCardSettingChangeMenuActivity));
                // CheckedItem is the chosen CheckListItem. Its ValueObj is the CreditCardInfo
                // attached when the list was built, serialized under
                // CreditCardInfo.Intent_EXTRA_NAME for the menu screen to read.
                intent.PutExtra(CreditCardInfo.Intent_EXTRA_NAME, Newtonsoft.Json.JsonConvert.SerializeObject(CreditCardListLayout.CheckedItem.ValueObj));
                StartActivity(intent);
            });
            CreditCardRegisterButton.Click += (s, e) => ViewModel.ExecuteTransitTask(() =>
            {
                // Registration starts in Normal mode and receives this screen's own BACK_TO_TOP
                // extra, which defaults to false.
                var context = new CreditCardRegistrationContext();
                context.RegistrationMode = CreditCardRegistrationContext.eRegistrationMode.Normal;
                StartActivity(CreditCardRegisterActivity.GetTransitionIntent(this, context, Intent.GetBooleanExtra(Intent_BACK_TO_TOP, false)));
            });

            // A null list leaves the radio group empty, so Next never appears and only
            // registration and back remain.
            if (ViewModel.CreditCardInfoList != null)
            {
                foreach (var creditCardInfo in ViewModel.CreditCardInfoList)
                {
                    // A card with no label shows the fixed placeholder text after its masked
                    // number.
                    var label = string.IsNullOrEmpty(creditCardInfo.AccountLabel) ? "（用途未設定）" : creditCardInfo.AccountLabel;
                    var item = new CheckListItem(this);
                    item.MainText = CreditCardUtil.ToMaskedNumberShort(creditCardInfo.AccountNumber) + " " + label;
                    item.IconId = CreditCardUtil.GetCreditCardResouce(creditCardInfo.AccountNumber);
                    item.ValueObj = creditCardInfo;
                    CreditCardListLayout.AddView(item);
                }
            }
        }

        public override void Finish()
        {
            base.Finish();
            ActivityAnimationService.AnimateModalBack(this);
        }

        /// <summary>
        /// backToTop is handed on to the card registration screen opened from here.
        /// </summary>
        public static Intent? GetTransitionIntent(Activity activity, bool backToTop)
        {
            var intent = new Intent(activity, typeof(AccountSettingsCreditCardSelectActivity));
            intent.PutExtra(Intent_BACK_TO_TOP, backToTop);
            return intent;
        }
    }
}
