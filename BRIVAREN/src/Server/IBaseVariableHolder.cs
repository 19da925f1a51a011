namespace BRIVAREN.Server
{
    /// <summary>
    /// 共通変数を保持するクラスを統一するインターフェース
    /// </summary>
    public interface IBaseVariableHolder
    {
        /// <summary>
        /// 共通変数
        /// </summary>
        string BaseVariable { get; set; }
    }
}
