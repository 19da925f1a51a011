/*
 * Fetches a token and pass information from the web API, then routes the pass information to one
 * of four transition streams according to the processing type the response reports. The host sets
 * IsSectionChange and IsStudentPassReservation before calling GetPassInfo, which derives the
 * requested processing type from them. GetXPASMOToken and GetPassInfo are separate calls, and both
 * read the current card IDm from the shared AppState instance. Each stream is a Subject typed as
 * IObservable and is fed by casting it back to Subject.
 */
using System.Threading.Tasks;
using System.Reactive.Subjects;
using BRIVAREN.Models;
using BRIVAREN.WebAPI.GetPassInfo;
using BRIVAREN.Util;
using NorsaRa.Models;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.Repositorys;
using BRIVAREN.WebAPI.SSApiToken;


namespace NorsaRa.ViewModels
{
    public class WebViewViewModel : BRIVARENViewModelBase
    {
        private IWebAPI_Repository WebAPIRepository_;
        public bool IsSectionChange { get; set; }
        public bool IsStudentPassReservation { get; set; }

        /// <summary>
        /// The setters are public, but emitting casts the stream back to Subject, so a stream must
        /// remain the Subject it was created with in order to carry values.
        /// </summary>
        public System.IObservable<BRIVAREN.Models.TicketPurchaseContext> TransitionTicketPurchaseConfirmStream { get; set; } = new Subject<BRIVAREN.Models.TicketPurchaseContext>();
        public System.IObservable<BRIVAREN.Models.TicketSectionChangeContext> TransitionTicketSectionChangeConfirmStream { get; set; } = new Subject<BRIVAREN.Models.TicketSectionChangeContext>();
        public System.IObservable<BRIVAREN.Models.TicketSectionChangeContext> TransitionBankSelectStream { get; set; } = new Subject<BRIVAREN.Models.TicketSectionChangeContext>();

        public System.IObservable<TicketReservationStudentPassContext> TransitionTicketPurchaseReservedStudentInputStream { get; set; } = new Subject<TicketReservationStudentPassContext>();

        public WebViewViewModel() : base()
        {

        }

        /// <summary>
        /// Only this constructor sets the repository that both API calls use.
        /// </summary>
        public WebViewViewModel(IWebAPI_Repository webAPIRepository)
        {
            WebAPIRepository_ = webAPIRepository;
        }

        public async Task<string> GetXPASMOToken()
        {
            var app_state = AppState.GetInstance();
            var req = new BRIVAREN.WebAPI.SSApiToken.Request();
            // The token request is keyed by the current card IDm held in the shared AppState.
            req.ProfileId = app_state.CurrentBRIVARENCardIdm;
            var res = await WebAPIRepository_.GetSSApiToken(req);
            return res.Token;
        }

        public async Task GetPassInfo(string token)
        {
            // IsSectionChange takes precedence over IsStudentPassReservation. With both true the
            // request asks for TicketSectionChange, and with both false it asks for
            // TicketPurchase.
            var processingType = IsSectionChange ? eProcessingType.TicketSectionChange
                : IsStudentPassReservation ? eProcessingType.TicketPurchaseStudentReservation
                : eProcessingType.TicketPurchase;
            var response = await RequestGetPassInfo(
                token,
                processingType);

            // Runs on every response, before the dispatch below, and receives the payload whatever
            // its processing type.
            GetPassInfoResponseUtil.ChangeCommuterPassModeByGetPassInfoResponse(response.Payload);

            // Dispatch follows the processing type in the response, not the requested one; a type
            // not listed here emits nothing.
            switch (response.Payload.commonInfo.ProcessingType)
            {
                case eResponseProcessingType.TicketPurchase:
                    TicketPurchaseContext context1 = new TicketPurchaseContext(response.Payload);
                    context1.ProcessType = TicketPurchaseContext.eProcessType.Purchase;
                    (TransitionTicketPurchaseConfirmStream as Subject<TicketPurchaseContext>).OnNext(context1);
                    break;
                case eResponseProcessingType.TicketSectionChange:
                    ExecuteTicketSectionChange(response.Payload);
                    break;
                case eResponseProcessingType.TicketPurchaseStudentReservation:
                    var context = new TicketReservationStudentPassContext()
                    {
                        GetPassInfoResponse = response.Payload,
                        InductionType = TicketReservationStudentPassContext.eInductionType.New,
                        ProcessType = TicketReservationStudentPassContext.eProcessType.New,
                    };
                    ExecTransitionStreamOnNext(TransitionTicketPurchaseReservedStudentInputStream, context);
                    break;
            }
        }

        /// <summary>
        /// 区間変更処理実行
        /// </summary>
        /// <param name="responsePayload">切符払戻情報応答ペイロード</param>
        private void ExecuteTicketSectionChange(BRIVAREN.WebAPI.GetPassInfo.ResponsePayload responsePayload)
        {
            // Passes null as the second argument. The returned context's IsNeedBankSelect picks
            // between the bank selection stream and the section change confirm stream, and exactly
            // one of the two receives it.
            var context = GetPassInfoResponseUtil.MakeTicketSectionChangeContext(responsePayload, null);
            if (context.IsNeedBankSelect)
            {
                (TransitionBankSelectStream as System.Reactive.Subjects.Subject<BRIVAREN.Models.TicketSectionChangeContext>).OnNext(context);
            }
            else
            {
                (TransitionTicketSectionChangeConfirmStream as Subject<TicketSectionChangeContext>).OnNext(context);
            }
        }

        /// <summary>
        /// 切符払戻情報取得API要求
        /// </summary>
        /// <param name="token">トークン</param>
        /// <param name="processingType">処理種別</param>
        /// <returns>切符払戻情報取得APIレスポンス</returns>
        private async Task<BRIVAREN.WebAPI.WebAPIResponse<BRIVAREN.WebAPI.GetPassInfo.ResponsePayload>> RequestGetPassInfo(string token, BRIVAREN.WebAPI.GetPassInfo.eProcessingType processingType)
        {
            var app_state_instance = AppState.GetInstance();
            //処理種別コードの設定
            var commuter_pass_mode_state = app_state_instance.CommuterPassMode;
            var request = new BRIVAREN.WebAPI.WebAPIRequest<BRIVAREN.WebAPI.GetPassInfo.RequestPayload>();
            request.Header.IDm = app_state_instance.CurrentBRIVARENCardIdm;
            request.Payload.ProcessingType = processingType;
            // Any commuter pass mode other than NORMAL is sent as a student pass.
            if (commuter_pass_mode_state == BRIVAREN.Models.AppState.CommuterPassModeState.NORMAL)
            {
                request.Payload.TicketDistinguish = eTicketDistinguish.PassNormal;
            }
            else
            {
                request.Payload.TicketDistinguish = eTicketDistinguish.PassStudent;
            }

            request.Payload.Token = token;

            var response = await WebAPIRepository_.GetPassInfo(request);

            return response;
        }
    }
}
