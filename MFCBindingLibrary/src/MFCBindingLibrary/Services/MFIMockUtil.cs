/*
 * Stands in for a FeliCa/MFI service layer without touching any device or server. Every operation
 * returns an observable that emits one fixed value and completes at once. Input parameters are
 * ignored, and no state links the calls, so they can be made in any order. Most members are
 * virtual, so a subclass can override single operations to script other responses. The nested
 * protected classes supply the canned SE and card objects.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using MFCBindingLibrary.Models;
using Android.Content;

namespace MFCBindingLibrary.Services
{
    public class MFIMockUtil : IMFIUtil
    {
        /// <summary>
        /// Not virtual, unlike most members, so subclasses cannot change the reported support or
        /// version strings.
        /// </summary>
        public IObservable<Boolean> IsFelicaSupported()
        {
            return Observable.Return(true);
        }
        public IObservable<String> GetMFCVersion(Android.Content.Context context)
        {
            return Observable.Return("0.1"); 
        }
        public IObservable<String> GetMfiClientVersion(Android.Content.Context context)
        {
            return Observable.Return("0.1");
        }
        /// <summary>
        /// The context is ignored. Emitting Unit.Default right away lets a caller's chain, such as
        /// connect then activate then open, run straight through.
        /// </summary>
        public virtual IObservable<Unit> Connect(Android.Content.Context context)
        {
            return Observable.Return(Unit.Default);
        }
        public virtual IObservable<Unit> Disconnect(Android.Content.Context context)
        {
            return Observable.Return(Unit.Default);
        }
        public virtual IObservable<Unit> Activate()
        {
            return Observable.Return(Unit.Default);
        }
        public virtual IObservable<Unit> Inactivate()
        {
            return Observable.Return(Unit.Default);
        }

        public virtual IObservable<Unit> Open()
        {
            return Observable.Return(Unit.Default);
        }

        public virtual IObservable<Unit> Close()
        {
            return Observable.Return(Unit.Default);
        }

        /// <summary>
        /// Neither Select overload records the code it is given, so GetSelectedIDm and
        /// GetSelectedICCode return the same fixed string whatever was selected.
        /// </summary>
        public virtual IObservable<Unit> Select(int systemCode)
        {
            return Observable.Return(Unit.Default);
        }
        public virtual IObservable<Unit> Select(String cid)
        {
            return Observable.Return(Unit.Default);
        }

        public virtual IObservable<String> GetSelectedIDm()
        {
            return Observable.Return("0123456789000001");
        }
        public virtual IObservable<String> GetSelectedICCode()
        {
            return Observable.Return("0123456789000001");
        }

        /// <summary>
        /// Each call allocates a new 16-byte all-zero block, whatever the service code and block
        /// number. A caller that modifies the array therefore does not affect later calls.
        /// </summary>
        public virtual IObservable<byte[]> ReadCyclicData(int serviceCode, int blockNo)
        {
            return Observable.Return(new byte[16]);
        }
        public virtual IObservable<byte[]> ReadRandomData(int serviceCode, int blockNo)
        {
            return Observable.Return(new byte[16]);
        }

        /// <summary>
        /// Nothing in this class assigns it, so it reads false unless a subclass sets it through
        /// the protected setter.
        /// </summary>
        public virtual Boolean IsMfiClientStarted { get; protected set; }
        public virtual IObservable<int> IdentifyService()
        {
            return Observable.Return(0);
        }
        public virtual IObservable<String> GetCurrentAccountHash()
        {
            return Observable.Return("AccountHash");
        }
        /// <summary>
        /// The _SeInfo is built when the method is called, not on subscribe. Repeated subscriptions
        /// to one returned observable therefore share a single instance.
        /// </summary>
        public virtual IObservable<ISeInfo> GetSeInformation()
        {
            return Observable.Return(new _SeInfo() {
                PlatformType  = "XXXX",
                SeId = "0123456789",
                SepId = "012345",
                SeType = "01",
            });
        }
        public virtual IObservable<Unit> ProvisionServerOperation()
        {
            return Observable.Return(Unit.Default);
        }
        /// <summary>
        /// Protected so that subclasses overriding GetSeInformation can build their own instances.
        /// </summary>
        protected class _SeInfo : ISeInfo
        {
            public string PlatformType { get; set;}
            public string SeId { get; set; }
            public string SepId { get; set; }
            public string SeType { get; set; }
        }


        public virtual IObservable<Unit> SilentStart(int code, Func<Intent, IObservable<int>> startActivity)
        {
            return Observable.Return(Unit.Default);
        }
        public virtual IObservable<Unit> Stop(Boolean autoMfiServerLogout)
        {
            return Observable.Return(Unit.Default);
        }
        /// <summary>
        /// Unlike the other members, this uses Observable.Create, so a new _Card is built on each
        /// subscription. Its _CardInfo keeps default values: zero ints, null strings and false.
        /// Emission finishes before subscribe returns, so the returned disposable has nothing to
        /// cancel.
        /// </summary>
        public virtual IObservable<ICard> IssueCard(String linkageData, String otp)
        {
            return Observable.Create<ICard>(observer =>
            {
                observer.OnNext((ICard)new _Card() {
                    CardInfo = new _CardInfo()
                });
                observer.OnCompleted();
                return Disposable.Create(() =>
                {
                });
            });
        }
        /// <summary>
        /// Returns an empty list, so issued cards never appear here.
        /// </summary>
        public virtual IObservable<List<ICard>> GetCardList()
        {
            return Observable.Return(new List<ICard>());
        }

        public virtual IObservable<List<ICardInfoWithSpStatus>> GetCardInfoListWithSpStatus(String serviceId)
        {
            return Observable.Return(new List<ICardInfoWithSpStatus>());
        }

        protected class _CardInfo : ICardInfo
        {
            public int CardPosition { get; set; }
            public int CardStatus { get; set; }
            public string Cid { get; set; }
            public bool ReissuePossibility { get; set; }
            public string ServiceId { get; set; }
            public int Task { get; set; }
            public string WalletAppId { get; set; }
        }
        /// <summary>
        /// Access and Delete ignore the linkage data and succeed without changing CardInfo.
        /// </summary>
        protected class _Card : ICard
        {
            public ICardInfo CardInfo { get; set;}
            public IObservable<Unit> Access( String linkageData)
            {
                return Observable.Return(Unit.Default);
            }
            public IObservable<Unit> Delete( String linkageData)
            {
                return Observable.Return(Unit.Default);
            }
        }
    }
}
