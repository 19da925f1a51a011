using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Utils;
using ReactiveUI;
using System.Reactive;

namespace NorsaRa.ViewModels
{
    /// <summary>
    /// 【自動追加】設定手続完了画面：ViewModel
    /// </summary>
    public class AutoChargeSettingChangeCompleteViewModel
        : BRIVARENViewModelBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoChargeSettingChangeCompleteViewModel()
        {
        }
    }
}
