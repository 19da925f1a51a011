using JP.Fenmevan.Sppay.Sdk.Enums;
using JP.Fenmevan.Sppay.Sdk.Dto.Charge;

namespace AlnoTec.Services
{
    //  クレジットアカウント変更処理結果情報
    public class ModifyAccountCreditResult : RegistAccountCreditResult
    {
        //  クレジットアカウント変更処理結果情報の初期化を行う
        public ModifyAccountCreditResult():base()
        {
        }
        // ModifyAccountCreditResult の初期化を行う
        // resultDto クレジットアカウント登録 処理結果情報
        public ModifyAccountCreditResult(JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto resultDto):base(resultDto)
        {
        }
    }
}
