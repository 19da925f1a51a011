/*
 * An empty view model for the card change menu screen, adding no state or commands to its base.
 */
using ReactiveUI;
using BRIVAREN.Util;
using BRIVAREN.ViewModels.Base;

namespace NorsaRa.ViewModels
{
    /// <summary>
    /// クレジットカード情報変更指示メニューViewModel
    /// </summary>
    public class AccountCreditCardSettingChangeMenuViewModel : BRIVARENViewModelBase
    {
        public AccountCreditCardSettingChangeMenuViewModel()
        {
        }
    }
}
