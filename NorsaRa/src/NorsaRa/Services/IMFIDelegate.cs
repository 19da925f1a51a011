/*
 * Supplies an Android Context and starts an Intent, reporting an int through an observable.
 */
using Android.Content;
using System;

namespace NorsaRa.Services
{
    /// <summary>
    /// MFIデリゲート
    /// </summary>
    public interface IMFIDelegate
    {
        Context GetContext();
        IObservable<int> StartActivity(Intent intent);
    }
}
