/*
 * Sends each account and other-menu request to the server interface repository, tagged with the
 * IDm of the card currently shown. The IDm is read from AppState each time a request is built, so
 * a request carries the card selected at call time. Member-menu requests set MM_IDm, the two
 * other-menu requests set OM_IDm, and the pre-user password re-entry request carries no IDm.
 */
using System;
using System.Threading.Tasks;
using BRIVAREN.Models;
using BRIVAREN.Repositorys;
using BRIVAREN.Server;

namespace NorsaRa.Platform
{
    /// <summary>
    /// アカウント設定サービス。各メニューは、表示中のカードのIDmを付けてサーバへ要求し、
    /// 応答のMesia画面をアプリのMesiaクライアントで開く（IServerIF_Repository経由）。
    /// </summary>
    public class AccountSettingsService : IAccountSettingsService
    {
        private IServerIF_Repository ServerIF_Repository_;

        /// <summary>
        /// The repository is supplied from outside and does the server exchange for every method of
        /// this class.
        /// </summary>
        public AccountSettingsService(IServerIF_Repository serverIF_Repository)
        {
            ServerIF_Repository_ = serverIF_Repository;
        }

        /// <summary>
        /// Static, so it reads the process-wide AppState instance rather than any state held by
        /// this service.
        /// </summary>
        private static string CurrentIdm => AppState.GetInstance().CurrentBRIVARENCardIdm;

        /// <summary>
        /// Each method returns the repository's Task without awaiting it, so any failure reaches
        /// the caller when the caller awaits.
        /// </summary>
        public Task ShowMemberMenuPersonalInformationAsync() => ServerIF_Repository_.MMAIMemberMenuPersonalInformation(new MMAIMemberMenuPersonalInformationRequestData { MM_IDm = CurrentIdm });

        public Task ShowMMAIMemberMenuDeviceInformationAsync() => ServerIF_Repository_.MMAIMemberMenuDeviceInformation(new MMAIMemberMenuDeviceInformationRequestData { MM_IDm = CurrentIdm });

        public Task ShowMMAIMemberMenuFenranorPasswordAsync() => ServerIF_Repository_.MMAIMemberMenuFenranorPassword(new MMAIMemberMenuFenranorPasswordRequestData { MM_IDm = CurrentIdm });

        public Task ShowMMAIMemberMenuMailSettingsAsync() => ServerIF_Repository_.MMAIMemberMenuMailSettings(new MMAIMemberMenuMailSettingsRequestData { MM_IDm = CurrentIdm });

        public Task ShowMMAIMemberMenuSignOutAsync() => ServerIF_Repository_.MMAIMemberMenuSignOut(new MMAIMemberMenuSignOutRequestData { MM_IDm = CurrentIdm });

        public Task ShowMMAIMemberMenuSfUseSettingsAsync(Boolean isManagement = false) => ServerIF_Repository_.MMAIMemberMenuSfUseSettings(new MMAIMemberMenuSfUseSettingsRequestData { MM_IDm = CurrentIdm });

        public Task ShowMMAIMemberMenuGateBeepSettingsAsync() => ServerIF_Repository_.MMAIMemberMenuGateBeepSettings(new MMAIMemberMenuGateBeepSettingsRequestData { MM_IDm = CurrentIdm });

        public Task ShowMMAIMemberMenuCreditCardAsync() => ServerIF_Repository_.MMAIMemberMenuCreditCard(new MMAIMemberMenuCreditCardRequestData { MM_IDm = CurrentIdm });

        public Task ShowMMAIMemberMenuFenranorCardNameAsync() => ServerIF_Repository_.MMAIMemberMenuFenranorCardName(new MMAIMemberMenuFenranorCardNameRequestData { MM_IDm = CurrentIdm });

        public Task ShowMMAIMemberMenuDeleteCardAsync() => ServerIF_Repository_.MMAIMemberMenuDeleteCard(new MMAIMemberMenuDeleteCardRequestData { MM_IDm = CurrentIdm });

        public Task ShowMMAIMemberMenuExpressBookingAsync() => ServerIF_Repository_.MMAIMemberMenuExpressBooking(new MMAIMemberMenuExpressBookingRequestData { MM_IDm = CurrentIdm });

        public Task ShowMMAIMemberMenuViewExpressAsync() => ServerIF_Repository_.MMAIMemberMenuViewExpress(new MMAIMemberMenuViewExpressRequestData { MM_IDm = CurrentIdm });

        public Task ShowOMAIOtherMenuLinkCollectionAsync() => ServerIF_Repository_.OMAIOtherMenuLinkCollection(new OMAIOtherMenuLinkCollectionRequestData { OM_IDm = CurrentIdm });

        public Task ShowOMAIOtherMenuArticleMenuAsync() => ServerIF_Repository_.OMAIOtherMenuArticleMenu(new OMAIOtherMenuArticleMenuRequestData { OM_IDm = CurrentIdm });

        /// <summary>
        /// Unlike every other method here, this one sends an empty request with no card IDm.
        /// </summary>
        public Task ShowSPPreUserLoginPassReEntryAsync() => ServerIF_Repository_.SPPreUserLoginPassReEntry(new SPPreUserLoginPassReEntryRequestData());
    }
}
