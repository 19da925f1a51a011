/*
 * Base activity that keeps a background-task processor and an MFI processor connected while it is
 * in the foreground. Hooks are created and connected in OnCreate, OnResume and OnActivityResult,
 * and disconnected and discarded in OnPause. Because each processor's BeginHook ignores repeated
 * calls, these repeated hooks still leave one subscription each. Activity results are handed to a
 * new MFIDelegateEventProcessor, which needs no subscription to answer them.
 */
using System.Runtime.CompilerServices;
using System.Timers;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using ReactiveUI;
using BRIVAREN.Constants;
using BRIVAREN.Dependency;
using BRIVAREN.Exception;
using BRIVAREN.Models;
using BRIVAREN.Services;
using BRIVAREN.Util;
using NorsaRa.Component;
using NorsaRa.Services;
using NorsaRa.Platform;
using NorsaRa.Utils;
using Com.Torvaria.Mfc;
using MFCBindingLibrary.Exceptions;

namespace NorsaRa.ViewBase
{
    /// <summary>
    /// Base Android Activity
    /// </summary>
    [Activity(Label = "MesiaActivityEx", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class MesiaActivityEx : LordeLor.MesiaActivity
    {
        private BackgroundTaskEventProcessor BackgroundTaskEventProcessor_;
        private MFIDelegateEventProcessor MFIDelegateEventProcessor_;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            beginHook();
        }

        protected override void OnResume()
        {
            base.OnResume();
            beginHook();
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Subscriptions are dropped on every pause, so this activity receives no background or
            // MFI request events while it is paused.
            endHook();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // On Android, OnActivityResult runs before OnResume, so hooking here makes the
            // subscriptions live before the result is answered.
            beginHook();
            (new MFIDelegateEventProcessor(this)).ActivityResult(requestCode, resultCode, data);
        }

        private void beginHook()
        {
            // Processors are created lazily, so a new pair is built after each endHook.
            if (BackgroundTaskEventProcessor_ == null)
            {
                BackgroundTaskEventProcessor_ = new BackgroundTaskEventProcessor(this);
            }
            BackgroundTaskEventProcessor_.BeginHook();
            if (MFIDelegateEventProcessor_ == null)
            {
                MFIDelegateEventProcessor_ = new MFIDelegateEventProcessor(this);
            }
            MFIDelegateEventProcessor_.BeginHook();
        }

        private void endHook()
        {
            BackgroundTaskEventProcessor_?.EndHook();
            // The processors are discarded, not just unhooked, so the next beginHook starts with a
            // zero progress count and no dialog reference.
            BackgroundTaskEventProcessor_ = null;
            MFIDelegateEventProcessor_?.EndHook();
            MFIDelegateEventProcessor_ = null;
        }

    }
}
