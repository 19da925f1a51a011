using JP.Fenmevan.Sppay.Sdk.Enums;
using JP.Fenmevan.Sppay.Sdk.Dto.Charge;

namespace AlnoTec.Services
{
    // リアルタイムアカウント変更処理情報
    public class ModifyAccountInstantResult : RegistAccountCreditResult
    {
        //  リアルタイムアカウント変更処理情報の初期化を行う
        public ModifyAccountInstantResult():base()
        {
        }

        // ModifyAccountInstantResult の初期化を行う
        // resultDto リアルタイムアカウント登録 処理結果情報
        public ModifyAccountInstantResult(JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto resultDto):base(resultDto)
        {
        }
    }
}
