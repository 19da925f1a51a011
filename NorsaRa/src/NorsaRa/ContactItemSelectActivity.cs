/*
 * Shows one contact's fields, each with a switch, and passes on only the ones left switched on.
 * OnCreate reads the contact as JSON from the "contact" extra into the view model. Init_ then
 * hides rows for empty fields and fills the rest, adding one radio button per address and number.
 * Submit_ copies the switched-on values, keeping only the chosen address and number. It sends them
 * as JSON under the same key to MemberRegistrationActivity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using BRIVAREN.Models;
using BRIVAREN.ViewModels;
using NorsaRa.Services;
using ReactiveUI;

namespace NorsaRa
{
    [Activity(Label = "ContactItemSelect", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ContactItemSelectActivity : ReactiveActivity<ContactItemSelectViewModel>
    {
        /// <summary>
        /// Properties marked WireUpResource are filled by WireUpControls in OnCreate from the ids
        /// named here, so they are null before that call.
        /// </summary>
        [WireUpResource("toolbar")]
        public Toolbar Toolbar { get; private set; }

        [WireUpResource("submit_button")]
        public TextView SubmitButton { get; private set; }

        [WireUpResource("familly_name_layout")]
        public LinearLayout FamillyNameLayout { get; private set; }

        [WireUpResource("familly_name_switch")]
        public Switch FamillyNameSwitch { get; private set; }

        [WireUpResource("familly_name_text")]
        public TextView FamillyNameText { get; private set; }

        [WireUpResource("given_name_layout")]
        public LinearLayout GivenNameLayout { get; private set; }

        [WireUpResource("given_name_switch")]
        public Switch GivenNameSwitch { get; private set; }

        [WireUpResource("given_name_text")]
        public TextView GivenNameText { get; private set; }

        [WireUpResource("familly_name_kana_layout")]
        public LinearLayout FamillyNameKanaLayout { get; private set; }

        [WireUpResource("familly_name_kana_switch")]
        public Switch FamillyNameKanaSwitch { get; private set; }

        [WireUpResource("familly_name_kana_text")]
        public TextView FamillyNameKanaText { get; private set; }

        [WireUpResource("given_name_kana_layout")]
        public LinearLayout GivenNameKanaLayout { get; private set; }

        [WireUpResource("given_name_kana_switch")]
        public Switch GivenNameKanaSwitch { get; private set; }

        [WireUpResource("given_name_kana_text")]
        public TextView GivenNameKanaText { get; private set; }

        [WireUpResource("mail_address_layout")]
        public LinearLayout MailAddressLayout { get; private set; }

        [WireUpResource("mail_address_switch")]
        public Switch MailAddressSwitch { get; private set; }

        /// <summary>
        /// Receives one RadioButton per mail address at runtime; its checked id picks the address
        /// Submit_ sends.
        /// </summary>
        [WireUpResource("mail_radiogroup")]
        public RadioGroup MailAddressRadioGroup { get; private set; }

        [WireUpResource("phone_number_layout")]
        public LinearLayout PhoneNumberLayout { get; private set; }

        [WireUpResource("phone_number_switch")]
        public Switch PhoneNumberSwitch { get; private set; }

        [WireUpResource("phone_number_radiogroup")]
        public RadioGroup PhoneNumberRadioGroup { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            this.SetContentView(Resource.Layout.ContactItemSelectActivity);
            // ExplicitOptIn resolves only properties carrying WireUpResource, and it must follow
            // SetContentView so the ids exist in the inflated layout.
            this.WireUpControls(ControlFetcherMixin.ResolveStrategy.ExplicitOptIn);

            var json = Intent.GetStringExtra("contact");
            // The extra holds a ContactInfo serialized by the contacts list screen with the
            // model's camelCase JSON names.
            var contactInfo = JsonConvert.DeserializeObject<ContactInfo>(json);
            ViewModel = new ContactItemSelectViewModel(contactInfo);

            Toolbar.SetNavigationIcon(Resource.Drawable.Modal_close_button);
            // Closing via the toolbar only finishes this screen, sending nothing onward.
            Toolbar.NavigationOnClick += (sender, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            // Init_ reads ViewModel.ContactInfo, so it must run after the view model is assigned
            // above.
            Init_();

            SubmitButton.Click += (sender, e) =>
            {
                Submit_();
            };
        }

        /// <summary>
        /// Sets a checked change listener if the switch is checked, the background color of the item is changed.
        /// </summary>
        private void Init_()
        {
            // One listener serves all six switches, finding the row to recolour from the switch
            // that fired, so it needs no per-switch state.
            var listener = new SwitchCheckedChangeListener(this);
            FamillyNameSwitch.SetOnCheckedChangeListener(listener);
            GivenNameSwitch.SetOnCheckedChangeListener(listener);
            FamillyNameKanaSwitch.SetOnCheckedChangeListener(listener);
            GivenNameKanaSwitch.SetOnCheckedChangeListener(listener);
            MailAddressSwitch.SetOnCheckedChangeListener(listener);
            PhoneNumberSwitch.SetOnCheckedChangeListener(listener);

            var contactInfo = ViewModel.ContactInfo;
            // With no contact, every row keeps its layout defaults and no radio buttons are added.
            if (contactInfo == null)
            {
                return;
            }

            // An empty field unchecks its switch before hiding the row, so Submit_ skips it;
            // otherwise the text shows the value. The next three fields follow the same rule.
            if (String.IsNullOrEmpty(contactInfo.FamilyName))
            {
                FamillyNameSwitch.Checked = false;
                FamillyNameLayout.Visibility = ViewStates.Gone;
                FamillyNameSwitch.Visibility = ViewStates.Gone;
                FamillyNameText.Visibility = ViewStates.Gone;
            }
            else
            {
                FamillyNameText.Text = contactInfo.FamilyName;
            }
            if (String.IsNullOrEmpty(contactInfo.GivenName))
            {
                GivenNameSwitch.Checked = false;
                GivenNameLayout.Visibility = ViewStates.Gone;
                GivenNameSwitch.Visibility = ViewStates.Gone;
                GivenNameText.Visibility = ViewStates.Gone;
            }
            else
            {
                GivenNameText.Text = contactInfo.GivenName;
            }
            if (String.IsNullOrEmpty(contactInfo.FamilyNameKana))
            {
                FamillyNameKanaSwitch.Checked = false;
                FamillyNameKanaLayout.Visibility = ViewStates.Gone;
                FamillyNameKanaSwitch.Visibility = ViewStates.Gone;
                FamillyNameKanaText.Visibility = ViewStates.Gone;
            }
            else
            {
                FamillyNameKanaText.Text = contactInfo.FamilyNameKana;
            }
            if (String.IsNullOrEmpty(contactInfo.GivenNameKana))
            {
                GivenNameKanaSwitch.Checked = false;
                GivenNameKanaLayout.Visibility = ViewStates.Gone;
                GivenNameKanaSwitch.Visibility = ViewStates.Gone;
                GivenNameKanaText.Visibility = ViewStates.Gone;
            }
            else
            {
                GivenNameKanaText.Text = contactInfo.GivenNameKana;
            }
            // A null or empty address list hides the whole mail row and unchecks its switch the
            // same way.
            if (contactInfo.MailAddress == null || contactInfo.MailAddress.Count == 0)
            {
                MailAddressSwitch.Checked = false;
                MailAddressLayout.Visibility = ViewStates.Gone;
                MailAddressSwitch.Visibility = ViewStates.Gone;
                MailAddressRadioGroup.Visibility = ViewStates.Gone;
            }
            else
            {
                // i is both the button's view id and its position. For ["a@x", "b@y"] the buttons
                // get ids 0 and 1, and the first is checked.
                var i = 0;
                foreach (var mailAddress in contactInfo.MailAddress)
                {
                    var radioButton = new RadioButton(this);
                    radioButton.Text = mailAddress;
                    radioButton.Id = i;
                    // Tag carries the raw address, so Submit_ reads the value back from the chosen
                    // button.
                    radioButton.Tag = mailAddress;
                    MailAddressRadioGroup.AddView(radioButton);
                    // Pre-checking the first entry ensures a selection exists whenever the switch
                    // is on, which Submit_ relies on.
                    if (i == 0)
                    {
                        radioButton.Checked = true;
                    }
                    i++;
                }
            }
            if (contactInfo.PhoneNumber == null || contactInfo.PhoneNumber.Count == 0)
            {
                PhoneNumberSwitch.Checked = false;
                PhoneNumberLayout.Visibility = ViewStates.Gone;
                PhoneNumberSwitch.Visibility = ViewStates.Gone;
                PhoneNumberRadioGroup.Visibility = ViewStates.Gone;
            }
            else
            {
                // Phone numbers use the same scheme: ids 0, 1, … in list order, first pre-checked,
                // number stored in Tag.
                var i = 0;
                foreach (var phoneNumber in contactInfo.PhoneNumber)
                {
                    var radioButton = new RadioButton(this);
                    radioButton.Text = phoneNumber;
                    radioButton.Id = i;
                    radioButton.Tag = phoneNumber;
                    PhoneNumberRadioGroup.AddView(radioButton);
                    if (i == 0)
                    {
                        radioButton.Checked = true;
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Builds a new ContactInfo, so fields whose switch is off stay null and unchosen lists
        /// stay empty. Example: family name on, mail on with the second of two addresses chosen,
        /// everything else off. The result has familyName set, givenName null, mailAddress holding
        /// only the second address, and phoneNumber empty.
        /// </summary>
        private void Submit_()
        {
            var contact = ViewModel.ContactInfo;
            var selectedContactInfo = new ContactInfo();

            if (FamillyNameSwitch.Checked)
            {
                selectedContactInfo.FamilyName = contact.FamilyName;
            }
            if (GivenNameSwitch.Checked)
            {
                selectedContactInfo.GivenName = contact.GivenName;
            }
            if (FamillyNameKanaSwitch.Checked)
            {
                selectedContactInfo.FamilyNameKana = contact.FamilyNameKana;
            }
            if (GivenNameKanaSwitch.Checked)
            {
                selectedContactInfo.GivenNameKana = contact.GivenNameKana;
            }
            if (MailAddressSwitch.Checked)
            {
                // CheckedRadioButtonId is the index id set in Init_; FindViewById within the group
                // maps it back to the button.
                var selectedMailAddressRadioButtonID = MailAddressRadioGroup.CheckedRadioButtonId;
                var selectedMailAddressRadioButton = (RadioButton)MailAddressRadioGroup.FindViewById(selectedMailAddressRadioButtonID);
                var mailAddress = (string)selectedMailAddressRadioButton.Tag;
                // Replaces the constructor's empty list with a one-element list of the chosen
                // address.
                selectedContactInfo.MailAddress = new System.Collections.Generic.List<string>();
                selectedContactInfo.MailAddress.Add(mailAddress);
            }
            if (PhoneNumberSwitch.Checked)
            {
                var selectedPhoneNumberRadioButtonID = PhoneNumberRadioGroup.CheckedRadioButtonId;
                var selectedPhoneNumberRadioButton = (RadioButton)PhoneNumberRadioGroup.FindViewById(selectedPhoneNumberRadioButtonID);
                var phoneNumber = (string)selectedPhoneNumberRadioButton.Tag;
                selectedContactInfo.PhoneNumber = new System.Collections.Generic.List<string>();
                selectedContactInfo.PhoneNumber.Add(phoneNumber);
            }

            // Uses the same "contact" key and camelCase names this screen reads its own input
            // with.
            var json = JsonConvert.SerializeObject(selectedContactInfo);

            var intent = new Intent(this, typeof(MemberRegistrationActivity));
            intent.PutExtra("contact", json);
            // ClearTop removes any activities stacked above an existing
            // MemberRegistrationActivity, so this screen does not stay in the back stack.
            intent.AddFlags(ActivityFlags.ClearTop);
            StartActivity(intent);

            ActivityAnimationService.AnimateGoTop(this);
        }

        /// <summary>
        /// Recolours the row holding a switch: the switch's direct parent gets the selected
        /// background when checked, the plain one otherwise.
        /// </summary>
        private class SwitchCheckedChangeListener : Java.Lang.Object, CompoundButton.IOnCheckedChangeListener
        {
            private Context Context_ { get; set; }

            public SwitchCheckedChangeListener(Context context)
            {
                this.Context_ = context;
            }

            public void OnCheckedChanged(CompoundButton buttonView, bool isChecked)
            {
                // Assumes each switch's parent is its row layout; the recolour applies to that
                // parent.
                var item = (View)buttonView.Parent;
                if (isChecked)
                {
                    item.Background = Context_.GetDrawable(Resource.Drawable.Contacts_item_selected_background);
                }
                else
                {
                    item.Background = Context_.GetDrawable(Resource.Drawable.Contacts_item_background);
                }
            }
        }
    }
}
