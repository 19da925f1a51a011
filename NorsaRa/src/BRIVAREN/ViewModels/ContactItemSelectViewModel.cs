/*
 * Holds the one contact whose fields the item-selection screen shows; the activity supplies it
 * after deserializing the intent extra.
 */
using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;

namespace BRIVAREN.ViewModels
{
    public class ContactItemSelectViewModel : BRIVARENViewModelBase
    {
        public ContactInfo ContactInfo { get; set; }

        public ContactItemSelectViewModel()
        {
        }

        public ContactItemSelectViewModel(ContactInfo contactInfo)
        {
            ContactInfo = contactInfo;
        }
    }
}
