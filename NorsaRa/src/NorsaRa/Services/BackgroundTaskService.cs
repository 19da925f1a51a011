/*
 * Runs an async action while tracking a busy flag, and pushes progress, message and error events
 * to subscribers through a single Rx subject. ExecuteBackGroundTask sets the flags, emits a
 * Progress event to show the indicator, awaits the action, turns any exception into an Error
 * event, and in its finally block clears the flags and emits a Progress event that hides it.
 * ResumeProgress re-emits the remembered state while a task runs. PostEvent pushes arbitrary
 * events through the same stream.
 */
using System;
using System.Reactive.Subjects;
using System.Threading.Tasks;

namespace NorsaRa.Services
{
    #region BackgroundTaskSerivceEventArgs
    public sealed class BackgroundTaskServiceEventArgs
    {
        /// <summary>
        /// ShowProgress and EventTypeShowMessageDialog share the values of Progress and Message, so
        /// either name matches the same events.
        /// </summary>
        public enum eEventType
        {
            Progress,
            Message,
            Error,
            ShowProgress = Progress,
            EventTypeShowMessageDialog = Message
        }

        public BackgroundTaskServiceEventArgs.eEventType EventType { get; }
        public bool ShowProgress { get; }
        public string Title { get; }
        public string Message { get; }
        public Exception Error { get; }

        public BackgroundTaskServiceEventArgs(BackgroundTaskServiceEventArgs.eEventType eventType, bool showProgress = false, string title = null, string message = null, Exception error = null)
        {
            this.EventType = eventType;
            this.ShowProgress = showProgress;
            this.Title = title;
            this.Message = message;
            this.Error = error;
        }
    }
    #endregion

    #region BackgroundTaskService
    public class BackgroundTaskService : IBackgroundTaskService
    {
        /// <summary>
        /// The subject is both the sink the methods push into and the source exposed as Event. No
        /// code here completes it.
        /// </summary>
        private Subject<BackgroundTaskServiceEventArgs> EventSubject_ { get; } = new Subject<BackgroundTaskServiceEventArgs>();
        public IObservable<BackgroundTaskServiceEventArgs> Event
        {
            get
            {
                return EventSubject_;
            }
        }

        public bool IsProcessing
        {
            get { return IsProcessing_; }
        }

        private bool IsProcessing_ { get; set; }

        /// <summary>
        /// Holds the running task's showProgress argument for ResumeProgress, and is reset to false
        /// when the task ends.
        /// </summary>
        private bool ResumeShowProgress_ { get; set; }

        public void PostEvent(BackgroundTaskServiceEventArgs eventArgs)
        {
            EventSubject_.OnNext(eventArgs);
        }

        /// <summary>
        /// Does nothing once the finally block has cleared IsProcessing_, so a late call cannot
        /// bring the indicator back.
        /// </summary>
        public void ResumeProgress()
        {
            if (IsProcessing_)
            {
                EventSubject_.OnNext(new BackgroundTaskServiceEventArgs(BackgroundTaskServiceEventArgs.eEventType.Progress, ResumeShowProgress_));
            }
        }

        public async Task ExecuteBackGroundTask(Func<Task> action, bool showProgress = true)
        {
            IsProcessing_ = true;
            ResumeShowProgress_ = showProgress;
            if (showProgress)
            {
                EventSubject_.OnNext(new BackgroundTaskServiceEventArgs(BackgroundTaskServiceEventArgs.eEventType.Progress, showProgress));
            }
            try
            {
                await action();
            }
            catch (Exception ex)
            {
				// The exception is reported only as an Error event and not rethrown, so the
				// awaiting caller sees normal completion.
				EventSubject_.OnNext(new BackgroundTaskServiceEventArgs(BackgroundTaskServiceEventArgs.eEventType.Error, false, error: ex));
			}
            finally
            {
                IsProcessing_ = false;
                ResumeShowProgress_ = false;
                if (showProgress)
                {
                    EventSubject_.OnNext(new BackgroundTaskServiceEventArgs(BackgroundTaskServiceEventArgs.eEventType.Progress, false));
                }
            }
        }
    }
    #endregion

}
