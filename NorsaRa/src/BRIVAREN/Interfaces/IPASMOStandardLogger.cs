namespace BRIVAREN.Interfaces
{
    /// <summary>
    /// 標準ロガーインターフェース
    /// </summary>
    public interface IPASMOStandardLogger
    {
        /// <summary>
        /// 詳細ログ
        /// </summary>
        /// <param name="tag">タグ</param>
        /// <param name="msg">メッセージ</param>
        void Verbose(string tag, string msg);

        /// <summary>
        /// デバックログ
        /// </summary>
        /// <param name="tag">タグ</param>
        /// <param name="msg">メッセージ</param>
        void Debug(string tag, string msg);

        /// <summary>
        /// 情報ログ
        /// </summary>
        /// <param name="tag">タグ</param>
        /// <param name="msg">メッセージ</param>
        void Info(string tag, string msg);

        /// <summary>
        /// 警告ログ
        /// </summary>
        /// <param name="tag">タグ</param>
        /// <param name="msg">メッセージ</param>
        void Warn(string tag, string msg);

        /// <summary>
        /// エラーログ
        /// </summary>
        /// <param name="tag">タグ</param>
        /// <param name="msg">メッセージ</param>
        void Error(string tag, string msg);
    }
}
