using BRIVAREN.ViewModels.Base;

namespace NorsaRa.ViewModels;

/// <summary>
/// [カード連携端末]鉄道・連絡チケット 利用メニュー画面
/// </summary>
public class RailSeasonPassMenuForIssueViewModel : BRIVARENViewModelBase
{
    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    public RailSeasonPassMenuForIssueViewModel()
    {
    }

    #endregion
}
