/*
 * Gathers what the app needs to pick its first screen. It reads the secure element info and the
 * pass list from the pass provider, then builds a registration info check request with one card
 * entry per pass, the parsed launch parameters and a device flag. The provider is inactivated once
 * reading ends, whether or not it succeeded, and before any request goes out. The server response
 * is turned into a launch pattern, which is returned together with the IDm of each pass in
 * provider order.
 */
using BRIVAREN.Interfaces;
using BRIVAREN.Repositorys;
using BRIVAREN.Util;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.BRIVARENRegistInfoCheck;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace NorsaRa.Services
{
    public class AppIniticalScreenInfo
    {
        public System.Collections.Generic.List<string> IdmList;
        public ILaunchPattern LaunchPattern;
    }

    public class AppInitialScreenInfoService : IAppInitialScreenInfoService
    {
        private IAPIParams APIParams_;
        private IPASMOProvider BrivarenPassProvider_;
        private IWebAPI_Repository WebAPIRepository_;

        public AppInitialScreenInfoService(IAPIParams apiParams, IPASMOProvider brivarenPassProvider, IWebAPI_Repository webAPIRepository)
        {
            APIParams_ = apiParams;
            BrivarenPassProvider_ = brivarenPassProvider;
            WebAPIRepository_ = webAPIRepository;
        }

        public async Task<AppIniticalScreenInfo> LoadByAPIAsync(string launchParameterQuery)
        {
            // Declared outside the try so the results outlive the finally block.
            MFCBindingLibrary.Models.ISeInfo seInfo = null;
            System.Collections.Generic.List<BRIVAREN.Models.BRIVAREN.IPASMOPass> brivarenPass = null;
            try
            {
                seInfo = await BrivarenPassProvider_.GetSeInfoAsync();
                brivarenPass = await BrivarenPassProvider_.GetBRIVARENPassListAsync();
            }
            finally
            {
                // Runs even when reading fails; if Inactivate itself throws, that exception
                // replaces the one from the try block.
                await BrivarenPassProvider_.Inactivate();
            }

            // brivarenPass is non-null here, because any exception in the try block has already
            // propagated.
            var idmList = brivarenPass.Select(pass => pass.IDm).ToList();
            var cidList = brivarenPass.Select(pass => pass.Cid).ToList();


            var cardList = new System.Collections.Generic.List<CardInfo>();
            foreach (var pass in brivarenPass)
            {
                var cardInfo = new CardInfo();
                cardInfo.IDm = pass.IDm;
                cardInfo.Cid = pass.Cid;
                cardInfo.HistoryData = "";
                cardList.Add(cardInfo);
            }

            var parameterType = "";
            var parameterParam = "";
            var parameter = new LaunchParameter("", "");
            // If the query does not parse, type and param stay empty strings and the request still
            // goes out.
            if (LaunchParameter.TryParse(launchParameterQuery, out parameter))
            {
                parameterType = parameter.Type;
                parameterParam = parameter.Param;
            }

            var request = new WebAPIRequest<RequestPayload>();
            request.Header.IDm = "";
            request.Header.TimeStamp = "";
            request.Header.AuthTicket = "";
            request.Payload = new RequestPayload();

            request.Payload.Type = parameterType;
            request.Payload.Param = parameterParam;
            request.Payload.CardList = cardList;

            // Example: SeType "00" gives FavorDevice; any other value, including "01" or null,
            // gives ASDevice.
            request.Payload.FaverDeviceFlg = seInfo.SeType == "00" ? eFaverDeviceFlags.FavorDevice : eFaverDeviceFlags.ASDevice;

            var response = await WebAPIRepository_.brivarenRegistInfoCheck(request);
            var pattern = LaunchPatternUtil.Pattern(response.Payload);

            return new AppIniticalScreenInfo
            {
                IdmList = idmList,
                LaunchPattern = pattern,
            };
        }
    }
}
