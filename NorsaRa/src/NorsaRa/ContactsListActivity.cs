/*
 * Lists every contact from the contact service as a tappable row showing the name and first phone
 * number. Tapping a row opens the item-selection screen for that contact, passed as JSON in the
 * "contact" extra.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.ViewModels;
using NorsaRa.Component;
using NorsaRa.Services;
using ReactiveUI;
using SimpleInjector;

namespace NorsaRa
{
    [Activity(Label = "ContactsListActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ContactsListActivity : ReactiveActivity<ContactsListViewModel>
    {
        [WireUpResource("toolbar")]
        public Toolbar Toolbar { get; private set; }

        [WireUpResource("contacts_list")]
        public LinearLayout ContactsList { get; private set; }

        private List<ContactInfo> ContactInfoList_ { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            this.SetContentView(Resource.Layout.ContactsListActivity);
            this.WireUpControls(ControlFetcherMixin.ResolveStrategy.ExplicitOptIn);

            // The service comes from the shared DI container and is handed to the view model,
            // which loads contacts once on construction.
            var container = BRIVARENStandardDIContainer.Container;
            var contactInfoService = container.GetInstance<IContactInfoService>();
            ViewModel = new ContactsListViewModel(contactInfoService);

            Toolbar.SetNavigationIcon(Resource.Drawable.Modal_close_button);
            Toolbar.NavigationOnClick += (sender, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            Init();
        }

        private void Init()
        {
            // Clearing first keeps rows from doubling if Init runs again on the same layout.
            ContactsList.RemoveAllViews();

            ContactInfoList_ = ViewModel.ContactInfoList;
            var i = 0;
            foreach (ContactInfo contact in ContactInfoList_)
            {
                var item = new TwoColumnListItem(this);
                item.MainText = contact.DisplayName;
                // Index 0 is read only when the list is non-empty; otherwise the sub text stays
                // unset.
                if (contact.PhoneNumber.Count != 0)
                {
                    item.SubText = contact.PhoneNumber[0];
                }
                // Tag stores the row position, e.g. 2 for the third contact, to find the matching
                // ContactInfoList_ entry.
                item.Tag = i;

                ContactsList.AddView(item);

                item.Click += (sender, e) =>
                {
                    // Itemが選択されたときの処理
                    var index = (int)item.Tag;
                    // The index comes from Tag, not the shared i, which has reached the list's
                    // length by the time any click fires.
                    var contactInfo = ContactInfoList_[index];

                    var json = JsonConvert.SerializeObject(contactInfo);
                    var intent = new Intent(this, typeof(ContactItemSelectActivity));
                    intent.PutExtra("contact", json);
                    this.StartActivity(intent);
                };

                i++;
            }
        }
    }
}
