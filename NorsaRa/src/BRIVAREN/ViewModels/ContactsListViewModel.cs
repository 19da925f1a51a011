/*
 * Holds the contact list for the contacts screen. The service constructor fetches it once from the
 * injected service; the parameterless constructor leaves ContactInfoList null.
 */
using System.Collections.Generic;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Services;

namespace BRIVAREN.ViewModels
{
    public class ContactsListViewModel : BRIVARENViewModelBase
    {
        private IContactInfoService ContactInfoService_ { get; set; }

        public List<ContactInfo> ContactInfoList { get; set; }

        public ContactsListViewModel()
        {
        }

        public ContactsListViewModel(IContactInfoService contactInfoService)
        {
            var container = BRIVARENStandardDIContainer.Container;
            ContactInfoService_ = contactInfoService;
            ContactInfoList = ContactInfoService_.GetContacts();
        }


    }
}
