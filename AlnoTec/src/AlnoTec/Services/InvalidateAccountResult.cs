using JP.Fenmevan.Sppay.Sdk.Dto.Account;
namespace AlnoTec.Services
{
    //  アカウント無効化 処理結果情報
    public class InvalidateAccountResult : AccountResultBase
    {
        //  アカウント無効化 処理結果情報の初期化を行う
        public InvalidateAccountResult():base()
        {
        }
        // InvalidateAccountResult の初期化を行う
        // resultDto アカウント無効化 処理結果情報
        public InvalidateAccountResult(JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountResultDto resultDto):base(resultDto)
        {
        }
    }
}
