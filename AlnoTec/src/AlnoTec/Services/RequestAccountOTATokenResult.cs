/*
 * Wraps the result of an OTA token request. The DTO goes to the AccountResultBase constructor, and
 * the token string is then copied.
 */
namespace AlnoTec.Services
{
    // アカウントOTATokenクラス
    public class RequestAccountOTATokenResult : AccountResultBase
    {
        // トークン 
        public string Token { get; set; }
        // アカウントOTATokenを初期化 を行う
        public RequestAccountOTATokenResult() : base()
        {
        }

        // 引数のアカウントOTATokenを用いて初期化を行う
        // resultDto アカウントOTATokenのResultDTO
        public RequestAccountOTATokenResult(JP.Fenmevan.Sppay.Sdk.Dto.Account.Token.CSPAccountOTATokenRequestResultDto resultDto) : base(resultDto)
        {
            // Copied as it comes, with no check for null or empty.
            Token = resultDto.Token;
        }
    }
}
