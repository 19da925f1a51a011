/*
 * Bridges an Android activity launch through the ReactiveUI message bus. StartActivity publishes
 * the intent under the request contract and turns the next Code or Error event on the response
 * contract into an observable result. MFIStartActivityEventArgs carries one of three payload
 * kinds, an intent, a result code or an error. If nothing ever sends a Code or Error response, the
 * observable never emits.
 */
using Android.Content;
using ReactiveUI;
using System;
using System.Reactive.Linq;
using NorsaRa.Services;
using System.Reactive.Disposables;

namespace NorsaRa.Platform
{
    public class MFIStartActivityEventArgs
    {
        public enum eEventType
        {
            Intent, Code, Error
        }

        public eEventType EventType { get; }
        public Intent Intent { get; }
        public int Code { get; }
        public Exception Error { get; }
        public const string MFIStartActivityRequestEvent = "MFIStartActivityRequestEvent";
        public const string MFIStartActivityResponseEvent = "MFIStartActivityResponseEvent";

        /// <summary>
        /// Only the member that matches eventType is meaningful; the others keep their defaults of
        /// null or 0.
        /// </summary>
        public MFIStartActivityEventArgs(eEventType eventType, Intent intent = null, int code = 0, Exception error = null)
        {
            EventType = eventType;
            Intent = intent;
            Code = code;
            Error = error;
        }

    }

    public class MFIDelegate : IMFIDelegate
    {
        public Android.Content.Context GetContext()
        {
            return Android.App.Application.Context;
        }

        public IObservable<int> StartActivity(Intent intent)
        {
            // Nothing is sent until subscription, and each subscription sends its own request.
            return Observable.Create<int>(observer =>
            {
                // Listening starts before the request is sent, so a reply cannot arrive
                // unobserved; Intent events are dropped so a request is never taken as its own
                // reply.
                var disposable = MessageBus.Current.Listen<MFIStartActivityEventArgs>(MFIStartActivityEventArgs.MFIStartActivityResponseEvent)
                     .Where(eventArgs => eventArgs.EventType != MFIStartActivityEventArgs.eEventType.Intent)
                     .Do(eventArgs => { })
                     .Subscribe(eventArgs =>
                     {
                         // A Code response yields the code and then completes; an Error response
                         // ends the sequence with that exception.
                         if (eventArgs.EventType == MFIStartActivityEventArgs.eEventType.Code)
                         {
                             observer.OnNext(eventArgs.Code);
                             observer.OnCompleted();
                         }
                         else if (eventArgs.EventType == MFIStartActivityEventArgs.eEventType.Error)
                         {
                             observer.OnError(eventArgs.Error);
                         }
                     });

                MessageBus.Current.SendMessage(new MFIStartActivityEventArgs(MFIStartActivityEventArgs.eEventType.Intent, intent: intent), MFIStartActivityEventArgs.MFIStartActivityRequestEvent);
                // Disposing the subscription stops listening for responses.
                return disposable;
            });

        }

    }
}
