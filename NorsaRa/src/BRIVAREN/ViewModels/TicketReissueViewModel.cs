/*
 * Builds the view model for the commuter pass reissue screen from a reissue context and, once at
 * construction, derives the pass info used when moving to the purchase screen. It derives that
 * info from the context's pass-info response and the commuter pass mode held in AppState. The
 * default constructor leaves both properties null.
 */
using BRIVAREN.Exceptions;
using BRIVAREN.Models;
using BRIVAREN.ViewModels.Base;


namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// 定期券売り場再発行画面 ViewModel
    /// </summary>
    public class TicketReissueViewModel : BRIVARENViewModelBase
    {

        #region Properties

        /// <summary>
        /// 定期券売り場再発行コンテキスト
        /// </summary>
        public TicketReissueContext TicketReissueContext_ { get; set; }

        /// <summary>
        /// 購入画面へ遷移の際に使う定期情報
        /// </summary>
        public CommuterPassInfo PurchaseCommuterPassInfo { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public TicketReissueViewModel() { }

        /// <summary>
        /// 引数付きコンストラクタ
        /// </summary>
        /// <param name="ticketReissueContext">定期券売り場再発行コンテキスト</param>
        public TicketReissueViewModel(TicketReissueContext ticketReissueContext)
        {
            // Must be assigned before GetCommuterPass_ runs, because that method reads
            // GetPassInfoResponse from this context.
            TicketReissueContext_ = ticketReissueContext;

            // 遷移の際に使う定期情報を取得
            PurchaseCommuterPassInfo = GetCommuterPass_();
        }

        #endregion

        #region Private

        /// <summary>
        /// 購入画面へ遷移の際に使う定期情報を取得
        /// </summary>
        /// <returns>CommuterPassInfo</returns>
        private CommuterPassInfo GetCommuterPass_() {

            // The mode is read only here, so later changes to AppState are not reflected in
            // PurchaseCommuterPassInfo.
            AppState appState = AppState.GetInstance();
            var purchaseCommutePassInfo = Util.GetPassInfoResponseUtil.GetPurchaseCommuterPassInfo(TicketReissueContext_.GetPassInfoResponse, appState.CommuterPassMode);

            return purchaseCommutePassInfo;
        }

        #endregion
    }
}
