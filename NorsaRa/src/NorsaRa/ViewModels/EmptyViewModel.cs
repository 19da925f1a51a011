/*
 * Provides a view model with no state or behavior, for screens that need none.
 */
using BRIVAREN.ViewModels.Base;

namespace NorsaRa.ViewModels
{
    /// <summary>
    /// 空ビューモデル
    /// </summary>
    public class EmptyViewModel : BRIVARENViewModelBase
    {
        public EmptyViewModel()
        {

        }
    }
}
