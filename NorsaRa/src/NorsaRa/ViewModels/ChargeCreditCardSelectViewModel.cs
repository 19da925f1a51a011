/*
 * Gives the charge flow's card selection screen the shared credit card list taken from the
 * AppState singleton.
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
    public class ChargeCreditCardSelectViewModel
        : BRIVARENViewModelBase
    {
        /// <summary>
        /// クレジットカード情報リスト
        /// </summary>
        public List<CreditCardInfo> CreditCardInfoList { get; set; } = null;

        /// <summary>
        /// Reads the list once, when the view model is created.
        /// </summary>
        public ChargeCreditCardSelectViewModel()
        {
            // Keeps a reference to the shared list, so in-place changes to it are visible here.
            CreditCardInfoList = AppState.GetInstance().CreditCardInfoList;
        }

    }
}
