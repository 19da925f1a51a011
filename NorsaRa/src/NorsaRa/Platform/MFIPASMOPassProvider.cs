/*
 * Wraps an IMFIUtil card service in Rx observables that list, issue, access and delete pass cards
 * and read balance, gate and history records from the chip. Each public operation builds a chain
 * of idempotent steps: MFIConnect, MFIActivate, then either MFIClose plus MFISilentStart for
 * card-list and issuing work, or MFIStop plus MFIOpen for direct reads. The chains leave one mode
 * before entering the other. The flags IsConnected, IsActivated, IsOpened and IsMfiClientStarted
 * are the shared state each step reads to skip work already done. Most errors pass through
 * HandleException, which turns some into RecoverException; the public methods catch that once,
 * close and stop the service, and subscribe to the same chain again.
 */
using Java.Security;
using MFCBindingLibrary.Exceptions;
using MFCBindingLibrary.Models;
using MFCBindingLibrary.Services;
using BRIVAREN.Models.BRIVAREN;
using BRIVAREN.Util;
using NorsaRa.Services;
using NorsaRa.Services.Felica;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using FelicaException = Com.Torvaria.Mfc.FelicaException;

namespace NorsaRa.Platform
{
    /// <summary>
    /// All connection and cache state lives on the instance, so every chain built on one instance
    /// reads and changes the same flags and the same cached card list. Each returned observable
    /// does its work when subscribed, not when the method is called, and it runs again on every
    /// subscription.
    /// </summary>
    public class MFIPASMOPassProvider : IPASMOProvider
    {
        #region Constants

        /// <summary>FeliCa利用券等のシステムコード。</summary>
        public const int SYSTEM_CODE_0003 = 0x0003;

        /// <summary>ランダムサービスコード（8B）。</summary>
        public const int SERVICE_CODE_R_008B = 0x008B;

        /// <summary>サイクリックサービスコード（09）。</summary>
        public const int SERVICE_CODE_C_090F = 0x090F;

        /// <summary>サイクリックサービスコード（10）。</summary>
        public const int SERVICE_CODE_C_108F = 0x108F;

        // ランダムサービスコード/JRE（東日本）通勤定期
        public const int SERVICE_CODE_R_184B = 0x184B;

        // ランダムサービスコード/エキスプレス交通券
        public const int SERVICE_CODE_R_188B = 0x188B;

        #endregion

        #region Constructors

