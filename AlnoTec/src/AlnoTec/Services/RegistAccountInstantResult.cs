using Android.OS;
using JP.Fenmevan.Sppay.Sdk.Enums;
using JP.Fenmevan.Sppay.Sdk.Dto.Charge;
namespace AlnoTec.Services
{
    // リアルタイムアカウント登録 処理結果情報
    public class RegistAccountInstantResult : RegistAccountCreditResult
    {
        //  リアルタイムアカウント登録 処理結果情報の初期化を行う
        public RegistAccountInstantResult():base()
        {
        }

        // RegistAccountInstantResult の初期化を行う
        // resultDto リアルタイムアカウント登録 処理結果情報
       public RegistAccountInstantResult(JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto resultDto):base(resultDto)
        {
        }
    }
}
