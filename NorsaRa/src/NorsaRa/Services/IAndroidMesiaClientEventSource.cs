using System;

namespace NorsaRa.Services
{
    /// <summary>
    /// MesiaClientイベントソース
    /// </summary>
    public interface IAndroidMesiaClientEventSource
    {
        /// <summary>
        /// イベント
        /// </summary>
        IObservable<AndroidMesiaClientEventArgs> Event { get; }

        /// <summary>
        /// イベント上げ
        /// </summary>
        /// <param name="eventArgs">イベント情報</param>
        void PostEvent(AndroidMesiaClientEventArgs eventArgs);
    }
}
