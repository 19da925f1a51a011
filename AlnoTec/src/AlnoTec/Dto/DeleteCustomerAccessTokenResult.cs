using JP.Fenmevan.Sppay.Sdk.Dto;

namespace AlnoTec.Services
{
    /// <summary>
    /// 店舗アクセストークン削除結果の情報です。
    /// </summary>
    public class DeleteCustomerAccessTokenResult : CafisResult
    {
        /// <summary>
        /// 新しいオブジェクトを初期化します。
        /// </summary>
        public DeleteCustomerAccessTokenResult() : base()
        {
        }

        /// <summary>
        /// 指定された結果のJavaBindingオブジェクトの情報を使用して、オブジェクトを初期化します。
        /// </summary>
        /// <param name="resultDto">結果のJavaBindingオブジェクト。</param>
        public DeleteCustomerAccessTokenResult(CSPResultDtoBase resultDto) : base(resultDto)
        {
        }
    }
}
