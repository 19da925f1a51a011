namespace AlnoTec.Services
{
    // アカウントリアルタイムアカウント残高照会結果クラス
    public class QueryAccountInstantBalanceResult : AccountResultBase
    {
        //  端末ID
        public string TerminalId { get; set; }
        //  残高
        public string Balance { get; set; }

        // アカウントリアルタイムアカウント残高照会結果を初期化 を行う
        public QueryAccountInstantBalanceResult() : base()
        {
        }

        // 引数のアカウントリアルタイムアカウント残高照会結果を用いて初期化を行う
        // resultDto アカウントリアルタイムアカウント残高照会結果のResultDTO
        public QueryAccountInstantBalanceResult(JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant.CSPAccountInstantBalanceQueryResultDto resultDto) : base(resultDto)
        {
            //  端末ID
            TerminalId = resultDto.TerminalId;
            //  残高
            Balance = resultDto.Balance;
        }
    }
}
