namespace BRIVAREN.WebAPI
{
    /// <summary>
    /// Holds the auth ticket and timestamp the client keeps between calls; both are settable, so
    /// callers can replace them.
    /// </summary>
    public interface IAuthTicketHolder
    {

        /// <summary>
        /// クライアント側で保持する認証キー
        /// </summary>
        string AuthTicket { get; set; }

        /// <summary>
        /// クライアント側で保持するタイムスタンプ
        /// </summary>
        string TimeStamp { get; set; }

        /// <summary>
        /// 認証キーを生成する
        /// </summary>
        string CreateAuthTicket();

    }
}
