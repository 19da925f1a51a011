/*
 * Exposes the shared list of registered credit cards from the AppState singleton so the selection
 * screen can bind to it.
 */
using System.Collections.Generic;

using ReactiveUI;

using BRIVAREN.ViewModels.Base;
using BRIVAREN.Models;

namespace NorsaRa.ViewModels
{
    /// <summary>
    /// クレジットカード選択画面：ViewModel
    /// </summary>
    public class AccountSettingsCreditCardSelectViewModel
        : BRIVARENViewModelBase
    {
        /// <summary>
        /// クレジットカード情報リスト
        /// </summary>
        public List<CreditCardInfo> CreditCardInfoList { get; set; } = null;

        /// <summary>
        /// Reads the list once, at construction; CreditCardInfoList is not refreshed afterwards, so
        /// later changes to AppState show only if the list object itself is modified.
        /// </summary>
        public AccountSettingsCreditCardSelectViewModel()
        {
            // Stores a reference to AppState's list, not a copy.
            CreditCardInfoList = AppState.GetInstance().CreditCardInfoList;
        }

    }
}
