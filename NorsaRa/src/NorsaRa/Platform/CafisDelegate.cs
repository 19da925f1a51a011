/*
 * Obtains a customer access token according to the configured mode. In Normal mode it builds a
 * GetCustomerAccessToken request from the configured IDm and representative user number, sends it
 * through the web API repository and returns the token from the response payload. AutoCharge mode
 * throws, since its message states that no token refetch API exists for that mode.
 */
using BRIVAREN.Repositorys;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.GetCustomerAccessToken;
using AlnoTec.Services;
using System;
using System.Threading.Tasks;

namespace NorsaRa.Platform
{
    public class CafisDelegate :
        AlnoTec.Services.ICafisDelegate
    {
        private IWebAPI_Repository WebAPIRepository_;

        private ICafisDelegateConfig CafisDelegateConfig_;

        public CafisDelegate(ICafisDelegateConfig cafisDelegateConfig, IWebAPI_Repository webAPIRepository)
        {
            WebAPIRepository_ = webAPIRepository;

            CafisDelegateConfig_ = cafisDelegateConfig;
        }

        public async Task<string> GetCustomerAccessTokenAsync()
        {
            switch (CafisDelegateConfig_.Mode)
            {
                case CafisDelegateMode.Normal:
                    return await GetNormalCustomerAccessToken();
                    
                case CafisDelegateMode.AutoCharge:
                    throw new InvalidOperationException("オートチャージは再取得が発生しない想定(トークン再取得APIが無いため再取得不可能)");

            }
            // Reached only for a Mode value outside the two handled cases, because both cases
            // leave the method.
            throw new ArgumentException("");
        }

        /// <summary>
        /// Idm and UserNumber are read from the config on every call, so config changes between
        /// calls are picked up.
        /// </summary>
        private async Task<string> GetNormalCustomerAccessToken()
        {
            string idm = CafisDelegateConfig_.Idm;
            ulong userNumber = CafisDelegateConfig_.UserNumber;

            var request = new WebAPIRequest<GetCustomerAccessToken.RequestPayload>();
            request.Header.IDm = idm;
            request.Payload.RepresentUserNumber = userNumber;

            var response = await WebAPIRepository_.GetCustomerAccessToken(request);

            return response.Payload.CAccessToken;
        }


    }
}
