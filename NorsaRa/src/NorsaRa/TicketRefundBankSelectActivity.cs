/*
 * Collects the refund bank account for either a refund or a section-change refund, chosen by which
 * context extra the intent carries. Bank and branch are picked on search screens started for a
 * result. The account type is picked in a two-button dialog. The account number and holder names
 * are two-way bound to the view model. The view model drives the screen through MessageBus
 * messages, heard only while the activity is active, and through two validation streams. Its
 * messages ask for a search screen, the account-type dialog, or one of two confirm screens.
 */
using System.Collections.Generic;
using System.Reactive.Disposables;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using BRIVAREN.Models;
using BRIVAREN.ViewModels;
using Newtonsoft.Json;
using NorsaRa.Constants;
using NorsaRa.Models;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using ReactiveUI;
using static BRIVAREN.ViewModels.TicketRefundBankSelectViewModel;
using eBankAccountType = BRIVAREN.Models.TicketRefundContext.BankAccountInfo.eBankAccountType;

namespace NorsaRa
{
    /// <summary>
    /// 払いもどし先の口座（金融機関・支店・口座種別・口座番号・名義）の入力。払いもどしと区間変更の払いもどしの両方で使う。
    /// 次へで払いもどし（区間変更）の確認画面へ進む。
    /// </summary>
    [Activity(Label = "TicketRefundBankSelectActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketRefundBankSelectActivity : BrivarenReactiveActivityBase<TicketRefundBankSelectViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public TextView BankSelectText { get; private set; }
        public TextView BankBranchSelectText { get; private set; }
        public TextView BankAccountTypeSelectText { get; private set; }
        public EditText BankAccountNumberEdit { get; private set; }
        public EditText BankAccountNameSeiEdit { get; private set; }
        public EditText BankAccountNameMeiEdit { get; private set; }
        public TextView NextButton { get; private set; }

        /// <summary>
        /// 入力項目ごとのバリデーションエラー表示
        /// </summary>
        private readonly Dictionary<ValidateItemType, TextView> ValidationTexts_ = new();

        /// <summary>
        /// WhenActivated in the constructor makes these subscriptions on each activation and
        /// disposes them with the disposables on deactivation. MessageBus.Current is shared, so any
        /// message of these types posted while the screen is active reaches it.
        /// </summary>
        public TicketRefundBankSelectActivity()
        {
            this.WhenActivated(disposables =>
            {
                MessageBus.Current.Listen<TransitionEventArgs>()
                    .Subscribe(args =>
                    {
                        // The account-type request code opens the dialog here. Every other request
                        // code goes to Search_, which tells bank from branch.
                        if (args.RequestCode == ActivityRequestCode.BankAccountTypeSelectActivity)
                        {
                            SelectBankAccountType_();
                        }
                        else
                        {
                            ViewModel.ExecuteTransitTask(() => Search_(args));
                        }
                    })
                    .DisposeWith(disposables);
                // A refund confirm message opens the refund confirm screen with the context the
                // message carries.
                MessageBus.Current.Listen<RefundConfirmEventArgs>()
                    .Subscribe(args => ViewModel.ExecuteTransitTask(() => StartActivity(TicketRefundConfirmActivity.GetTransitionIntent(this, args.Context))))
                    .DisposeWith(disposables);
                // The section-change confirm intent is built from the message's context with true
                // as its third argument.
                MessageBus.Current.Listen<SectionChangeConfirmEventArgs>()
                    .Subscribe(args => ViewModel.ExecuteTransitTask(() => StartActivity(TicketSectionChangeConfirmActivity.GetTransitionIntent(this, args.Context, true))))
                    .DisposeWith(disposables);
            });
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_ticket_refund_bank_select);

            Toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            BankSelectText = FindViewById<TextView>(Resource.Id.bank_select_text);
            BankBranchSelectText = FindViewById<TextView>(Resource.Id.bank_branch_select_text);
            BankAccountTypeSelectText = FindViewById<TextView>(Resource.Id.bank_account_type_select_text);
            BankAccountNumberEdit = FindViewById<EditText>(Resource.Id.bank_account_number_edit);
            BankAccountNameSeiEdit = FindViewById<EditText>(Resource.Id.bank_account_name_sei_edit);
            BankAccountNameMeiEdit = FindViewById<EditText>(Resource.Id.bank_account_name_mei_edit);
            NextButton = FindViewById<TextView>(Resource.Id.next_button);
            // Six error texts are registered, one per validation item. DispValidationErrorStream
            // looks items up with the indexer, so an item type not registered here would throw.
            ValidationTexts_[ValidateItemType.Bank] = FindViewById<TextView>(Resource.Id.bank_validation_text);
            ValidationTexts_[ValidateItemType.BankBranch] = FindViewById<TextView>(Resource.Id.bank_branch_validation_text);
            ValidationTexts_[ValidateItemType.BankAccoountType] = FindViewById<TextView>(Resource.Id.bank_account_type_validation_text);
            ValidationTexts_[ValidateItemType.BankAccountNumber] = FindViewById<TextView>(Resource.Id.bank_account_number_validation_text);
            ValidationTexts_[ValidateItemType.BankAccountNameSei] = FindViewById<TextView>(Resource.Id.bank_account_name_sei_validation_text);
            ValidationTexts_[ValidateItemType.BankAccountNameMei] = FindViewById<TextView>(Resource.Id.bank_account_name_mei_validation_text);

            // 区間変更から来た場合は区間変更のコンテキスト、払いもどしから来た場合は払いもどしのコンテキスト
            var sectionChange = Intent.GetStringExtra(TicketSectionChangeContext.Intent_ExtraName);
            // A section-change extra takes precedence, and the refund context is read only when
            // that extra is absent. The two GetTransitionIntent overloads each write one of these
            // extras.
            ViewModel = sectionChange != null
                ? new TicketRefundBankSelectViewModel(JsonConvert.DeserializeObject<TicketSectionChangeContext>(sectionChange))
                : new TicketRefundBankSelectViewModel(JsonConvert.DeserializeObject<TicketRefundContext>(Intent.GetStringExtra(TicketRefundContext.Intent_ExtraName)));

            Toolbar.SetNavigationIcon(Resource.Drawable.nagvigation_backarrow);
            Toolbar.NavigationOnClick += (s, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            // Bank and branch names flow only from the view model, because they change through
            // OnActivityResult. The account number and names are two-way bound, so typing updates
            // the view model.
            this.OneWayBind(ViewModel, vm => vm.BankName, v => v.BankSelectText.Text);
            this.OneWayBind(ViewModel, vm => vm.BankBranchName, v => v.BankBranchSelectText.Text);
            this.Bind(ViewModel, vm => vm.BankAccountNumber, v => v.BankAccountNumberEdit.Text);
            this.Bind(ViewModel, vm => vm.BankAccountNameSei, v => v.BankAccountNameSeiEdit.Text);
            this.Bind(ViewModel, vm => vm.BankAccountNameMei, v => v.BankAccountNameMeiEdit.Text);
            this.BindCommand(ViewModel, vm => vm.BankSearchClickCommand, v => v.BankSelectText);
            this.BindCommand(ViewModel, vm => vm.BankBranchSearchClickCommand, v => v.BankBranchSelectText);
            this.BindCommand(ViewModel, vm => vm.BankAccountTypeSelectClickCommand, v => v.BankAccountTypeSelectText);
            this.BindCommand(ViewModel, vm => vm.NextButtonClickCommand, v => v.NextButton);

            // Clearing empties all six error texts at once. Each error then sets only the text for
            // its own item.
            ViewModel.ClearValidationTextStream.Subscribe(_ =>
            {
                foreach (var text in ValidationTexts_.Values)
                {
                    text.Text = "";
                }
            });
            ViewModel.DispValidationErrorStream.Subscribe(error => ValidationTexts_[error.itemType].Text = error.message);
        }

        /// <summary>
        /// 金融機関・支店は検索画面で選ぶ（支店は選んだ金融機関の中から）。選んだものは画面結果で受け取る。
        /// </summary>
        private void Search_(TransitionEventArgs args)
        {
            // The bank request code opens the bank search, and any other code here opens the
            // branch search. The branch search also receives the chosen bank as BANK_INFO when
            // args carries one. The request code is passed along, so OnActivityResult can tell the
            // two searches apart.
            var intent = new Intent(this, args.RequestCode == ActivityRequestCode.BankSelectActivity ? typeof(TicketRefundBankSearchActivity) : typeof(TicketRefundBankBranchSearchActivity));
            if (args.BankInfo != null)
            {
                intent.PutExtra("BANK_INFO", JsonConvert.SerializeObject(args.BankInfo));
            }
            StartActivityForResult(intent, (int)args.RequestCode);
            ActivityAnimationService.AnimateModal(this);
        }

        /// <summary>
        /// 口座種別（普通・当座）はダイアログで選ぶ。
        /// </summary>
        private void SelectBankAccountType_()
        {
            // Picking either button stores the type in the view model and shows its label. The
            // label is set here because, unlike bank and branch, the account type has no binding.
            // Dismissing the dialog without a choice leaves both unchanged.
            void select(eBankAccountType type, int nameId)
            {
                ViewModel.BankAccountType = type;
                BankAccountTypeSelectText.Text = GetString(nameId);
            }
            // The positive button sets Normal and the negative button sets Current, each showing
            // the string that belongs to it.
            new AlertDialog.Builder(this)
                .SetPositiveButton(Resource.String.common_bank_account_type_normal_name, (s, e) => select(eBankAccountType.Normal, Resource.String.common_bank_account_type_normal_name))
                .SetNegativeButton(Resource.String.common_bank_account_type_normal_name_current, (s, e) => select(eBankAccountType.Current, Resource.String.common_bank_account_type_normal_name_current))
                .Show();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // A cancelled search returns without touching the selection, and data is read only for
            // Ok results.
            if (resultCode != Result.Ok)
            {
                return;
            }
            // Both search screens return their choice as JSON under RESULT. The request code
            // decides whether it is deserialized to BankInfo or BankBranchInfo.
            var json = data.GetStringExtra("RESULT");
            if (requestCode == (int)ActivityRequestCode.BankSelectActivity)
            {
                // 金融機関を選び直したら、支店も選び直す
                ViewModel.SelectedBankInfo = JsonConvert.DeserializeObject<BankInfo>(json);
                ViewModel.SelectedBankBranchInfo = null;
            }
            else if (requestCode == (int)ActivityRequestCode.BankBranchSelectActivity)
            {
                ViewModel.SelectedBankBranchInfo = JsonConvert.DeserializeObject<BankBranchInfo>(json);
            }
        }

        /// <summary>
        /// Each overload writes only its own extra, which is how OnCreate tells a refund from a
        /// section change.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, TicketRefundContext ticketRefundContext)
        {
            var intent = new Intent(activity, typeof(TicketRefundBankSelectActivity));
            intent.PutExtra(TicketRefundContext.Intent_ExtraName, JsonConvert.SerializeObject(ticketRefundContext));
            return intent;
        }

        /// <summary>
        /// Entry point for a section change. Its extra makes OnCreate build the view model from
        /// TicketSectionChangeContext.
        /// </summary>
        public static Intent GetTransitionIntent(Activity activity, TicketSectionChangeContext ticketSectionChangeContext)
        {
            var intent = new Intent(activity, typeof(TicketRefundBankSelectActivity));
            intent.PutExtra(TicketSectionChangeContext.Intent_ExtraName, JsonConvert.SerializeObject(ticketSectionChangeContext));
            return intent;
        }
    }
}
