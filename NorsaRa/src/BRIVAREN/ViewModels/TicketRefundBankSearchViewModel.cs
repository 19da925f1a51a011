/*
 * Searches banks by a name the user typed. The name is converted from hiragana to katakana and
 * sent with the current card IDm. Each returned bank is mapped to a BankInfo holding only its code
 * and name.
 */
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.GetBankInformation;
using NorsaRa.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BRIVAREN.ViewModels
{
    public class TicketRefundBankSearchViewModel : BRIVARENViewModelBase
    {

        /// <summary>
        /// Assigned only by the constructor that takes a repository; it stays null after the
        /// parameterless constructor.
        /// </summary>
        private IWebAPI_Repository WebAPIRepository_ { get; }

        public async Task<List<BankInfo>> GetBankinforMation(string searchBankName)
        {
            List<BankInfo> result = null;
            await this.ExecuteBusyBackGroundTask(async () =>
            {
                  var appState = AppState.GetInstance();
                  var getBankInformationRequest = new WebAPIRequest<WebAPI.GetBankInformation.RequestPayload>();
                getBankInformationRequest.Header.IDm = appState.CurrentBRIVARENCardIdm;
                // Converting to katakana means a hiragana query and a katakana query send the same
                // search string.
                getBankInformationRequest.Payload.SearchBankName = LanneTia.StringExtensions.HiraganaToKatakana(searchBankName);
                var response = await this.WebAPIRepository_.GetBankInformation(getBankInformationRequest);
                // Null when the response carries no bank list, and an empty list when the list is
                // empty.
                result = response.Payload.BankInformations?.Select(x => new BankInfo
                {
                    BankCode = x.BankCode,
                    BankName = x.BankName,
                }).ToList();
            }, true);
            // Holds whatever the background task assigned; it stays null if that task ended before
            // assigning it.
            return result;
        }
        

        public TicketRefundBankSearchViewModel()
        {
        }

        public TicketRefundBankSearchViewModel(IWebAPI_Repository webAPIRepository)
            : base()
        {
            this.WebAPIRepository_ = webAPIRepository;
        }
    }
}
