/*
 * Outcome kinds held in CheckPurchaseReservationResult.Result; None is the default zero value,
 * meaning not yet decided.
 */
namespace NorsaRa.Services
{
    public enum ePurchaseReservationResult
    {
        // 未確定
        None,

        // 購入予約可能
        ReservePurchase,

        // 区間変更予約可能
        ReserveSectionChange,

        // 再発行可能（再発行ページ画面遷移）
        Reissue,

        // 再発行可能（継続ページ画面遷移）
        ReissueContinue,
    }
}
