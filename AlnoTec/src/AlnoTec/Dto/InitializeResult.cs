using JP.Fenmevan.Sppay.Sdk.Dto;

namespace AlnoTec.Services
{
    /// <summary>
    /// 初期化結果の情報です。
    /// </summary>
    public class InitializeResult : CafisResult
    {
        /// <summary>
        /// 新しいオブジェクトを初期化します。
        /// </summary>
        public InitializeResult() : base()
        {
        }

        /// <summary>
        /// 指定された結果のJavaBindingオブジェクトの情報を使用して、オブジェクトを初期化します。
        /// </summary>
        /// <param name="resultDto">結果のJavaBindingオブジェクト。</param>
        public InitializeResult(CSPResultDtoBase resultDto) : base(resultDto)
        {
        }
    }
}
