using BRIVAREN.ViewModels.Base;

namespace NorsaRa.ViewModels;

/// <summary>
/// [鉄道・連絡チケット 購入] 予約内容区間変更確認画面
/// </summary>
public class TicketPurchaseReservedSectionChangeConfirmViewModel : BRIVARENViewModelBase
{
    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    public TicketPurchaseReservedSectionChangeConfirmViewModel()
    {
    }

    #endregion
}
