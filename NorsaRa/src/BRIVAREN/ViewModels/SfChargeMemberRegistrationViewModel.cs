/*
 * Declares an empty view model on BRIVARENViewModelBase with no commands, fields or logic.
 */
using BRIVAREN.ViewModels.Base;

namespace BRIVAREN.ViewModels;

public class SfChargeMemberRegistrationViewModel : BRIVARENViewModelBase
{    
    #region 初期化
    public SfChargeMemberRegistrationViewModel()
    {}
    #endregion
}
