/*
 * Signs in by starting a server session, sending the pre-user login request with the IDm and
 * password, and storing the returned auth ticket on the shared web API object. It then marks the
 * singleton app state as logged in and updates credit member info. The ticket is stored before the
 * credit update runs, so later web API calls carry it. Two private helpers build web API requests
 * for a customer access token and for account updates. Both take the user number from the
 * singleton app state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using BRIVAREN.Server;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.UpdateAccountInfo;

namespace NorsaRa.Services
{
    /// <summary>
    /// ログインサービスIF
    /// 上位-下位間の間に存在するクラス
    /// </summary>
    public class LoginService : ILoginService
    {
        /// <summary>
        /// The server repository handles session and login calls, and the web API repository
        /// handles token and account calls. Both are set once by the constructor.
        /// </summary>
        private IServerIF_Repository ServerIFRepository_ { get; set; }
        private IWebAPI_Repository WebAPIRepository_ { get; set; }
        private ICreditCardService CreditCardService_ { get; set; }

        /// <summary>
        /// コンストラクタ
        /// Simple Injectorからリポジトリを注入されて生成される
        /// </summary>
        /// <param name="serverIFRepository"></param>
        /// <param name="webAPIRepository"></param>
        public LoginService(IServerIF_Repository serverIFRepository, 
                            IWebAPI_Repository webAPIRepository, 
                            ICreditCardService creditCardService)
        {
            ServerIFRepository_ = serverIFRepository;
            WebAPIRepository_ = webAPIRepository;
            CreditCardService_ = creditCardService;
        }

        /// <summary>
        /// 通常認証でのサインイン処理
        /// </summary>
        /// <param name="idm"></param>
        public async Task SignInAsync(string idm, string password)
        {
            // ①SP-> C-Web 通信開始
            await ServerIFRepository_.SPStartSession();

            // ②SP->C-Web 自タスクプリユーザー確報要求
            await RequestSPPreUserLoginMobileFenranorAsync(idm, password);

            // ⑭ログイン済フラグをON
            AppState.GetInstance().IsLogin = true;

            // ⑮クレジット会員情報更新
            await CreditCardService_.UpdateCafisAccountInfoAsync(idm);
        }

        /// <summary>
        /// SP->C-Web 自タスクプリユーザー確報要求
        /// C-Web->SP 自タスクプリユーザー確報要求 応答
        /// </summary>
        /// <param name="idm"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        private async Task RequestSPPreUserLoginMobileFenranorAsync(string idm, string password)
        {
            // ②SP->C-Web 自タスクプリユーザー確報要求
            var Request = new SPPreUserLoginMobileFenranorRequestData
            {
                VA_Idm = idm,
                VA_Password = password,
                VA_UseTouchID = true,
            };

            // ③C-Web->SP 自タスクプリユーザー確報要求 応答
            var response = await ServerIFRepository_.SPPreUserLoginMobileFenranor(Request);

            // ④WEB APIに設定するAuthTicketを更新する
            UpdateWebAPIAuthTicket(response.VA_AuthTicket, "");
        }

        /// <summary>
        /// 決済カード種別取得API 
        /// (webAPI相当)
        /// </summary>
        /// <param name="idm"></param>
        /// <returns></returns>
        private async Task<string> RequestGetCustomerAccessTokenAsync(string idm)
        {
            // 使用するアプリステートの取得
            var appState = AppState.GetInstance();

            // リクエストの作成
            WebAPIRequest<BRIVAREN.WebAPI.GetCustomerAccessToken.RequestPayload> request
                = new WebAPIRequest<BRIVAREN.WebAPI.GetCustomerAccessToken.RequestPayload>();
            // The IDm goes in the request header, while the payload carries whatever user number
            // the singleton app state holds at call time.
            request.Header.IDm = idm;
            request.Payload.RepresentUserNumber = appState.UserNumber;

            // トークンの取得
            var response = await WebAPIRepository_.GetCustomerAccessToken(request);
            // Only the access token is returned; the rest of the response payload is discarded.
            return response.Payload.CAccessToken;
        }

        /// <summary>
        /// 利用者番号のアカウント情報を更新する
        /// </summary>
        /// <param name="idm"></param>
        /// <param name="creditCardInfoList"></param>
        /// <returns></returns>
        private async Task RequestUpdateAccountInfoAsync(string idm, List<CreditCardInfo> creditCardInfoList)
        {
            // クレジットカード情報一覧作成
            var accountList = new List<RequestAccountInfo>();
            // Each card becomes one account entry. An empty input list still sends an update
            // request, with an empty account list.
            foreach(var creditCardInfo in creditCardInfoList)
            {
                // カード番号ラスト４を抽出
                int startIndex = creditCardInfo.AccountNumber.Length - 4;
                // Takes the last four characters. For example, a 16-character number gives
                // startIndex 12 and keeps characters 12 to 15. A number shorter than four
                // characters makes startIndex negative, and Substring throws
                // ArgumentOutOfRangeException.
                string lowerNumber = creditCardInfo.AccountNumber.Substring(startIndex, 4);

                // 情報を追加
                var accountInfo = new RequestAccountInfo();
                accountInfo.AccountMethod = creditCardInfo.AccountMethod;
                accountInfo.ExpiryDate = creditCardInfo.ExpiryDate;
                // Only the last four digits, the payment method and the expiry date are sent,
                // never the full account number.
                accountInfo.CardNumberLower4 = lowerNumber;

                accountList.Add(accountInfo);
            }

            // 使用するアプリステートの取得
            var appState = AppState.GetInstance();

            // リクエストの作成
            var request = new WebAPIRequest<RequestPayload>();
            request.Header.IDm = idm;
            request.Payload.RepresentUserNumber = appState.UserNumber;
            // The account list fully replaces the payload's account infos for this request.
            request.Payload.AccountInfos = accountList;

            // アカウントの更新を行う
            await WebAPIRepository_.UpdateAccountInfo(request);
        }

        /// <summary>
        /// WEB APIのAuthTicketを更新
        /// </summary>
        /// <param name="authTicket"></param>
        /// <param name="timeStamp"></param>
        private void UpdateWebAPIAuthTicket(string? authTicket, string? timeStamp)
        {
            // WEB APIを取得
            var webAPI = BRIVAREN.Dependency.BRIVARENStandardDIContainer.WebAPI;

            // AuthTicyketをWebAPIに設定
            if (!string.IsNullOrEmpty(authTicket))
            {
                // A null or empty ticket leaves the previously stored ticket in place on the
                // shared web API object.
                webAPI.AuthTicket = authTicket;
            }

            // TimeStampを設定
            if (!string.IsNullOrEmpty(timeStamp))
            {
                // The sign-in path passes an empty string here, so signing in never changes the
                // stored timestamp.
                webAPI.TimeStamp = timeStamp;
            }
        }
    }
}
