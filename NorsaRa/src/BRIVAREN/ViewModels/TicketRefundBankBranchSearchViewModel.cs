/*
 * Searches the branches of one bank, the bank held in BankInfo, by a branch name the user typed.
 * The name is converted from hiragana to katakana and sent with the current card IDm. Each
 * returned branch becomes a BankBranchInfo that also carries the bank's code and name.
 */
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using BRIVAREN.ViewModels.Base;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.GetBranchInformation;
using NorsaRa.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BRIVAREN.ViewModels
{
    public class TicketRefundBankBranchSearchViewModel : BRIVARENViewModelBase
    {

        /// <summary>
        /// Set only by the constructor that takes a repository; the parameterless constructor
        /// leaves it null.
        /// </summary>
        private IWebAPI_Repository WebAPIRepository_ { get; }
        /// <summary>
        /// Should be set before searching: when it is null, an empty BankCode is sent and every
        /// result gets null bank code and name.
        /// </summary>
        public BankInfo BankInfo { get;set; }

        public async Task<List<BankBranchInfo>> GetBankBranchinforMation(string searchBranchName)
        {
            List<BankBranchInfo> result = null;
            await this.ExecuteBusyBackGroundTask(async () =>
            {
                var appState = AppState.GetInstance();
                var getBranchInformationRequest = new WebAPIRequest<WebAPI.GetBranchInformation.RequestPayload>();
                getBranchInformationRequest.Header.IDm = appState.CurrentBRIVARENCardIdm;
                getBranchInformationRequest.Payload.BankCode = this.BankInfo?.BankCode ?? "";
                getBranchInformationRequest.Payload.SearchBranchName = LanneTia.StringExtensions.HiraganaToKatakana(searchBranchName);
                var response = await this.WebAPIRepository_.GetBranchInformation(getBranchInformationRequest);
                // Returns null when the response has no branch list and an empty list when the
                // list is empty; the bank code and name are copied from BankInfo, not from the
                // response.
                result = response.Payload.BranchInformations?.Select(x => new BankBranchInfo
                {
                    BankCode = this.BankInfo?.BankCode,
                    BankName = this.BankInfo?.BankName,
                    BankBranchCode = x.BranchCode,
                    BankBranchName = x.BranchName
                }).ToList();
            }, true);
            // The result is assigned inside the background task, so it stays null if that task
            // ends before the assignment.
            return result;
        }

        public TicketRefundBankBranchSearchViewModel()
        {

        }

        public TicketRefundBankBranchSearchViewModel(IWebAPI_Repository webAPIRepository)
            :base()
        {
            this.WebAPIRepository_ = webAPIRepository;
        }
    }
}
