/*
 * Relays Mesia client events through one Rx Subject: PostEvent hands each event synchronously to
 * the current subscribers of Event, and later subscribers never see earlier events.
 */
using System;
using System.Reactive.Subjects;

namespace NorsaRa.Services
{
    public class AndroidMesiaClientEventSource : IAndroidMesiaClientEventSource
    {
        public IObservable<AndroidMesiaClientEventArgs> Event => EventSubject_;

        public void PostEvent(AndroidMesiaClientEventArgs eventArgs)
        {
            EventSubject_.OnNext(eventArgs);
        }

        Subject<AndroidMesiaClientEventArgs> EventSubject_ { get; } = new Subject<AndroidMesiaClientEventArgs>();
    }
}
