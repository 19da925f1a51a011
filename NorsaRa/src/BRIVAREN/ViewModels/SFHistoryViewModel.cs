/*
 * Loads the current card's usage history from ISFHistoryService and converts each record into an
 * SFHistoryItem in SFHistoryItemList. It reports back to the view through two Unit streams:
 * ShowSFHistoryListStream fires after a load that does not throw, and DismissRefreshingStream
 * fires at the end of every attempt. The work runs inside ExecuteBusyBackGroundTask, which
 * receives the showProgress flag. An SFHistoryException becomes a message event posted to
 * IBackgroundTaskService, while other exceptions pass out of the try block.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using BRIVAREN.Dependency;
using BRIVAREN.Exception;
using BRIVAREN.Models;
using BRIVAREN.Util;
using NorsaRa.Services;
using System.Reactive.Disposables;

namespace BRIVAREN.ViewModels
{
    public class SFHistoryViewModel: Base.BRIVARENViewModelBase
	{
        /// <summary>
        /// Each load with a non-null History assigns a new list instead of clearing the old one, so
        /// a reference taken before the reload keeps the earlier items.
        /// </summary>
        public List<SFHistoryItem> SFHistoryItemList { get; set; }

        /// <summary>
        /// The subject is private so only this class can emit, and the view sees it only through
        /// the read-only stream below.
        /// </summary>
        Subject<System.Reactive.Unit> ShowSFHistoryListSubject_ = new Subject<System.Reactive.Unit>();
        public IObservable<System.Reactive.Unit> ShowSFHistoryListStream => ShowSFHistoryListSubject_;
        Subject<System.Reactive.Unit> DismissRefreshingSubject_ = new Subject<System.Reactive.Unit>();
        public IObservable<System.Reactive.Unit> DismissRefreshingStream => DismissRefreshingSubject_;

        /// <summary>
        /// Only the injecting constructor sets this, and LoadSFHistory dereferences it, so that
        /// method needs an instance built with that constructor.
        /// </summary>
        private ISFHistoryService SFHistoryService_ { get; set; }

        public SFHistoryViewModel()
        {
        }

        public SFHistoryViewModel(ISFHistoryService sfHistoryService)
		{
            SFHistoryService_ = sfHistoryService;
        }

        public async Task LoadSFHistory(bool showProgress = false)
        {
            await ExecuteBusyBackGroundTask(async () =>
            {
                try
                {
                    // The card identifier is read from the AppState singleton at load time, so the
                    // history follows whichever card is current when the load runs.
                    var brivarenIdm = AppState.GetInstance().CurrentBRIVARENCardIdm;
                    UsageHistory usageHistory = await SFHistoryService_.LoadSFHistoryListByAPIAsync(brivarenIdm);
                    if (usageHistory != null)
                    {
                        if (usageHistory.History != null)
                        {
                            SFHistoryItemList = new List<SFHistoryItem>();

                            foreach (UsageHistoryRecord usageHistoryRecord in usageHistory.History.Record)
                            {
                                SFHistoryItem sfHistoryItem = new SFHistoryItem()
                                {
                                    Valid = usageHistoryRecord.Valid,
                                    ErrorMessage = usageHistoryRecord.ErrorMessage,
                                    IrDate = usageHistoryRecord.Date,
                                    IrKind1 = usageHistoryRecord.Type1,
                                    IrKind2 = usageHistoryRecord.Type2,
                                    IrStation1 = usageHistoryRecord.Place1,
                                    IrStation2 = usageHistoryRecord.Place2,
                                    IrBalance = usageHistoryRecord.Balance,
                                    IrDifference = usageHistoryRecord.Amount

                                };
                                SFHistoryItemList.Add(sfHistoryItem);

                            }
                        }
                    }
                    // This also fires when the response or its History is null, and in that case
                    // SFHistoryItemList is left as the previous load set it.
                    ShowSFHistoryListSubject_.OnNext(System.Reactive.Unit.Default);

                }
                catch (SFHistoryException e)
                {
                    // The background task service is resolved from the container only when an
                    // error occurs.
                    var backgroundTaskService = BRIVARENStandardDIContainer.Container.GetInstance<IBackgroundTaskService>();
                    // Only SFHistoryException is turned into a posted message here, and any other
                    // exception type propagates out of this block.
                    backgroundTaskService.PostEvent(new BackgroundTaskServiceEventArgs(BackgroundTaskServiceEventArgs.eEventType.Message, false, "", e.SFHistoryErrorMessage, null));

                }
                finally
                {
                    // This signals the end of refreshing on success, after a caught error and
                    // after an uncaught one, so a refresh indicator is dismissed in every case.
                    DismissRefreshingSubject_.OnNext(System.Reactive.Unit.Default);
                }


            }, showProgress);
        }


    }
}