        /// <summary>
        /// CurrentAccountHash starts as an empty string rather than null, so the first
        /// MFIGetCardList compares two strings; the card cache is null at that point, so that first
        /// call fetches the list whatever hash comes back.
        /// </summary>
        public MFIPASMOPassProvider(IMFIUtil mfiUtil, IMFIDelegate mfiDelegate)
        {
            MFIUtil = mfiUtil;
            MFIDelegate = mfiDelegate;
            CurrentAccountHash = string.Empty;
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Marker that HandleFelicaException and HandleMfiException return in place of errors they
        /// treat as recoverable. Each public method catches only this type to run RecoverAction;
        /// every other exception reaches the subscriber unchanged.
        /// </summary>
        private class RecoverException : Exception
        {
        }

        /// <summary>
        /// Immutable pass built by CardToBRIVARENPass: IDm is derived from the cid, and the other
        /// values are taken from the card's CardInfo as they were at conversion time, so later
        /// changes on the card are not reflected.
        /// </summary>
        private class _BRIVARENPass : IPASMOPass
        {
            public _BRIVARENPass(string idm, string cid, string serviceId, int cardPosition, int cardStatus, int task, bool reissuePossibility, string walletAppId)
            {
                IDm = idm;
                Cid = cid;
                ServiceId = serviceId;
                CardPosition = cardPosition;
                CardStatus = cardStatus;
                Task = task;
                ReissuePossibility = reissuePossibility;
                WalletAppId = walletAppId;
            }
            public string IDm { get; }
            public string Cid { get; }
            public string ServiceId { get; }
            public int CardPosition { get; }
            public int CardStatus { get; }
            public bool ReissuePossibility { get; }
            public int Task { get; }
            public string WalletAppId { get; }
        }

        /// <summary>
        /// Result of CheckValidIdentifyService: the code returned by IdentifyService (or 0 when the
        /// call is skipped for a non-"00" SE type) and whether that code counts as valid.
        /// </summary>
        public class CheckValidIdentifyServiceResult
        {
            public CheckValidIdentifyServiceResult(int serviceCode, bool isValid)
            {
                ServiceCode = serviceCode;
                IsValid = isValid;
            }

            public int ServiceCode { get; }
            public bool IsValid { get; }
        }

        #endregion

        #region Properties

        private IMFIUtil MFIUtil { get; }

        private IMFIDelegate MFIDelegate { get; }

        /// <summary>
        /// Fixed at true; nothing in this class changes it.
        /// </summary>
        public bool CanAddBRIVARENPass { get; } = true;

        /// <summary>
        /// Filled by MFIActivate from GetSeInformation; it stays null until an activation succeeds,
        /// and it is not cleared by MFIInactivate.
        /// </summary>
        private string SeType { get; set; }

        /// <summary>
        /// True only when SeType equals "00"; a null SeType compares as less than "00", so before
        /// the first activation this is false.
        /// </summary>
        private bool IsSeType00 => string.Compare(SeType, "00") == 0;

        /// <summary>
        /// Lifecycle flags: each MFI step checks its flag to skip a call already made, sets it only
        /// after the call succeeds (or after HandleException maps its error to null), and only the
        /// matching reverse step clears it.
        /// </summary>
        private bool IsConnected { get; set; }

        private bool IsActivated { get; set; }

        private bool IsOpened { get; set; }

        private bool IsMfiClientStarted { get; set; }

        /// <summary>
        /// Account hash seen by the previous MFIGetCardList; if the next call sees a different
        /// hash, the cached card list is thrown away and fetched again.
        /// </summary>
        private string CurrentAccountHash { get; set; }

        /// <summary>
        /// Card list from the last fetch. HandleException sets it to null on every error it sees,
        /// and issue, access and delete clear it too, so the next MFIGetCardList goes back to the
        /// service.
        /// </summary>
        private List<ICard> CardListCache { get; set; }

        private string[] IDms { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Needs only the connection: the chain skips activation, and GetFelicaVersionCheckResult
        /// asks for Felica support before any version query. This chain has no RecoverException
        /// handling.
        /// </summary>
        public IObservable<FelicaVersionCheckResult> CheckFelicaVersion()
        {
            return MFIConnect()
                .SelectMany(_ => GetFelicaVersionCheckResult());
        }

        /// <summary>
        /// MFIActivate has to run before the check because it fills SeType, which
        /// CheckValidIdentifyService uses to decide whether IdentifyService is called at all. The
        /// client is stopped, but an opened session is left as it is.
        /// </summary>
        public IObservable<CheckValidIdentifyServiceResult> CheckIdentifyService()
        {
            var resultObservable = MFIConnect()
                .SelectMany(_ => MFIActivate())
                .SelectMany(_ => MFIStop(false))
                .SelectMany(_ => CheckValidIdentifyService())
                ;

            // Catch wraps only the first attempt: RecoverAction subscribes again to the uncaught
            // chain, so a second RecoverException in the retry reaches the subscriber. The public
            // methods below follow the same single-retry pattern.
            return resultObservable
                .Catch((RecoverException ex) => RecoverAction(resultObservable));
        }

        /// <summary>
        /// Closes any opened session and then reads the SE information again for the caller, even
        /// though MFIActivate has already read it once to set SeType.
        /// </summary>
        public IObservable<ISeInfo> GetSeInfoAsync()
        {
            var resultObservable = MFIConnect()
                .SelectMany(_ => MFIActivate())
                .SelectMany(_ => MFIClose())
                .SelectMany(_ => MFIGetSeInformation())
                ;

            return resultObservable
                .Catch((RecoverException ex) => RecoverAction(resultObservable));
        }

        /// <summary>
        /// Uses the opened mode and selects by the fixed system code regardless of SeType, then
        /// asks the service for the IDm of what was selected.
        /// </summary>
        public IObservable<string> GetIDm()
        {
            var resultObservable = Open()
                .SelectMany(_ => MFISelect())
                .SelectMany(_ => MFIGetSelectedIDm())
                ;

            return resultObservable
                .Catch((RecoverException ex) => RecoverAction(resultObservable));
        }
        /// <summary>
        /// Runs the server operation in the connected and activated state with any opened session
        /// closed; the client is not started for it.
        /// </summary>
        public IObservable<Unit> ProvisionServerOperationAsync()
        {
            var resultObservable = MFIConnect()
                .SelectMany(_ => MFIActivate())
                .SelectMany(_ => MFIClose())
                .SelectMany(_ => MFIProvisionServerOperation())
                ;

            return resultObservable
                .Catch((RecoverException ex) => RecoverAction(resultObservable));
        }

        /// <summary>
        /// Issues through the started client. MFIIssueCard clears the cached list first, so the
        /// next card list read includes the new card, and the issued card is turned into a pass by
        /// CardToBRIVARENPass.
        /// </summary>
        public IObservable<IPASMOPass> IssueNewCard(string linkageData, string otp)
        {
            var resultObservable = SilentStart()
                .SelectMany(_ => MFIIssueCard(linkageData, otp))
                .SelectMany(card => CardToBRIVARENPass(card))
                ;

            return resultObservable
                .Catch((RecoverException ex) => RecoverAction(resultObservable));
        }

        /// <summary>
        /// Only a WalletJsonMFIUtil supports this overload; with any other MFIUtil the returned
        /// observable fails with NotImplementedException when subscribed, without touching the
        /// service.
        /// </summary>
        public IObservable<IPASMOPass> IssueNewCard(string idm, string cid, int amount)
        {
            if (MFIUtil is WalletJsonMFIUtil)
            {
                var resultObservable = SilentStart()
                .SelectMany(_ => (MFIUtil as WalletJsonMFIUtil).IssueNewCard(idm, cid, amount))
                ;
                // This line runs when the method is called, before any subscription, so the cached
                // list is dropped even if the returned observable is never subscribed.
                CardListCache = null;

                return resultObservable
                    .Catch((RecoverException ex) => RecoverAction(resultObservable));
            }

            return Observable.Throw<IPASMOPass>(new NotImplementedException());
        }

        /// <summary>
        /// Gets the card list through the started client (the cache may supply it) and maps every
        /// card to a pass, keeping list order.
        /// </summary>
        public IObservable<List<IPASMOPass>> GetBRIVARENPassListAsync()
        {
            var resultObservable = GetCardList()
                .SelectMany(cardList => CardListToBRIVARENPassList(cardList))
                ;

            return resultObservable
                .Catch((RecoverException ex) => RecoverAction(resultObservable));
        }

        /// <summary>
        /// Starts the client and returns the SpStatus of the first entry for serviceId, or -1 when
        /// there is no first entry (see MFIGetSpStatus).
        /// </summary>
        public IObservable<int> GetSpStatus(string serviceId)
        {
            var resultObservable = SilentStart()
                .SelectMany(_ => MFIGetSpStatus(serviceId))
                ;

            return resultObservable
                .Catch((RecoverException ex) => RecoverAction(resultObservable));
        }

        /// <summary>
        /// Opened mode. The card is selected before reading, because ReadBRIVARENLastUse reads
        /// blocks from whatever is currently selected.
        /// </summary>
        public IObservable<BRIVARENLastUse> GetBRIVARENLastUse(string cid)
        {
            var resultObservable = Open()
                .SelectMany(_ => MFISelect(cid))
                .SelectMany(_ => ReadBRIVARENLastUse(cid))
                ;

            return resultObservable
                .Catch((RecoverException ex) => RecoverAction(resultObservable));
        }

        /// <summary>
        /// ReadCardProperties reports its own failures as a null value, so recovery here reacts
        /// only to errors from Open, and a subscriber can receive null.
        /// </summary>
        public IObservable<BRIVARENPassProperties> GetBRIVARENPassPropertiesAsync(string cid)
        {
            var resultObservable = Open()
                .SelectMany(_ => ReadCardProperties(cid))
                ;

            return resultObservable
                .Catch((RecoverException ex) => RecoverAction(resultObservable));
        }

        /// <summary>
        /// A card whose read fails is left out rather than failing the call, so the result can be
        /// shorter than cidList and no longer lines up with it by index.
        /// </summary>
        public IObservable<List<BRIVARENPassProperties>> GetBRIVARENPassPropertiesListAsync(List<string> cidList)
        {
            var resultObservable = Open()
                .SelectMany(_ => ReadCardPropertiesList(cidList))
                ;

            return resultObservable
                .Catch((RecoverException ex) => RecoverAction(resultObservable));
        }

        /// <summary>
        /// Reads histories card by card; a card whose read fails is logged and left out of the
        /// list.
        /// </summary>
        public IObservable<List<BRIVARENPassHistories>> GetBRIVARENPassHistoriesListAsync(List<string> cidList)
        {
            var resultObservable = Open()
                .SelectMany(_ => ReadCardHistoriesList(cidList))
                ;

            return resultObservable
                .Catch((RecoverException ex) => RecoverAction(resultObservable));
        }

        /// <summary>
        /// Fetches the current list through GetCardList (so in started-client mode) and hands it to
        /// MFICardAccess, which looks the card up by exact cid.
        /// </summary>
        public IObservable<Unit> CardAccess(string cid, string linkageData)
        {
            var resultObservable = GetCardList()
                .SelectMany(cardList => MFICardAccess(cardList, cid, linkageData))
                ;

            return resultObservable
                .Catch((RecoverException ex) => RecoverAction(resultObservable));
        }

        /// <summary>
        /// Same flow as CardAccess, ending in MFICardDelete; the cache is dropped so the next list
        /// read reflects the deletion.
        /// </summary>
        public IObservable<Unit> CardDelete(string cid, string linkageData)
        {
            var resultObservable = GetCardList()
                .SelectMany(cardList => MFICardDelete(cardList, cid, linkageData))
                ;

            return resultObservable
                .Catch((RecoverException ex) => RecoverAction(resultObservable));
        }

        /// <summary>
        /// Undoes the start-up chains in reverse order but leaves the connection up; each step is
        /// skipped when its flag shows it is already undone. No recovery is attached, so any error
        /// goes straight to the subscriber.
        /// </summary>
        public IObservable<Unit> Inactivate()
        {
            return MFIClose()
                .SelectMany(_ => MFIStop(false))
                .SelectMany(_ => MFIInactivate())
                ;
        }

        /// <summary>
        /// Returns false only when CardStatus is 2; every other listed branch and the fall-through
        /// return true. For example, status 3 with position 4 gives true whatever
        /// ReissuePossibility is, and an unknown status 7 also gives true.
        /// </summary>
        public static bool CheckIsVisible(IPASMOPass brivarenPass)
        {
            if (brivarenPass.CardStatus == 1 && brivarenPass.CardPosition == 0) /* CARD_STATUS_ACTIVE && CARD_POSITION_FOREGROUND  */
            {
                return true;
            }
            else if (brivarenPass.CardStatus == 1 && brivarenPass.CardPosition == 1) /* CARD_STATUS_ACTIVE && CARD_POSITION_BACKGROUND  */
            {
                return true;
            }
            else if (brivarenPass.CardStatus == 1 && brivarenPass.CardPosition == 2) /* CARD_STATUS_ACTIVE && CARD_POSITION_PENDING */
            {
                return true;
            }
            else if (brivarenPass.CardStatus == 0) /* CARD_STATUS_IN_PROCESS */
            {
                return true;
            }
            else if (brivarenPass.CardStatus == 2) /* CARD_STATUS_LOST */
            {
                return false;
            }
            else if (brivarenPass.CardStatus == 3 && brivarenPass.CardPosition == 4 && brivarenPass.ReissuePossibility) /* CARD_STATUS_DELETED && CARD_POSITION_NOT_EXIST */
            {
                return true;
            }
            else if (brivarenPass.CardStatus == 3 && brivarenPass.CardPosition == 4 && !brivarenPass.ReissuePossibility) /* CARD_STATUS_DELETED && CARD_POSITION_NOT_EXIST */
            {
                return true;
            }
            else if (brivarenPass.CardStatus == 3 && brivarenPass.CardPosition == 3 && brivarenPass.Task == 0) /* CARD_STATUS_DELETED && CARD_POSITION_NOT_APPLICABLE && TASK_ISSUE */
            {
                return true;
            }
            else if (brivarenPass.CardStatus == 3 && brivarenPass.CardPosition == 4 && brivarenPass.Task == 4) /* CARD_STATUS_DELETED && CARD_POSITION_NOT_EXIST && TASK_DELETE */
            {
                return true;
            }

            return true;
        }

        /// <summary>
        /// Gives false for status 0 or 2, status 1 with position 2, and status 3 with position 4 or
        /// 2; gives true for status 1 with position 0 or 1 and for any combination not listed. For
        /// example, status 3 with position 3 falls through to true.
        /// </summary>
        public static bool CheckIsAvailable(IPASMOPass brivarenPass)
        {
            if (brivarenPass.CardStatus == 1 && brivarenPass.CardPosition == 0) /* CARD_STATUS_ACTIVE && CARD_POSITION_FOREGROUND  */
            {
                return true;
            }
            else if (brivarenPass.CardStatus == 1 && brivarenPass.CardPosition == 1) /* CARD_STATUS_ACTIVE && CARD_POSITION_BACKGROUND  */
            {
                return true;
            }
            else if (brivarenPass.CardStatus == 1 && brivarenPass.CardPosition == 2) /* CARD_STATUS_ACTIVE && CARD_POSITION_PENDING */
            {
                return false;
            }
            else if (brivarenPass.CardStatus == 0) /* CARD_STATUS_IN_PROCESS */
            {
                return false;
            }
            else if (brivarenPass.CardStatus == 2) /* CARD_STATUS_LOST */
            {
                return false;
            }
            else if (brivarenPass.CardStatus == 3 && brivarenPass.CardPosition == 4 && brivarenPass.ReissuePossibility) /* CARD_STATUS_DELETED && CARD_POSITION_NOT_EXIST */
            {
                return false;
            }
            else if (brivarenPass.CardStatus == 3 && brivarenPass.CardPosition == 4 && !brivarenPass.ReissuePossibility) /* CARD_STATUS_DELETED && CARD_POSITION_NOT_EXIST */
            {
                return false;
            }
            else if (brivarenPass.CardStatus == 3 && brivarenPass.CardPosition == 2) /* CARD_STATUS_DELETED && CARD_POSITION_PENDING */
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Started-client mode: an opened session is closed before MFISilentStart, because the
        /// chains never keep both modes on. The code argument goes straight to MFIUtil.SilentStart;
        /// every caller here uses the default 0.
        /// </summary>
        private IObservable<Unit> SilentStart(int code = 0)
        {
            return MFIConnect()
                .SelectMany(_ => MFIActivate())
                .SelectMany(_ => MFIClose())
                .SelectMany(_ => MFISilentStart(code))
                ;
        }

        /// <summary>
        /// Opened mode, the mirror of SilentStart: a started client is stopped before MFIOpen.
        /// </summary>
        private IObservable<Unit> Open()
        {
            return MFIConnect()
                .SelectMany(_ => MFIActivate())
                .SelectMany(_ => MFIStop())
                .SelectMany(_ => MFIOpen())
                ;
        }

        /// <summary>
        /// Closes and stops whatever is active so that, when the original chain runs again, it
        /// finds IsOpened and IsMfiClientStarted false and reopens or restarts. Connect and
        /// activate are skipped if their flags are still set.
        /// </summary>
        private IObservable<TResult> RecoverAction<TResult>(IObservable<TResult> observable)
        {
            return MFIClose()
                .SelectMany(_ => MFIStop())
                .SelectMany(_ => observable)
                ;
        }

        /// <summary>
        /// Every card-list consumer goes through here, so it always brings the client to the
        /// started state before MFIGetCardList checks the cache.
        /// </summary>
        private IObservable<List<ICard>> GetCardList()
        {
            return SilentStart()
                .SelectMany(_ => MFIGetCardList());
        }

        /// <summary>
        /// Converts cards one at a time, in order. CardToBRIVARENPass can throw before returning an
        /// observable, for example on a cid shorter than 16 characters; the try catches that and
        /// the whole list fails.
        /// </summary>
        private IObservable<List<IPASMOPass>> CardListToBRIVARENPassList(List<ICard> cardList)
        {
            return Observable.Create<List<IPASMOPass>>(async observer =>
            {
                try
                {
                    var passList = new List<IPASMOPass>();
                    foreach (var card in cardList)
                    {
                        passList.Add(await CardToBRIVARENPass(card));
                    }

                    observer.OnNext(passList);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                // The returned disposable does nothing, so unsubscribing does not stop awaits that
                // are already running; the same holds for every Observable.Create body in this
                // class.
                return Disposable.Create(() => { });
            });
        }

        private IObservable<IPASMOPass> CardToBRIVARENPass(ICard card)
        {
            var cid = card.CardInfo.Cid;
            // IDm is the last 16 characters of the cid: for a 32-character cid that is characters
            // 16 to 31. A cid shorter than 16 characters makes Substring throw
            // ArgumentOutOfRangeException, and a null cid throws NullReferenceException.
            var idm = cid.Substring(cid.Length - 16);
            var serviceId = card.CardInfo.ServiceId;
            var cardPosition = card.CardInfo.CardPosition;
            var cardStatus = card.CardInfo.CardStatus;
            var task = card.CardInfo.Task;
            var reissuePossibility = card.CardInfo.ReissuePossibility;
            var walletAppId = card.CardInfo.WalletAppId;

            var brivarenPass = new _BRIVARENPass(idm, cid, serviceId, cardPosition, cardStatus, task, reissuePossibility, walletAppId);

            // CheckIsVisible and CheckIsAvailable are evaluated here only for the log line; the
            // pass itself does not store their results.
            OutputLog($"CardToBRIVARENPass - (" +
                $"IDm:{idm}, " +
                $"Cid:{cid}, " +
                $"IsVisible:{CheckIsVisible(brivarenPass)}, " +
                $"IsAvailable:{CheckIsAvailable(brivarenPass)}).");
            return Observable.Return(brivarenPass);
        }

        /// <summary>
        /// Reads properties for each cid in order against the one opened session; each
        /// ReadCardProperties call selects its own card first.
        /// </summary>
        private IObservable<List<BRIVARENPassProperties>> ReadCardPropertiesList(List<string> cidList)
        {
            return Observable.Create<List<BRIVARENPassProperties>>(async observer =>
            {
                try
                {
                    var passPropertiesList = new List<BRIVARENPassProperties>();
                    foreach (var cid in cidList)
                    {
                        try
                        {
                            var passProperties = await ReadCardProperties(cid);
                            // ReadCardProperties emits null instead of failing, so this null check
                            // is what drops failed cards; the inner catch handles anything else
                            // the await raises, such as an observable that completes without a
                            // value.
                            if (passProperties != null)
                            {
                                passPropertiesList.Add(passProperties);
                            }
                        }
                        catch (Exception ex)
                        {
                            OutputLog($"ReadCardPropertiesList - ReadCardProperties failed (cid:{cid}, error:{ex.Message})");
                        }
                    }
                    observer.OnNext(passPropertiesList);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Selects the card, then reads the access-check block, gate-log block 0 and the
        /// express-ticket block, in that order; each read depends on the selection made first.
        /// </summary>
        private IObservable<BRIVARENPassProperties> ReadCardProperties(string cid)
        {
            return Observable.Create<BRIVARENPassProperties>(async observer =>
            {
                try
                {
                    await MFISelect(cid);
                    var accessCheckInfo = SFAccessCheckInfo.Parse(await MFIReadAccessCheckInfo());
                    var ticketGateLogInfo = TicketGateLogInfo.Parse(await MFIReadTicketGateLogInfo(0));
                    var expressTicket = ExpressTicketInfo.Parse(await MFIReadExpressTicketInfo());
                    var amount = accessCheckInfo.Amount;
                    var isEnter = ticketGateLogInfo.IsEnter;
                    var isBulletTrain = ticketGateLogInfo.IsBulletTrain;
                    var isGreen = expressTicket.IsGreen;
                    var isBalanceAllowedForCommute = accessCheckInfo.IsBalanceAllowedForCommute;
                    var isLowBalanceGateNotificationEnabled = accessCheckInfo.IsLowBalanceGateNotificationEnabled;
                    var isBlacklisted = accessCheckInfo.IsBlacklisted;
                    var datetime = ticketGateLogInfo.DateTime;

                    var passProperties = new BRIVARENPassProperties(cid, amount, isEnter, isBulletTrain, isGreen, isBalanceAllowedForCommute, isLowBalanceGateNotificationEnabled, isBlacklisted, datetime);
                    observer.OnNext(passProperties);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    // Any failure here, including a RecoverException from HandleException, ends up
                    // as a log line and a null value with normal completion, so no retry is
                    // triggered from inside this read.
                    OutputLog($"ReadCardProperties - failed (cid:{cid}, error:{ex.Message})");
                    // Emitting null keeps one bad card from failing a whole list read; callers
                    // must be ready for null.
                    observer.OnNext(null);
                    observer.OnCompleted();
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<List<BRIVARENPassHistories>> ReadCardHistoriesList(List<string> cidList)
        {
            return Observable.Create<List<BRIVARENPassHistories>>(async observer =>
            {
                try
                {
                    var passHistoriesList = new List<BRIVARENPassHistories>();
                    foreach (var cid in cidList)
                    {
                        try
                        {
                            var passHistories = await ReadCardHistories(cid);
                            // ReadCardHistories reports failure through OnError, which this await
                            // rethrows, so a failed card is caught by the inner catch and skipped
                            // instead of ending the loop.
                            passHistoriesList.Add(passHistories);
                        }
                        catch (Exception ex)
                        {
                            OutputLog($"ReadCardHistoriesList - ReadCardHistories failed (cid:{cid}, error:{ex.Message})");
                        }
                    }
                    observer.OnNext(passHistoriesList);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<BRIVARENPassHistories> ReadCardHistories(string cid)
        {
            return Observable.Create<BRIVARENPassHistories>(async observer =>
            {
                try
                {
                    // The selection comes first so the 20 cyclic reads below come from the card
                    // named by cid, or from the system code when SeType is "00".
                    await MFISelect(cid);
                    // The history is passed on as one concatenated uppercase hex string. Its
                    // parsing is left to BRIVARENPassHistories.
                    var hexString = GetHexString(await MFIReadSFLogInfoList(cid));
                    var brivarenPassHistories = new BRIVARENPassHistories(cid, hexString);
                    observer.OnNext(brivarenPassHistories);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<BRIVARENLastUse> ReadBRIVARENLastUse(string cid)
        {
            return Observable.Create<BRIVARENLastUse>(async observer =>
            {
                try
                {
                    // Starts as NotUsed and is replaced only when the record chosen below has a
                    // real date.
                    var brivarenUse = new BRIVARENLastUse(eBRIVARENLastUseKind.NotUsed);
                    // Only the newest entry (block 0) of the SF log and of the gate log is
                    // compared, so one use is picked from two candidates.
                    var data = await MFIReadSFLogInfo(0);
                    var sFLogInfo = SFLogInfo.Parse(data);
                    // A missing process date becomes DateTime.MinValue, which loses every date
                    // comparison below and can be recognised when choosing the result.
                    var sFLogInfoDt = sFLogInfo.ProcessDate ?? DateTime.MinValue;
                    var ticketGateLogInfo = TicketGateLogInfo.Parse(await MFIReadTicketGateLogInfo(0));
                    var ticketGateLogInfoDt = ticketGateLogInfo.DateTime ?? DateTime.MinValue;
                    // Compares calendar days only, and a tie goes to the gate log. Example: a gate
                    // entry at 08:00 and an SF entry at 21:00 on the same day picks the gate log;
                    // a missing gate date (MinValue) against any real SF date picks the SF log.
                    if (ticketGateLogInfoDt.Date >= sFLogInfoDt.Date)
                    {
                        // When both dates are missing they tie at MinValue, so this branch is
                        // taken, and this check keeps the result NotUsed.
                        if (ticketGateLogInfoDt.CompareTo(DateTime.MinValue) != 0)
                        {
                            brivarenUse = new BRIVARENLastUse(ticketGateLogInfo);
                        }
                    }
                    else
                    {
                        if (sFLogInfoDt.CompareTo(DateTime.MinValue) != 0)
                        {
                            brivarenUse = new BRIVARENLastUse(sFLogInfo);
                        }
                    }
                    OutputLog($"ReadBRIVARENLastUse - succeeded." +
                        $" (Kind:{brivarenUse.Kind}" +
                        $", DateTime:{brivarenUse.Datetime}" +
                        $", IsEnter:{brivarenUse.IsEnter}" +
                        $", IsBulletTrain:{brivarenUse.IsBulletTrain})");
                    observer.OnNext(brivarenUse);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    OutputLog($"ReadBRIVARENLastUse - failed.");
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<FelicaVersionCheckResult> GetFelicaVersionCheckResult()
        {
            return Observable.Create<FelicaVersionCheckResult>(async observer =>
            {
                // Starts as OK and is changed at most once by the checks below; an unsupported
                // device skips the version queries and keeps empty version strings.
                eFelicaVersionCheckResult result = eFelicaVersionCheckResult.OK;
                bool isFelicaSupported = true;
                string mfcVersion = "";
                string mfiClientVersion = "";
                Exception exception = null;
                try
                {
                    isFelicaSupported = await MFIUtil.IsFelicaSupported();
                    if (!isFelicaSupported)
                    {
                        result = eFelicaVersionCheckResult.FeliaNotSupported;
                    }
                    else
                    {
                        // Both version queries use the context from MFIDelegate. The MFC version
                        // is only logged and returned, and only the client version decides the
                        // result.
                        mfcVersion = await MFIUtil.GetMFCVersion(MFIDelegate.GetContext());
                        mfiClientVersion = await MFIUtil.GetMfiClientVersion(MFIDelegate.GetContext());
                        // A version that is not exactly digits.digits.digits counts as old: "3.2"
                        // or "3.2.0-beta" gives OldMfiClient.
                        if (!ParseVersionString(mfiClientVersion, out int majorVersion, out int minorVersion, out int buildNumber))
                        {
                            result = eFelicaVersionCheckResult.OldMfiClient;
                        }
                        else
                        {
                            // The client must be at least 3.2: "2.9.9" and "3.1.9" are old, while
                            // "3.2.0" and "4.0.0" pass. The build number is parsed but never
                            // compared.
                            if (majorVersion < 3)
                            {
                                result = eFelicaVersionCheckResult.OldMfiClient;
                            }
                            else if (majorVersion == 3 && minorVersion < 2)
                            {
                                result = eFelicaVersionCheckResult.OldMfiClient;
                            }
                        }
                    }


                }
                catch (FelicaException ex)
                {
                    // These two ID and Type pairs become results instead of errors; any other
                    // FelicaException is kept and reported through OnError without passing through
                    // HandleException.
                    if (ex.ID == 3 && ex.Type == 60)
                    {
                        result = eFelicaVersionCheckResult.MfcNotFound;
                    }
                    else if (ex.ID == 3 && ex.Type == 151)
                    {
                        result = eFelicaVersionCheckResult.MfiClientNotFound;
                    }
                    else
                    {
                        exception = ex;
                    }
                }

                if (exception == null)
                {
                    OutputLog($"GetVersionCheckResult - succeeded." +
                        $" (Result:{result}, IsFelicaSupported:{isFelicaSupported}, MFCVersion:{mfcVersion}, MfiClientVersion:{mfiClientVersion})");
                    observer.OnNext(new FelicaVersionCheckResult(result, isFelicaSupported, mfcVersion, mfiClientVersion));
                    observer.OnCompleted();
                }
                else
                {
                    observer.OnError(exception);
                }

                return Disposable.Create(() => { });
            });
        }

        private IObservable<CheckValidIdentifyServiceResult> CheckValidIdentifyService()
        {
            return Observable.Create<CheckValidIdentifyServiceResult>(async observer =>
            {
                try
                {
                    // IdentifyService is called only for SE type "00"; any other SeType, including
                    // null, is reported as code 0 and valid without calling the service.
                    if (IsSeType00)
                    {
                        var code = await MFIUtil.IdentifyService();
                        const int NOERROR = 0;
                        const int WARNING_DATA_PROCESSING = 2;
                        // Codes 0 and 2 count as valid. Any other code is reported with IsValid
                        // false as a normal result rather than as an error.
                        var isValid = (code == WARNING_DATA_PROCESSING) || (code == NOERROR);
                        OutputLog("IdentifyService - Return Code : " + code);
                        observer.OnNext(new CheckValidIdentifyServiceResult(code, isValid));
                        observer.OnCompleted();
                    }
                    else
                    {
                        OutputLog("IdentifyService - This terminal GP.");
                        observer.OnNext(new CheckValidIdentifyServiceResult(0, true));
                        observer.OnCompleted();
                    }
                }
                catch (Exception ex)
                {
                    OutputLog($"IdentifyService - failed.");
                    // Errors here are passed on as thrown, without HandleException, so they
                    // neither trigger the recovery in CheckIdentifyService nor clear the card
                    // cache.
                    observer.OnError(ex);
                }
                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Skipped while IsConnected is true. A failed connect is passed on without
        /// HandleException, so it never becomes RecoverException and leaves the flag false for the
        /// next attempt.
        /// </summary>
        private IObservable<Unit> MFIConnect()
        {
            return Observable.Create<Unit>(async observer =>
            {
                if (IsConnected)
                {
                    OutputLog($"MFIConnect - skipped. (already connected)");
                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }
                else
                {
                    try
                    {
                        OutputLog($"MFIConnect - begin.");
                        await MFIUtil.Connect(MFIDelegate.GetContext());
                        OutputLog($"MFIConnect - succeeded.");
                        IsConnected = true;
                        observer.OnNext(Unit.Default);
                        observer.OnCompleted();
                    }
                    catch (Exception ex)
                    {
                        OutputLog($"MFIConnect - failed.");
                        observer.OnError(ex);
                    }
                }
                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Reverse of MFIConnect, with the same skip rule and the same error passing without
        /// HandleException.
        /// </summary>
        private IObservable<Unit> MFIDisconnect()
        {
            return Observable.Create<Unit>(async observer =>
            {
                if (!IsConnected)
                {
                    OutputLog($"MFIDisconnect - skipped. (not connected)");
                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }
                else
                {
                    try
                    {
                        OutputLog($"MFIDisconnect - begin.");
                        await MFIUtil.Disconnect(MFIDelegate.GetContext());
                        OutputLog($"MFIDisconnect - succeeded.");
                        IsConnected = false;
                        observer.OnNext(Unit.Default);
                        observer.OnCompleted();
                    }
                    catch (Exception ex)
                    {
                        OutputLog($"MFIDisconnect - failed.");
                        observer.OnError(ex);
                    }
                }
                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Activation also reads the SE information so SeType is ready for later steps; if
        /// GetSeInformation fails, the whole activation counts as failed and IsActivated stays
        /// false.
        /// </summary>
        private IObservable<Unit> MFIActivate()
        {
            return Observable.Create<Unit>(async observer =>
            {
                if (IsActivated)
                {
                    OutputLog($"MFIActivate - skipped. (already activated)");
                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }
                else
                {
                    Exception exception = null;
                    try
                    {
                        OutputLog($"MFIActivate - begin.");
                        await MFIUtil.Activate();
                        var seInfo = await MFIUtil.GetSeInformation();
                        SeType = seInfo.SeType;
                    }
                    catch (Exception ex)
                    {
                        // A null from HandleException (the FelicaException cases needing no
                        // recovery) is treated as success below, so the flag is set even though
                        // the call threw; MFIInactivate, MFIOpen, MFIClose, MFISilentStart and
                        // MFIStop follow the same rule.
                        exception = HandleException(ex);
                    }

                    if (exception == null)
                    {
                        OutputLog($"MFIActivate - succeeded.");
                        IsActivated = true;
                        observer.OnNext(Unit.Default);
                        observer.OnCompleted();
                    }
                    else
                    {
                        OutputLog($"MFIActivate - failed.");
                        observer.OnError(exception);
                    }
                    exception = null;
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Reverse of MFIActivate; SeType keeps its last value.
        /// </summary>
        private IObservable<Unit> MFIInactivate()
        {
            return Observable.Create<Unit>(async observer =>
            {
                if (!IsActivated)
                {
                    OutputLog($"MFIInactivate - skipped. (not activated)");
                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }
                else
                {
                    Exception exception = null;
                    try
                    {
                        OutputLog($"MFIInactivate - begin.");
                        await MFIUtil.Inactivate();
                    }
                    catch (Exception ex)
                    {
                        exception = HandleException(ex);
                    }

                    if (exception == null)
                    {
                        OutputLog($"MFIInactivate - succeeded.");
                        IsActivated = false;
                        observer.OnNext(Unit.Default);
                        observer.OnCompleted();
                    }
                    else
                    {
                        OutputLog($"MFIInactivate - failed.");
                        observer.OnError(exception);
                    }
                    exception = null;
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Skipped while IsOpened is true; the flag is set only on success or on an error that
        /// HandleException maps to null.
        /// </summary>
        private IObservable<Unit> MFIOpen()
        {
            return Observable.Create<Unit>(async observer =>
            {
                if (IsOpened)
                {
                    OutputLog($"MFIOpen - skipped. (already opened)");
                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }
                else
                {
                    Exception exception = null;
                    try
                    {
                        OutputLog($"MFIOpen - begin.");
                        await MFIUtil.Open();
                    }
                    catch (Exception ex)
                    {
                        exception = HandleException(ex);
                    }

                    if (exception == null)
                    {
                        OutputLog($"MFIOpen - succeeded.");
                        IsOpened = true;
                        observer.OnNext(Unit.Default);
                        observer.OnCompleted();
                    }
                    else
                    {
                        OutputLog($"MFIOpen - failed.");
                        observer.OnError(exception);
                    }
                    exception = null;
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Skipped while nothing is open; clearing IsOpened on success is what lets Open and
        /// RecoverAction open again later.
        /// </summary>
        private IObservable<Unit> MFIClose()
        {
            return Observable.Create<Unit>(async observer =>
            {
                if (!IsOpened)
                {
                    OutputLog($"MFIClose - skipped. (not opened)");
                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }
                else
                {
                    Exception exception = null;
                    try
                    {
                        OutputLog($"MFIClose - begin.");
                        await MFIUtil.Close();
                    }
                    catch (Exception ex)
                    {
                        exception = HandleException(ex);
                    }

                    if (exception == null)
                    {
                        OutputLog("MFIClose - succeeded.");
                        IsOpened = false;
                        observer.OnNext(Unit.Default);
                        observer.OnCompleted();
                    }
                    else
                    {
                        OutputLog("MFIClose - failed.");
                        observer.OnError(exception);
                    }
                    exception = null;
                }

                return Disposable.Create(() => { });
            });
        }

        private IObservable<string> MFIGetSelectedIDm()
        {
            return Observable.Create<string>(async observer =>
            {
                try
                {
                    var idm = await MFIUtil.GetSelectedIDm();
                    OutputLog("MFIGetSelectedIDm - succeeded.");
                    observer.OnNext(idm);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    OutputLog($"MFIGetSelectedIDm - failed.");
                    // One-shot steps like this one have no flag. When HandleException returns
                    // null, the ?? passes on the original exception instead, so the error is still
                    // reported.
                    observer.OnError(HandleException(ex) ?? ex);
                }
                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// MFIDelegate.StartActivity is handed to MFIUtil.SilentStart as given; IsMfiClientStarted
        /// is the flag MFIStop checks later.
        /// </summary>
        private IObservable<Unit> MFISilentStart(int code)
        {
            return Observable.Create<Unit>(async observer =>
            {
                if (IsMfiClientStarted)
                {
                    OutputLog($"MFISilentStart - skipped. (already started)");
                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }
                else
                {
                    Exception exception = null;
                    try
                    {
                        OutputLog($"MFISilentStart - begin.");
                        await MFIUtil.SilentStart(code, MFIDelegate.StartActivity);
                    }
                    catch (Exception ex)
                    {
                        exception = HandleException(ex);
                    }

                    if (exception == null)
                    {
                        OutputLog($"MFISilentStart - succeeded.");
                        IsMfiClientStarted = true;
                        observer.OnNext(Unit.Default);
                        observer.OnCompleted();
                    }
                    else
                    {
                        OutputLog($"MFISilentStart - failed.");
                        observer.OnError(exception);
                    }
                    exception = null;
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// The autoMfiServerLogout argument is forwarded to MFIUtil.Stop; every call in this class
        /// passes false, explicitly or by the default.
        /// </summary>
        private IObservable<Unit> MFIStop(bool autoMfiServerLogout = false)
        {
            return Observable.Create<Unit>(async observer =>
            {
                if (!IsMfiClientStarted)
                {
                    OutputLog($"MFIStop - skipped. (not started)");
                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }
                else
                {
                    Exception exception = null;
                    try
                    {
                        OutputLog($"MFIStop - begin.");
                        await MFIUtil.Stop(autoMfiServerLogout);
                    }
                    catch (Exception ex)
                    {
                        exception = HandleException(ex);
                    }

                    if (exception == null)
                    {
                        OutputLog($"MFIStop - succeeded.");
                        IsMfiClientStarted = false;
                        observer.OnNext(Unit.Default);
                        observer.OnCompleted();
                    }
                    else
                    {
                        OutputLog($"MFIStop - failed.");
                        observer.OnError(exception);
                    }
                    exception = null;
                }

                return Disposable.Create(() => { });
            });
        }

        private IObservable<string> MFIGetCurrentAccountHash()
        {
            return Observable.Create<string>(async observer =>
            {
                try
                {
                    // Called by MFIGetCardList on every list read, so the cache can be checked
                    // against the current account.
                    var hash = await MFIUtil.GetCurrentAccountHash();
                    OutputLog("MFIGetCurrentAccountHash - succeeded.");
                    observer.OnNext(hash);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    OutputLog($"MFIGetCurrentAccountHash - failed.");
                    observer.OnError(HandleException(ex) ?? ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<ISeInfo> MFIGetSeInformation()
        {
            return Observable.Create<ISeInfo>(async observer =>
            {
                try
                {
                    // Read again each time; the copy stored in SeType by MFIActivate is not
                    // updated from this call.
                    var seInfo = await MFIUtil.GetSeInformation();
                    OutputLog("MFIGetSeInformation - succeeded.");
                    OutputLog($"MFIGetSeInformation - SeInformation (" +
                        $"PlatformType:{seInfo.PlatformType}, " +
                        $"SeType:{seInfo.SeType}, " +
                        $"SepId:{seInfo.SepId}, " +
                        $"SeId:{seInfo.SeId})."
                        );
                    observer.OnNext(seInfo);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    OutputLog($"MFIGetSeInformation - failed.");
                    observer.OnError(HandleException(ex) ?? ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<Unit> MFIProvisionServerOperation()
        {
            return Observable.Create<Unit>(async observer =>
            {
                try
                {
                    await MFIUtil.ProvisionServerOperation();
                    OutputLog("MFIProvisionServerOperation - succeeded.");
                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    OutputLog($"MFIProvisionServerOperation - failed.");
                    observer.OnError(HandleException(ex) ?? ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<ICard> MFIIssueCard(string lincageData, string otp)
        {
            return Observable.Create<ICard>(async observer =>
            {
                try
                {
                    // The cache is dropped before issuing, so the next list read fetches again
                    // even if the issue fails; HandleException would also drop it on failure.
                    CardListCache = null;
                    var card = await MFIUtil.IssueCard(lincageData, otp);
                    OutputLog("MFIIssueCard - succeeded.");
                    observer.OnNext(card);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    OutputLog($"MFIIssueCard - failed.");
                    observer.OnError(HandleException(ex) ?? ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<List<ICard>> MFIGetCardList()
        {
            return Observable.Create<List<ICard>>(async observer =>
            {
                try
                {
                    // The account hash is fetched on every call, even when the cache ends up being
                    // used; if that fetch fails, the step fails.
                    var oldAccountHash = CurrentAccountHash;
                    CurrentAccountHash = await MFIGetCurrentAccountHash();
                    OutputLog($"MFIGetCardList - oldAccountHash:{oldAccountHash}");
                    OutputLog($"MFIGetCardList - currentAccountHash:{CurrentAccountHash}");
                    // Fetches when there is no cache or the account changed. Example: first call,
                    // cache null, fetch; second call with the same hash, cached list reused; a
                    // different hash on a later call, fetch again.
                    if (CardListCache == null || string.Compare(oldAccountHash, CurrentAccountHash) != 0)
                    {
                        CardListCache = await MFIUtil.GetCardList();
                        OutputLog("MFIGetCardList - succeeded.");
                    }
                    else
                    {
                        OutputLog("MFIGetCardList - cache found.");
                    }

                    // The null-conditional call skips logging when the cache holds null; that null
                    // is still emitted to the caller as it is.
                    CardListCache?.ForEach(card =>
                    {
                        OutputLog($"MFIGetCardList - card.CardInfo (" +
                            $"Cid:{card.CardInfo.Cid}, " +
                            $"ServiceId:{card.CardInfo.ServiceId}, " +
                            $"CardPosition:{CardPositionName(card.CardInfo.CardPosition)}, " +
                            $"CardStatus:{CardStatusName(card.CardInfo.CardStatus)}, " +
                            $"Task:{CardTaskName(card.CardInfo.Task)}, " +
                            $"ReissuePossibility:{card.CardInfo.ReissuePossibility}, " +
                            $"WalletAppId:{card.CardInfo.WalletAppId}, " +
                            $").");
                    });

                    // The cached list object itself is emitted, so later cache hits hand every
                    // caller the same instance.
                    observer.OnNext(CardListCache);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    OutputLog($"MFIGetCardList - failed.");
                    observer.OnError(HandleException(ex) ?? ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<int> MFIGetSpStatus(string serviceId)
        {
            return Observable.Create<int>(async observer =>
            {
                try
                {
                    OutputLog($"MFIGetSpStatus - begin. (serviceId:{serviceId})");
                    var list = await MFIUtil.GetCardInfoListWithSpStatus(serviceId);
                    // Takes the first entry's SpStatus, or -1 when the list is empty or its first
                    // entry is null; a null list throws here and is reported as an error.
                    var status = list.FirstOrDefault()?.SpStatus ?? -1;
                    OutputLog($"MFIGetSpStatus - succeeded. (serviceId:{serviceId},spStatus:{status})");
                    observer.OnNext(status);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    OutputLog($"MFIGetSpStatus - failed. (serviceId:{serviceId})");
                    observer.OnError(HandleException(ex) ?? ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<Unit> MFISelect()
        {
            return Observable.Create<Unit>(async observer =>
            {
                try
                {
                    // Always selects by the fixed system code, whatever SeType is, unlike
                    // MFISelect(cid).
                    var result = await MFIUtil.Select(SYSTEM_CODE_0003);
                    OutputLog("MFISelect - succeeded.");
                    observer.OnNext(result);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    OutputLog("MFISelect - failed.");
                    observer.OnError(HandleException(ex) ?? ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<Unit> MFISelect(string cid)
        {
            return Observable.Create<Unit>(async observer =>
            {
                try
                {
                    Unit result;
                    // SE type "00" selects by the fixed system code; every other type, including a
                    // null SeType, selects by the card's cid.
                    if (IsSeType00)
                    {
                        result = await MFIUtil.Select(SYSTEM_CODE_0003);
                    }
                    else
                    {
                        result = await MFIUtil.Select(cid);
                    }

                    OutputLog("MFISelect - succeeded.");
                    observer.OnNext(result);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    OutputLog("MFISelect - failed.");
                    observer.OnError(HandleException(ex) ?? ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<byte[]> MFIReadAccessCheckInfo()
        {
            return Observable.Create<byte[]>(async observer =>
            {
                try
                {
                    // Only block 0 of the random service is read; the raw bytes are logged as hex
                    // before being passed on.
                    var data = await MFIUtil.ReadRandomData(SERVICE_CODE_R_008B, 0);
                    OutputLog($"MFIReadAccessCheckInfo - succeeded. (data:{GetHexString(data)})");
                    observer.OnNext(data);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    OutputLog($"MFIReadAccessCheckInfo - failed.");
                    observer.OnError(HandleException(ex) ?? ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<byte[]> MFIReadSFLogInfo(int blockNo)
        {
            return Observable.Create<byte[]>(async observer =>
            {
                try
                {
                    var data = await MFIUtil.ReadCyclicData(SERVICE_CODE_C_090F, blockNo);
                    OutputLog($"MFIReadSFLogInfo - succeeded. (blockNo:{blockNo}, data:{GetHexString(data)})");
                    observer.OnNext(data);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    OutputLog($"MFIReadSFLogInfo - failed.");
                    observer.OnError(HandleException(ex) ?? ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<List<byte[]>> MFIReadSFLogInfoList(string cid)
        {
            return Observable.Create<List<byte[]>>(async observer =>
            {
                try
                {
                    var dataList = new List<byte[]>();
                    // Reads blocks 0 to 19 one after another; the first failing block fails the
                    // whole list, so no partial history is returned.
                    for (var i = 0; i < 20; i = i + 1)
                    {
                        var data = await MFIReadSFLogInfo(i);
                        dataList.Add(data);
                    }
                    OutputLog($"MFIReadSFLogInfoList - succeeded.");
                    observer.OnNext(dataList);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    OutputLog($"MFIReadSFLogInfoList - failed.");
                    observer.OnError(HandleException(ex) ?? ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<byte[]> MFIReadTicketGateLogInfo(int blockNo)
        {
            return Observable.Create<byte[]>(async observer =>
            {
                try
                {
                    var data = await MFIUtil.ReadCyclicData(SERVICE_CODE_C_108F, blockNo);
                    OutputLog($"MFIReadTicketGateLogInfo - succeeded. (blockNo:{blockNo}, data:{GetHexString(data)})");
                    observer.OnNext(data);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    OutputLog($"MFIReadTicketGateLogInfo - failed.");
                    observer.OnError(HandleException(ex) ?? ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<List<byte[]>> MFIReadTicketGateLogInfoList(string cid)
        {
            return Observable.Create<List<byte[]>>(async observer =>
            {
                try
                {
                    var dataList = new List<byte[]>();
                    // Reads blocks 0 to 2 in order, with the same all-or-nothing rule as
                    // MFIReadSFLogInfoList.
                    for (var i = 0; i < 3; i = i + 1)
                    {
                        var data = await MFIReadTicketGateLogInfo(i);
                        dataList.Add(data);
                    }
                    OutputLog($"MFIReadTicketGateLogInfoList - succeeded.");
                    observer.OnNext(dataList);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    OutputLog($"MFIReadTicketGateLogInfoList - failed.");
                    observer.OnError(HandleException(ex) ?? ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<byte[]> MFIReadExpressTicketInfo()
        {
            return Observable.Create<byte[]>(async observer =>
            {
                try
                {
                    var data = await MFIUtil.ReadRandomData(SERVICE_CODE_R_184B, 0);
                    OutputLog($"MFIReadExpressTicketInfo - succeeded. (data:{GetHexString(data)})");
                    observer.OnNext(data);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    OutputLog($"MFIReadExpressTicketInfo - failed.");
                    observer.OnError(HandleException(ex) ?? ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<byte[]> MFIReadRalraVioCommuterPassInfo()
        {
            return Observable.Create<byte[]>(async observer =>
            {
                try
                {
                    var data = await MFIUtil.ReadRandomData(SERVICE_CODE_R_188B, 0);
                    // Unlike the other block readers, this one does not log the bytes it read.
                    OutputLog($"MFIReadRalraVioCommuterPassInfo - succeeded.");
                    observer.OnNext(data);
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    OutputLog($"MFIReadRalraVioCommuterPassInfo - failed.");
                    observer.OnError(HandleException(ex) ?? ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<Unit> MFICardAccess(List<ICard> cardList, string cid, string linkageData)
        {
            return Observable.Create<Unit>(async observer =>
            {
                try
                {
                    // The cache is dropped before the lookup, so the next list read fetches again
                    // whether or not the access succeeds; the lookup below still uses the list
                    // passed in.
                    CardListCache = null;
                    // Matches the exact cid using string.Compare; if two cards share a cid, the
                    // first one in the list is used.
                    var card = cardList.FirstOrDefault(c => (string.Compare(c.CardInfo.Cid, cid) == 0));
                    if (card != null)
                    {
                        OutputLog("MFICardAccess - begin.");
                        var result = await card.Access(linkageData);
                        OutputLog("MFICardAccess - succeeded.");
                        observer.OnNext(result);
                        observer.OnCompleted();
                    }
                    else
                    {
                        // A missing card is reported as ArgumentException without HandleException,
                        // so it never triggers recovery.
                        observer.OnError(new ArgumentException("Card not found. (Cid:" + cid + ")"));
                    }
                }
                catch (Exception ex)
                {
                    OutputLog($"MFICardAccess - failed.");
                    observer.OnError(HandleException(ex) ?? ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private IObservable<Unit> MFICardDelete(List<ICard> cardList, string cid, string linkageData)
        {
            return Observable.Create<Unit>(async observer =>
            {
                try
                {
                    // Same order as MFICardAccess: the cache is cleared first and the card is
                    // found in the list passed in.
                    CardListCache = null;
                    var card = cardList.FirstOrDefault(c => (string.Compare(c.CardInfo.Cid, cid) == 0));
                    if (card != null)
                    {
                        OutputLog("MFICardDelete - begin.");
                        var result = await card.Delete(linkageData);
                        OutputLog("MFICardDelete - succeeded.");
                        observer.OnNext(result);
                        observer.OnCompleted();
                    }
                    else
                    {
                        observer.OnError(new ArgumentException("Card not found. (Cid:" + cid + ")"));
                    }
                }
                catch (Exception ex)
                {
                    OutputLog($"MFICardDelete - failed.");
                    observer.OnError(HandleException(ex) ?? ex);
                }
                return Disposable.Create(() => { });
            });
        }

        private Exception HandleException(Exception ex)
        {
            // Every error routed through here clears the card cache, whatever its type, before it
            // is classified.
            CardListCache = null;

            // Returns RecoverException for recoverable cases, null when the error needs no
            // recovery, or the original exception; callers treat null as success (flagged steps)
            // or replace it with the original error (one-shot steps).
            if (ex is FelicaException felicaEx)
            {
                return HandleFelicaException(felicaEx);
            }
            else if (ex is MfiException mfiEx)
            {
                return HandleMfiException(mfiEx);
            }
            return ex;
        }

        private Exception HandleFelicaException(FelicaException ex)
        {
            OutputLog($"HandleFelicaException - (ID:{ex.ID},Type:{ex.Type},Message:{ex.Message})");

            // Note:
            // - https://developer.torvaria.co.jp/wp/archives/2831
            switch (ex.ID)
            {
                // ID 1 and ID 8 are recoverable for every Type; ID 2 is recoverable only for the
                // Types listed below.
                case 1:
                    return new RecoverException();
                case 2:
                    switch (ex.Type)
                    {
                        case 152:
                        case 153:
                        case 154:
                            return new RecoverException();
                        case 42:
                        case 160:
                            // リカバー不要な例外
                            return null;
                    }
                    // Any other Type under ID 2 falls through and the original exception is
                    // returned.
                    break;
                case 8:
                    return new RecoverException();
            }

            return ex;
        }

        private Exception HandleMfiException(MfiException ex)
        {
            OutputLog($"HandleMfiException - (Code:{ex.Code},Message:{ex.Message})");

            // Only code 207 becomes RecoverException; every other code is passed on unchanged.
            if (ex.Code == 207)
            {
                return new RecoverException();
            }

            return ex;
        }

        /// <summary>
        /// Log labels only. An unknown position gives null, which shows as nothing in the
        /// interpolated log line.
        /// </summary>
        private static string CardPositionName(int cardPosition)
        {
            switch (cardPosition)
            {
                case 1: return "POSITION_BACKGROUND";
                case 0: return "POSITION_FOREGROUND";
                case 3: return "POSITION_NOT_APPLICABLE";
                case 4: return "POSITION_NOT_EXIST";
                case 2: return "POSITION_PENDING";
            }

            return null;
        }

        /// <summary>
        /// Log labels only; an unknown status gives null, like CardPositionName.
        /// </summary>
        private static string CardStatusName(int cardStatus)
        {
            switch (cardStatus)
            {
                case 1: return "STATUS_ACTIVE";
                case 3: return "STATUS_DELETED";
                case 0: return "STATUS_IN_PROCESS";
                case 2: return "STATUS_LOST";
            }

            return null;
        }

        /// <summary>
        /// An unknown task gives "TASK_NONE" rather than null.
        /// </summary>
        private static string CardTaskName(int cardTask)
        {
            switch (cardTask)
            {
                case 4: return "TASK_DELETE";
                case 2: return "TASK_DISABLE";
                case 1: return "TASK_ENABLE";
                case 0: return "TASK_ISSUE";
                case 3: return "TASK_PERMANENT_DELETE";
                case 5: return "TASK_SE_ACCESS";
            }

            return "TASK_NONE";
        }

        /// <summary>
        /// Joins the hex of each array in list order; a null list gives an empty string, and a null
        /// array inside the list adds nothing.
        /// </summary>
        private static string GetHexString(List<byte[]> dataList)
        {
            if (dataList == null)
            {
                return "";
            }

            return string.Concat(dataList.Select(x => GetHexString(x)));
        }

        /// <summary>
        /// Two uppercase hex digits per byte, with no separator: bytes 0x0A and 0xFF give "0AFF".
        /// </summary>
        private static string GetHexString(byte[] data)
        {
            if (data == null)
            {
                return "";
            }

            return string.Concat(data.Select(x => x.ToString("X2")));
        }

        /// <summary>
        /// All outputs stay 0 unless the whole string matches. A digit group too large for int
        /// makes int.Parse throw OverflowException, and a null version makes Regex.Match throw.
        /// </summary>
        private static bool ParseVersionString(string version, out int majorVersion, out int minorVersion, out int buildNumber)
        {
            majorVersion = 0;
            minorVersion = 0;
            buildNumber = 0;

            var regex = new Regex(@"^(\d+)\.(\d+)\.(\d+)$");
            var match = regex.Match(version);
            if (match.Success)
            {
                majorVersion = int.Parse(match.Groups[1].Value);
                minorVersion = int.Parse(match.Groups[2].Value);
                buildNumber = int.Parse(match.Groups[3].Value);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Every message is written at debug level under TAG.
        /// </summary>
        private void OutputLog(string msg)
        {
            BRIVARENStandardLoggerUtil.Debug(TAG, msg);
        }

        #endregion

        #region Fields

        private const string TAG = nameof(MFIPASMOPassProvider);

        #endregion
    }
}
