using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Utils;
using NorsaRa.ViewModels.Model;
using ReactiveUI;
using BRIVAREN.WebAPI;
using System.Reactive.Subjects;
using System.Reactive;

namespace NorsaRa.ViewModels
{
    /// <summary>
    /// 【自動追加】金額変更画面：ViewModel
    /// </summary>
    public class AutoChargeAmountChangeViewModel
        : BRIVARENViewModelBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoChargeAmountChangeViewModel()
        {
        }

        #endregion
    }
}
