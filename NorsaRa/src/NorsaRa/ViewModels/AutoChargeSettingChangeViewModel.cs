using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Utils;
using ReactiveUI;
using BRIVAREN.WebAPI;
using System.Reactive.Subjects;
using System.Reactive;

namespace NorsaRa.ViewModels
{
    /// <summary>
    /// 【自動追加】設定変更画面：ViewModel
    /// </summary>
    public class AutoChargeSettingChangeViewModel
        : BRIVARENViewModelBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoChargeSettingChangeViewModel()
        {
        }

        #endregion
    }
}
