/*
 * Thin wrapper that forwards opening, disposal and external reader selection directly to the
 * injected FeliCa provider, and returns the provider's single card result as a list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorsaRa.Services
{
    public class FelicaService : IFelicaService
    {
        private BRIVAREN.Interfaces.IFelicaProvider FelicaProvider_ { get; set; }

        public FelicaService(BRIVAREN.Interfaces.IFelicaProvider provider)
        {
            FelicaProvider_ = provider;
        }

        public async Task OpenAsync()
        {
            await FelicaProvider_.OpenAsync();
        }

        public void Dispose()
        {
            FelicaProvider_.Dispose();
        }
        /// <summary>
        /// The wired flag defaults to true and is passed to the provider unchanged.
        /// </summary>
        public void SelectExternal(bool wired = true)
        {
            FelicaProvider_.SelectExternal(wired);
        }
        public List<BRIVAREN.Models.FelicaCardInfo> GetFelicaCardInfo()
        {
            var innerCardInfo = FelicaProvider_.GetFelicaCardInfo();
            var cardInfo = new List<BRIVAREN.Models.FelicaCardInfo>();
            // A null card becomes an empty list, so callers can iterate over the result without
            // checking for null.
            if (innerCardInfo != null)
            {
                cardInfo.Add(innerCardInfo);
            }
            return cardInfo;
        }
    }
}
