/*
 * Simulates the card and MFI client operations of IMFIUtil on Android, reading and writing all
 * card data in a Wallet.json file under the app's files directory. Every public call returns an
 * observable built with Observable.Create, so nothing runs until subscription; each subscription
 * checks the instance's state flags, then either emits one value and completes or emits one error.
 * The flags impose an order of calls: Connect, then Activate, then either Open and Select before
 * reads of the selected pass, or SilentStart before card listing and issuing, with Close or Stop
 * before Inactivate. Open and the MFI client exclude each other, and listing and issuing fail once
 * more than 30 seconds have passed since SilentStart. Many calls reload the wallet from the file,
 * and changes are written back at once through SaveWalletAsync.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Com.Torvaria.Mfc;
using Com.Torvaria.Mfc.Mfi;
using MFCBindingLibrary.Exceptions;
using MFCBindingLibrary.Models;
using MFCBindingLibrary.Services;
using BRIVAREN.Dependency;
using BRIVAREN.Interfaces;
using BRIVAREN.Models.BRIVAREN;
using NorsaRa.Services.Felica;

namespace NorsaRa.Platform
{
    /// <summary>
    /// The connection, activation, open and MFI client flags belong to the instance, so a new
    /// instance starts disconnected; only ShowIntent is static and shared by all instances. Every
    /// subscription returns an empty disposable, so unsubscribing does not cancel a load or save
    /// that has already started.
    /// </summary>
    public class WalletJsonMFIUtil : IMFIUtil
    {
        /// <summary>
        /// Seconds after SilentStart during which CheckMfiClientStarted still passes; the test is
        /// strictly greater than, so a call at exactly 30.0 seconds passes and one at 30.5 seconds
        /// throws.
        /// </summary>
        private const int TIMEOUT_SECONDS = 30;
        /// <summary>
        /// Static, so its value is shared across instances; when set, the next SilentStart launches
        /// DummyMfiSilentStartActivity and clears it afterwards, so later starts skip the activity.
        /// </summary>
        private static bool ShowIntent { get; set; }
        /// <summary>
        /// Set by a successful Connect and cleared by a successful Disconnect; every other state
        /// check starts from it.
        /// </summary>
        private bool IsConnected { get; set; }
        /// <summary>
        /// Set by Activate and cleared by Inactivate; Open, Close, SilentStart, Stop and the
        /// activation checks require it.
        /// </summary>
        private bool IsActivated { get; set; }
        /// <summary>
        /// Set by Open and cleared by Close; while it is set, Inactivate and SilentStart fail, and
        /// reads that go through CheckOpened require it.
        /// </summary>
        private bool IsOpened { get; set; }
        /// <summary>
        /// Set by SilentStart and cleared by Stop; while it is set, Open, Close, Inactivate and
        /// CheckOpened fail, and the card-list and issuing calls require it.
        /// </summary>
        private bool IsMfiClientStarted { get; set; }
        /// <summary>
        /// Time of the last SilentStart, compared with DateTime.Now in CheckMfiClientStarted to
        /// enforce TIMEOUT_SECONDS.
        /// </summary>
        private DateTime MFIClientSilentStartDateTime { get; set; }
        /// <summary>
        /// In-memory copy of the wallet file; Connect, Activate, both Select overloads and
        /// GetCardList replace it with a fresh load, while IssueNewCard, UpdateBalance and
        /// GetCardInfoListWithSpStatus use whatever copy is held.
        /// </summary>
        private JsonWallet? Wallet { get; set; }

        /// <summary>
        /// Pass chosen by the last successful Select; a failed Select leaves it unchanged. It
        /// refers to the object in the wallet loaded at that moment, so after UpdateBalance swaps a
        /// new object into the list, reads keep returning the old values until Select runs again.
        /// </summary>
        private IPASMOPass? Current { get; set; }

        /// <summary>
        /// Rebuilt on every access from the app's internal files directory; the null-forgiving
        /// operator assumes FilesDir is available.
        /// </summary>
        private string JsonFilePath =>
            System.IO.Path.Combine(Application.Context.FilesDir!.AbsolutePath, "Wallet.json");

        /// <summary>
        /// Always reports support, whatever the device or state.
        /// </summary>
        public IObservable<bool> IsFelicaSupported() => Observable.Return(true);

        /// <summary>
        /// Loads the wallet file so that a missing or unreadable file surfaces as an error; only an
        /// exception from LoadAsync becomes an error, and the emitted version is always the fixed
        /// "3.0.0".
        /// </summary>
        public IObservable<string> GetMFCVersion(Context context)
        {
            return Observable.Create<string>(async observer =>
            {
                try
                {
                    var json = new JsonWallet(JsonFilePath);
                    await json.LoadAsync();
                    observer.OnNext("3.0.0");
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
        /// Reads MfiClientVersion from a fresh load on each subscription, without needing Connect;
        /// the loaded copy stays local and does not replace Wallet.
        /// </summary>
        public IObservable<string> GetMfiClientVersion(Context context)
        {
            return Observable.Create<string>(async observer =>
            {
                try
                {
                    JsonWallet json = new JsonWallet(JsonFilePath);
                    await json.LoadAsync();
                    observer.OnNext(json.MfiClientVersion);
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
        /// Repeating it is harmless: when already connected it skips loading and succeeds again. On
        /// first connect, a false result from LoadAsync becomes an IOException naming the file
        /// path, and IsConnected stays false so the next Connect retries the load.
        /// </summary>
        public IObservable<Unit> Connect(Context context)
        {
            return Observable.Create<Unit>(async observer =>
            {
                try
                {
                    bool result = true;
                    // On later calls the Wallet already held is kept, together with any changes
                    // made to it since.
                    if (!IsConnected)
                    {
                        Wallet = new JsonWallet(JsonFilePath);
                        result = await Wallet.LoadAsync();
                    }

                    if (result)
                    {
                        IsConnected = true;
                        observer.OnNext(Unit.Default);
                        observer.OnCompleted();
                    }
                    else
                    {
                        observer.OnError(new IOException($"Connect failed. (jsonFilePath:{JsonFilePath})"));
                    }
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Writes the held wallet back before clearing IsConnected, so a failed save leaves the
        /// instance connected. IsActivated, IsOpened and IsMfiClientStarted are left untouched.
        /// With no Wallet held, SaveWalletAsync reports success and nothing is written.
        /// </summary>
        public IObservable<Unit> Disconnect(Context context)
        {
            return Observable.Create<Unit>(async observer =>
            {
                try
                {
                    if (await SaveWalletAsync(observer))
                    {
                        IsConnected = false;
                        observer.OnNext(Unit.Default);
                        observer.OnCompleted();
                    }
                    else
                    {
                        observer.OnError(new IOException($"Disconnect failed. (jsonFilePath:{JsonFilePath})"));
                    }
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Unlike Connect, a second Activate is an error rather than a repeat success. On success
        /// the wallet is reloaded from the file, replacing the copy that Connect loaded.
        /// </summary>
        public IObservable<Unit> Activate()
        {
            return Observable.Create<Unit>(async observer =>
            {
                if (!IsConnected)
                {
                    observer.OnError(new InvalidOperationException("Felica service not connected."));
                }
                else if (IsActivated)
                {
                    // すでに Activate 済み
                    observer.OnError(new FelicaException(2, 42));
                }
                else
                {
                    IsActivated = true;
                    Wallet = new JsonWallet(JsonFilePath);
                    await Wallet.LoadAsync();
                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Refuses while the service is open or the MFI client is running, so callers must Close or
        /// Stop first. Wallet and Current are left as they are.
        /// </summary>
        public IObservable<Unit> Inactivate()
        {
            return Observable.Create<Unit>(observer =>
            {
                if (!IsConnected)
                {
                    observer.OnError(new InvalidOperationException("Felica service not connected."));
                }
                else if (IsOpened)
                {
                    //　Felica service が open しているとき
                    observer.OnError(new FelicaException(2, 37));
                }
                else if (IsMfiClientStarted)
                {
                    // MFIClientが起動している
                    observer.OnError(new MfiClientException(2, 153, ""));
                }
                else
                {
                    IsActivated = false;
                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// The checks run in a fixed order and the first unmet condition decides the error; for
        /// example, a disconnected instance always reports InvalidOperationException, whatever the
        /// other flags hold.
        /// </summary>
        public IObservable<Unit> Open()
        {
            return Observable.Create<Unit>(observer =>
            {
                if (!IsConnected)
                {
                    observer.OnError(new InvalidOperationException("Felica service not connected."));
                }
                else if (!IsActivated)
                {
                    // Felica service が inactivate 状態
                    observer.OnError(new FelicaException(2, 5));
                }
                else if (IsOpened)
                {
                    // すでに Open 済み
                    observer.OnError(new FelicaException(1, 8));
                }
                else if (IsMfiClientStarted)
                {
                    // MF Client 起動中
                    observer.OnError(new MfiClientException(2, 153, ""));
                }
                else
                {
                    IsOpened = true;
                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Does not test IsOpened, so closing a service that is already closed succeeds and leaves
        /// it closed. Like Open, it fails while the MFI client runs.
        /// </summary>
        public IObservable<Unit> Close()
        {
            return Observable.Create<Unit>(observer =>
            {
                if (!IsConnected)
                {
                    observer.OnError(new InvalidOperationException("Felica service not connected."));
                }
                else if (!IsActivated)
                {
                    // Felica service が inactivate 状態
                    observer.OnError(new FelicaException(2, 5));
                }
                else if (IsMfiClientStarted)
                {
                    // MF Client 起動中
                    observer.OnError(new MfiClientException(2, 153, ""));
                }
                else
                {
                    IsOpened = false;
                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Reloads the wallet and selects its first pass in file order; an empty pass list gives
        /// the same error as an unmatched cid in the string overload.
        /// </summary>
        public IObservable<Unit> Select(int systemCode)
        {
            return Observable.Create<Unit>(async observer =>
            {
                if (CheckOpened(observer))
                {
                    try
                    {
                        Wallet = new JsonWallet(JsonFilePath);
                        await Wallet.LoadAsync();
                        IPASMOPass? brivarenPass = Wallet?.BrivarenPasses.FirstOrDefault();
                        if (brivarenPass != null)
                        {
                            Current = brivarenPass;
                            observer.OnNext(Unit.Default);
                            observer.OnCompleted();
                        }
                        else
                        {
                            // Brivaren なし
                            observer.OnError(new FelicaException(1, 9));
                        }
                    }
                    catch (Exception ex)
                    {
                        observer.OnError(ex);
                    }
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Matches cid with string.Compare, which compares case-sensitively under the current
        /// culture; the first matching pass in file order is chosen, so duplicate cids resolve to
        /// the earliest.
        /// </summary>
        public IObservable<Unit> Select(string cid)
        {
            return Observable.Create<Unit>(async observer =>
            {
                if (CheckOpened(observer))
                {
                    try
                    {
                        Wallet = new JsonWallet(JsonFilePath);
                        await Wallet.LoadAsync();
                        var brivarenPass = Wallet?.BrivarenPasses.FirstOrDefault(c => string.Compare(c.Cid, cid) == 0);
                        if (brivarenPass != null)
                        {
                            Current = brivarenPass;
                            observer.OnNext(Unit.Default);
                            observer.OnCompleted();
                        }
                        else
                        {
                            // Brivaren なし
                            observer.OnError(new FelicaException(1, 9));
                        }
                    }
                    catch (Exception ex)
                    {
                        observer.OnError(ex);
                    }
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Needs an open service and a selected pass; emits the IDm string of Current.
        /// </summary>
        public IObservable<string> GetSelectedIDm()
        {
            return Observable.Create<string>(observer =>
            {
                if (CheckSelected(observer))
                {
                    observer.OnNext(CreateIDm(Current!));
                    observer.OnCompleted();
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Emits the same value as GetSelectedIDm, because CreateICCode returns the pass's IDm.
        /// </summary>
        public IObservable<string> GetSelectedICCode()
        {
            return Observable.Create<string>(observer =>
            {
                if (CheckSelected(observer))
                {
                    observer.OnNext(CreateICCode(Current!));
                    observer.OnCompleted();
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// The service code is tested when this method is called, but the state checks run only at
        /// subscription. An unknown code yields an observable that errors with
        /// NotSupportedException on subscription instead of throwing from this call.
        /// </summary>
        public IObservable<byte[]> ReadCyclicData(int serviceCode, int blockNo)
        {
            if (serviceCode == 2319)
            {
                return Observable.Create<byte[]>(observer =>
                {
                    if (CheckSelected(observer))
                    {
                        // Returns one 16-byte block of the pass's history; CreateSfLogInfo sets
                        // the valid range of blockNo.
                        observer.OnNext(CreateSfLogInfo(Current!, blockNo));
                        observer.OnCompleted();
                    }

                    return Disposable.Create(() => { });
                });
            }
            else if (serviceCode == 4239)
            {
                return Observable.Create<byte[]>(observer =>
                {
                    if (CheckSelected(observer))
                    {
                        // Built from the pass's properties by CreateTicketGateLogInfo.
                        observer.OnNext(CreateTicketGateLogInfo(Current!, blockNo));
                        observer.OnCompleted();
                    }

                    return Disposable.Create(() => { });
                });
            }
            else
            {
                return Observable.Throw<byte[]>(new NotSupportedException());
            }
        }

        public IObservable<byte[]> ReadRandomData(int serviceCode, int blockNo)
        {
            // Random reads serve three service codes. The last one returns 16 zero bytes only when
            // the wallet is marked as Fenranor and errors otherwise.
            if (serviceCode == 139)
            {
                // Packs the pass's gate and balance fields through CreateAccessCheckInfo.
                return Observable.Create<byte[]>(observer =>
                {
                    if (CheckSelected(observer))
                    {
                        observer.OnNext(CreateAccessCheckInfo(Current!));
                        observer.OnCompleted();
                    }

                    return Disposable.Create(() => { });
                });
            }
            else if (serviceCode == 6219)
            {
                return Observable.Create<byte[]>(observer =>
                {
                    if (CheckSelected(observer))
                    {
                        // Encodes only whether a green-car ticket was used.
                        observer.OnNext(CreateExpressTicketInfo(Current!));
                        observer.OnCompleted();
                    }

                    return Disposable.Create(() => { });
                });
            }
            else if (serviceCode == 6283)
            {
                return Observable.Create<byte[]>(observer =>
                {
                    if (CheckSelected(observer))
                    {
                        // Tested on the held Wallet rather than on Current, so it depends on the
                        // wallet as last loaded.
                        if (Wallet!.IsFenranor)
                        {
                            // Suicaの場合はそのままreturn
                            observer.OnNext(new byte[16]);
                            observer.OnCompleted();
                        }
                        else
                        {
                            observer.OnError(new FelicaException(5, 12));
                        }
                    }

                    return Disposable.Create(() => { });
                });
            }
            else
            {
                return Observable.Throw<byte[]>(new NotSupportedException());
            }
        }

        /// <summary>
        /// Always emits 2, with no state checks.
        /// </summary>
        public IObservable<int> IdentifyService() => Observable.Return(2);

        /// <summary>
        /// Needs only activation, not an open service; emits the fixed string "AccountHash".
        /// </summary>
        public IObservable<string> GetCurrentAccountHash()
        {
            return Observable.Create<string>(observer =>
            {
                if (CheckActivated(observer))
                {
                    // AccountHash
                    string accountHash = "AccountHash";
                    observer.OnNext(accountHash);
                    observer.OnCompleted();
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Activation implies that Connect and Activate have loaded Wallet, which the
        /// null-forgiving reads rely on; SeType and SeId come from the file, while platformType and
        /// sepId are fixed literals.
        /// </summary>
        public IObservable<ISeInfo> GetSeInformation()
        {
            return Observable.Create<ISeInfo>(observer =>
            {
                if (CheckActivated(observer))
                {
                    var apiParams = BRIVARENStandardDIContainer.Container.GetInstance<IAPIParams>();
                    var platformType = "platformType";
                    var sepId = "012345";
                    var seType = Wallet!.SeType;
                    var seId = Wallet!.SeId;
                    var seInfo = new _SeInfo(
                        platformType: platformType,
                        seId: seId,
                        sepId: sepId,
                        seType: seType);
                    observer.OnNext(seInfo);
                    observer.OnCompleted();
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Completes at once, with no state checks.
        /// </summary>
        public IObservable<Unit> ProvisionServerOperation()
        {
            return Observable.Return(Unit.Default);
        }

        /// <summary>
        /// Checks run in order and the first unmet one is reported; refusing an open service here,
        /// together with Open refusing a running client, keeps the two states apart. On success
        /// IsMfiClientStarted is set and the start time recorded, which opens the 30-second window
        /// that CheckMfiClientStarted tests.
        /// </summary>
        public IObservable<Unit> SilentStart(
            int code,
            Func<Intent, IObservable<int>> startActivity)
        {
            return Observable.Create<Unit>(async observer =>
            {
                if (IsConnected == false)
                {
                    observer.OnError(new InvalidOperationException("Felica service not connected."));
                }
                else if (IsActivated == false)
                {
                    // Felica service が inactivate 状態
                    observer.OnError(new FelicaException(2, 5));
                }
                else if (IsOpened == true)
                {
                    //　Felica service が open ているとき
                    observer.OnError(new MfiClientException(2, 37, ""));
                }
                else if (IsMfiClientStarted == true)
                {
                    // MFIClientがすでに起動している
                    observer.OnError(new MfiClientException(2, 160, ""));
                }
                else if (ShowIntent)
                {
                    // Launches DummyMfiSilentStartActivity through the caller's startActivity and
                    // waits for its observable to finish; awaiting an IObservable yields its last
                    // value and throws if it completes empty, and that exception, or any from the
                    // activity, becomes OnError with the flags unchanged.
                    try
                    {
                        Intent intent = new(
                            NorsaRaApplication.CurrentActivity,
                            typeof(DummyMfiSilentStartActivity));

                        // DummyMfiSilentStartActivity.ShowToAppFrontで表示処理から返却を受け取る
                        await startActivity(intent);

                        // Cleared only after the activity returns, so a failed launch leaves
                        // ShowIntent set and the next SilentStart tries again.
                        ShowIntent = false;
                        IsMfiClientStarted = true;
                        // DateTime.Now is local time, so a clock change between SilentStart and a
                        // later call shifts the measured interval.
                        MFIClientSilentStartDateTime = DateTime.Now;
                        observer.OnNext(Unit.Default);
                        observer.OnCompleted();
                    }
                    catch (Exception ex)
                    {
                        observer.OnError(ex);
                    }
                }
                else
                {
                    // 引き継ぎ中のダミーインテントが起動していないので、何もしない
                    IsMfiClientStarted = true;
                    // Same state change as the intent branch, without launching an activity.
                    MFIClientSilentStartDateTime = DateTime.Now;
                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Clears only IsMfiClientStarted; the start time stays as it is until the next SilentStart
        /// overwrites it.
        /// </summary>
        public IObservable<Unit> Stop(bool autoMfiServerLogout)
        {
            return Observable.Create<Unit>(observer =>
            {
                if (!IsConnected)
                {
                    observer.OnError(new InvalidOperationException("Felica service not connected."));
                }
                else if (!IsActivated)
                {
                    // Felica service が inactivate 状態
                    observer.OnError(new FelicaException(2, 5));
                }
                else if (!IsMfiClientStarted)
                {
                    // MFIClientが起動していない
                    observer.OnError(new MfiClientException(2, 154, ""));
                }
                else
                {
                    IsMfiClientStarted = false;
                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Issues a pass with a fixed IDm, an empty cid and a zero amount; each call appends
        /// another such pass, so repeated calls produce passes with equal IDm and cid.
        /// </summary>
        public IObservable<ICard> IssueCard(string linkageData, string otp)
        {
            return Observable.Create<ICard>(async observer =>
            {
                try
                {
                    if (CheckMfiClientStarted(observer))
                    {
                        var idm = "0123456789000001";
                        var cid = "";
                        var amount = 0;
                        // Awaiting the observable from IssueNewCard waits for its single pass;
                        // that method repeats the MFI client checks and saves the wallet, and its
                        // errors arrive here through the catch.
                        var brivarenPass = await IssueNewCard(idm, cid, amount);
                        observer.OnNext(CreateCard(brivarenPass));
                        observer.OnCompleted();
                    }
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Reloads the file before listing, so the result reflects what was last saved, in file
        /// order. The timeout exception from CheckMfiClientStarted is thrown rather than reported,
        /// and the catch turns it into OnError.
        /// </summary>
        public IObservable<List<ICard>> GetCardList()
        {
            return Observable.Create<List<ICard>>(async observer =>
            {
                try
                {
                    if (CheckMfiClientStarted(observer))
                    {
                        Wallet = new JsonWallet(JsonFilePath);
                        await Wallet.LoadAsync();
                        var cardList = Wallet!.BrivarenPasses
                            .Select(brivarenPass => CreateCard(brivarenPass))
                            .OfType<ICard>()
                            .ToList();
                        observer.OnNext(cardList);
                        observer.OnCompleted();
                    }
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Lists the held Wallet without reloading it; each entry is a snapshot whose SpStatus is
        /// 4.
        /// </summary>
        public IObservable<List<ICardInfoWithSpStatus>> GetCardInfoListWithSpStatus(string serviceId)
        {
            return Observable.Create<List<ICardInfoWithSpStatus>>(observer =>
            {
                try
                {
                    if (CheckMfiClientStarted(observer))
                    {
                        var cardList = Wallet!.BrivarenPasses
                            .Select(brivarenPass => CreateCardInfoWithSpStatus(brivarenPass))
                            .OfType<ICardInfoWithSpStatus>()
                            .ToList();
                        observer.OnNext(cardList);
                        observer.OnCompleted();
                    }
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Builds a JSONPASMOPass with fixed defaults: not in a station, commute balance and
        /// low-balance notification enabled, negaState false. The pass is appended to the held
        /// Wallet and saved, and it is emitted only when the save succeeds; otherwise
        /// SaveWalletAsync has already reported the error.
        /// </summary>
        public IObservable<IPASMOPass> IssueNewCard(string idm, string cid, int amount)
        {
            return Observable.Create<IPASMOPass>(async observer =>
            {
                try
                {
                    if (CheckMfiClientStarted(observer))
                    {
                        var prop = new BRIVARENPassProperties(
                            cid,
                            amount,
                            isInStation: false,
                            isInBulletTrainStation: false,
                            isGreenCarTicketUsed: false,
                            isBalanceAllowedForCommute: true,
                            isLowBalanceGateNotificationEnabled: true,
                            negaState: false);

                        var history = new BRIVARENPassHistories(
                            cid,
                            "");

                        var brivarenPass = new JSONPASMOPass
                        {
                            IDm = idm,
                            Cid = cid,
                            ServiceId = "ServiceId",
                            CardPosition = 0, // 最初のPASMOだから常に0
                            CardStatus = 1, // 正常カード
                            Task = 0,
                            ReissuePossibility = true,
                            WalletAppId = "WalletJsonAppId",
                            Properties = prop,
                            Histories = history
                        };

                        // 発行したPASMOはリストの末尾に追加する
                        Wallet!.BrivarenPasses.Add(brivarenPass);

                        if (await SaveWalletAsync(observer))
                        {
                            observer.OnNext(brivarenPass);
                            observer.OnCompleted();
                        }
                    }
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Works on the held Wallet without reloading it and checks none of the state flags. A
        /// match must be a JSONPASMOPass with non-null Properties; any other case, including a null
        /// Wallet, reports the same error as a missing pass.
        /// </summary>
        public IObservable<Unit> UpdateBalance(string cid, int balance)
        {
            return Observable.Create<Unit>(async observer =>
            {
                try
                {
                    // When no pass has a matching cid, or its Properties are null, the sequence
                    // ends with an error.
                    if (Wallet?.BrivarenPasses != null
                        && (Wallet.BrivarenPasses.FirstOrDefault(card => string.Compare(card.Cid, cid) == 0) is JSONPASMOPass brivarenPass)
                        && (brivarenPass?.Properties != null))
                    {
                        // Balanceのみ変更
                        var prop = new BRIVARENPassProperties(
                            brivarenPass.Cid,
                            balance,
                            brivarenPass.Properties.IsInStation,
                            brivarenPass.Properties.IsInBulletTrainStation,
                            brivarenPass.Properties.IsGreenCarTicketUsed,
                            brivarenPass.Properties.IsBalanceAllowedForCommute,
                            brivarenPass.Properties.IsLowBalanceGateNotificationEnabled,
                            brivarenPass.Properties.NegaState,
                            brivarenPass.Properties.LastUseDateTime);

                        // The pass is rebuilt rather than edited in place, copying every field
                        // except the balance passed to the new properties; Histories is the same
                        // object, shared by the old and new pass.
                        var newBrivarenPass = new JSONPASMOPass
                        {
                            IDm = brivarenPass.IDm,
                            Cid = brivarenPass.Cid,
                            ServiceId = brivarenPass.ServiceId,
                            CardPosition = brivarenPass.CardPosition,
                            CardStatus = brivarenPass.CardStatus,
                            Task = brivarenPass.Task,
                            ReissuePossibility = brivarenPass.ReissuePossibility,
                            WalletAppId = brivarenPass.WalletAppId,
                            Properties = prop,
                            Histories = brivarenPass.Histories
                        };

                        // 古い要素を削除する前に新しい要素を同じ位置に追加する
                        var index = Wallet.BrivarenPasses.IndexOf(brivarenPass);
                        // Example: for passes [A, B, C], updating B finds index 1, the insert
                        // gives [A, B', B, C], and removing B leaves [A, B', C], so the pass keeps
                        // its position and Select(int) still finds the same first pass.
                        Wallet.BrivarenPasses.Insert(index, newBrivarenPass);
                        Wallet.BrivarenPasses.Remove(brivarenPass);
                        if (await SaveWalletAsync(observer))
                        {
                            observer.OnNext(Unit.Default);
                            observer.OnCompleted();
                        }
                    }
                    else
                    {
                        // Brivaren なし
                        observer.OnError(new FelicaException(1, 9));
                    }
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }

                return Disposable.Create(() => { });
            });
        }

        /// <summary>
        /// Saves the held wallet and, on a false result, reports an IOException to the observer
        /// itself, so callers emit their success value only when it returns true. With no Wallet
        /// held it writes nothing and returns true; an exception from SaveAsync reaches the
        /// caller's catch.
        /// </summary>
        private async Task<bool> SaveWalletAsync<TResult>(IObserver<TResult> observer)
        {
            bool result = true;
            if (Wallet != null)
            {
                result = await Wallet.SaveAsync();
                if (!result)
                {
                    observer.OnError(new IOException(""));
                }
            }

            return result;
        }

        /// <summary>
        /// Base of the check chain: each Check method reports the first unmet condition to the
        /// observer and returns false, after which the caller emits nothing else.
        /// </summary>
        private bool CheckConnected<TResult>(IObserver<TResult> observer)
        {
            if (!IsConnected)
            {
                observer.OnError(new InvalidOperationException("Felica service not connected."));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds the activation test on top of CheckConnected.
        /// </summary>
        private bool CheckActivated<TResult>(IObserver<TResult> observer)
        {
            if (!CheckConnected(observer))
            {
                return false;
            }

            if (!IsActivated)
            {
                // Felica service が inactivate 状態
                observer.OnError(new FelicaException(2, 5));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tests the MFI client before IsOpened, so while the client runs, the client error is
        /// reported rather than the closed-service error.
        /// </summary>
        private bool CheckOpened<TResult>(IObserver<TResult> observer)
        {
            if (!CheckActivated(observer))
            {
                return false;
            }

            if (IsMfiClientStarted)
            {
                // MF Client 起動中
                observer.OnError(new MfiClientException(2, 153, ""));
                return false;
            }

            if (!IsOpened)
            {
                // Felica service が close 状態
                observer.OnError(new FelicaException(2, 1));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Requires a pass from Select on top of an open service; Current survives Close and Open,
        /// so a pass selected earlier still counts after reopening.
        /// </summary>
        private bool CheckSelected<TResult>(IObserver<TResult> observer)
        {
            if (!CheckOpened(observer))
            {
                return false;
            }

            if (Current == null)
            {
                // Brivaren not Selected
                observer.OnError(new FelicaException(2, 3));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds the running-client test to CheckActivated and then the timeout: when more than
        /// TIMEOUT_SECONDS have passed since SilentStart, it throws MfiException instead of
        /// reporting through the observer, leaving each caller's try/catch to turn it into OnError.
        /// For example, a start at 10 s and a call at 41 s gives 31 &gt; 30 and throws.
        /// </summary>
        private bool CheckMfiClientStarted<TResult>(IObserver<TResult> observer)
        {
            if (!CheckActivated(observer))
            {
                return false;
            }

            if (!IsMfiClientStarted)
            {
                // MF Client 停止中
                observer.OnError(new MfiClientException(2, 154, ""));
                return false;
            }
            if ((DateTime.Now - MFIClientSilentStartDateTime).TotalSeconds > TIMEOUT_SECONDS)
            {
                throw new MfiException(ResultCode.DeviceBusyTimeout);
            }

            return true;
        }

        /// <summary>
        /// Reports the stored IDm string as it is.
        /// </summary>
        private static string CreateIDm(IPASMOPass brivarenPass)
        {
            return brivarenPass.IDm;
        }

        private static string CreateICCode(IPASMOPass brivarenPass)
        {
            return brivarenPass.IDm;
        }

        /// <summary>
        /// A pass that is not a JSONPASMOPass, or one with null Properties, falls back to false
        /// flags and an amount of 0. Convert.ToInt32 rounds a decimal balance to the nearest
        /// integer with ties to even, so 100.5 becomes 100 and 101.5 becomes 102, and it throws
        /// OverflowException outside the int range. NegaState feeds IsBlacklisted.
        /// </summary>
        private static byte[] CreateAccessCheckInfo(IPASMOPass brivarenPass)
        {
            var jsonPassProps = (brivarenPass as JSONPASMOPass)?.Properties;

            var sfAccessCheckInfo = new SFAccessCheckInfo
            {
                IsInStation = jsonPassProps?.IsInStation ?? false,
                IsBalanceAllowedForCommute = jsonPassProps?.IsBalanceAllowedForCommute ?? false,
                IsLowBalanceGateNotificationEnabled = jsonPassProps?.IsLowBalanceGateNotificationEnabled ?? false,
                IsBlacklisted = jsonPassProps?.NegaState ?? false,
                Amount = Convert.ToInt32(jsonPassProps?.TransitBalance ?? 0m),
            };

            return sfAccessCheckInfo.Store();
        }

        /// <summary>
        /// Accepts upper or lower case, so "a1" and "A1" both give 161.
        /// </summary>
        private static byte ParseHex(string text)
        {
            try
            {
                return Convert.ToByte(text, 16);
            }
            catch (Exception)
            {
                return 0; // 変換できないときとりあえず0を返す
            }
        }

        /// <summary>
        /// Splits text into two-character pairs from the start, so "A1B2" gives bytes 161 and 178;
        /// an odd final character is dropped because the count is Length / 2.
        /// </summary>
        private static byte[] ParseHexString(string text) => Enumerable.Range(0, text.Length / 2).Select(index => ParseHex(text.Substring(index * 2, 2))).ToArray();

        /// <summary>
        /// The history hex string is padded with '0' or truncated to 640 characters, which parse to
        /// 320 bytes, or 20 blocks of 16. Block blockNo is copied from byte offset blockNo * 16;
        /// for blockNo 3 that is bytes 48 to 63, taken from characters 96 to 127. A blockNo outside
        /// 0 to 19 makes Array.Copy throw.
        /// </summary>
        private static byte[] CreateSfLogInfo(IPASMOPass brivarenPass, int blockNo)
        {
            var jsonPassHist = (brivarenPass as JSONPASMOPass)?.Histories;

            // 640文字に0埋め
            var historyData = jsonPassHist?.HistoryData ?? "";
            if (historyData.Length < 640)
            {
                historyData += new string('0', 640 - historyData.Length);
            }
            else if (historyData.Length > 640)
            {
                historyData = historyData.Substring(0, 640);
            }

            var rawResponse = ParseHexString(historyData);
            var rawBlock = new byte[16];
            Array.Copy(rawResponse, blockNo * 16, rawBlock, 0, 16);

            return rawBlock;
        }

        /// <summary>
        /// Maps the pass's in-station flag, bullet-train station flag and last-use time into the
        /// layout that TicketGateLogInfo.Store writes; a pass without JSON properties gives false
        /// flags and a null time.
        /// </summary>
        private static byte[] CreateTicketGateLogInfo(IPASMOPass brivarenPass, int blockNo)
        {
            var jsonPassProps = (brivarenPass as JSONPASMOPass)?.Properties;

            var ticketGateLogInfo = new TicketGateLogInfo
            {
                IsEnter = jsonPassProps?.IsInStation ?? false,
                IsBulletTrain = jsonPassProps?.IsInBulletTrainStation ?? false,
                DateTime = jsonPassProps?.LastUseDateTime
            };

            return ticketGateLogInfo.Store();
        }

        /// <summary>
        /// Only the green-car flag is carried; a pass without JSON properties gives false.
        /// </summary>
        private static byte[] CreateExpressTicketInfo(IPASMOPass brivarenPass)
        {
            var jsonPassProps = (brivarenPass as JSONPASMOPass)?.Properties;
            var ticketGateLogInfo = new ExpressTicketInfo
            {
                IsGreen = jsonPassProps?.IsGreenCarTicketUsed ?? false
            };

            return ticketGateLogInfo.Store();
        }

        /// <summary>
        /// Wraps a fresh _CardInfo snapshot in a _Card.
        /// </summary>
        private ICard CreateCard(IPASMOPass brivarenPass) => new _Card(
            CreateCardInfo(brivarenPass));

        private ICardInfo CreateCardInfo(IPASMOPass brivarenPass) => new _CardInfo(brivarenPass);

        private ICardInfoWithSpStatus CreateCardInfoWithSpStatus(IPASMOPass brivarenPass) => new _CardInfoWithSpStatus(brivarenPass);

        /// <summary>
        /// Card handle returned by the listing and issuing calls; Access and Delete change no
        /// wallet data and emit a single Unit after the delay, which Observable.Delay delivers on
        /// its default scheduler rather than on the subscribing thread.
        /// </summary>
        private class _Card : ICard
        {
            public _Card(ICardInfo cardInfo)
            {
                CardInfo = cardInfo;
            }

            public ICardInfo CardInfo { get; }

            public IObservable<Unit> Access(string linkageData)
            {
                // 任意の処理中の状態を作るためにDelayさせる
                return Observable.Return(Unit.Default).Delay(TimeSpan.FromSeconds(5));
            }

            public IObservable<Unit> Delete(string linkageData)
            {
                // 任意の処理中の状態を作るためにDelayさせる
                return Observable.Return(Unit.Default).Delay(TimeSpan.FromSeconds(5));
            }
        }

        /// <summary>
        /// Immutable holder for the four values that GetSeInformation gathers.
        /// </summary>
        private sealed class _SeInfo : ISeInfo
        {
            public _SeInfo(
                string platformType,
                string seId,
                string sepId,
                string seType)
            {
                PlatformType = platformType;
                SeId = seId;
                SepId = sepId;
                SeType = seType;
            }

            public string PlatformType { get; }

            public string SeId { get; }

            public string SepId { get; }

            public string SeType { get; }
        }

        /// <summary>
        /// Copies the pass's fields once at construction, so later changes to the pass or the
        /// wallet are not reflected.
        /// </summary>
        private sealed class _CardInfo : ICardInfo
        {
            public _CardInfo(IPASMOPass brivarenPass)
            {
                Cid = brivarenPass.Cid;
                ServiceId = brivarenPass.ServiceId;
                CardPosition = brivarenPass.CardPosition;
                CardStatus = brivarenPass.CardStatus;
                Task = brivarenPass.Task;
                ReissuePossibility = brivarenPass.ReissuePossibility;
                WalletAppId = brivarenPass.WalletAppId;
            }

            public string Cid { get; }

            public string ServiceId { get; }

            public int CardPosition { get; }

            public int CardStatus { get; }

            public int Task { get; }

            public bool ReissuePossibility { get; }

            public string WalletAppId { get; }
        }

        /// <summary>
        /// Same snapshot as _CardInfo, with SpStatus added, which is 4 for every pass.
        /// </summary>
        private sealed class _CardInfoWithSpStatus : ICardInfoWithSpStatus, ICardInfo
        {
            public _CardInfoWithSpStatus(IPASMOPass brivarenPass)
            {
                Cid = brivarenPass.Cid;
                ServiceId = brivarenPass.ServiceId;
                CardPosition = brivarenPass.CardPosition;
                CardStatus = brivarenPass.CardStatus;
                Task = brivarenPass.Task;
                ReissuePossibility = brivarenPass.ReissuePossibility;
                WalletAppId = brivarenPass.WalletAppId;
                SpStatus = 4;
            }

            public string Cid { get; }

            public string ServiceId { get; }

            public int CardPosition { get; }

            public int CardStatus { get; }

            public int Task { get; }

            public bool ReissuePossibility { get; }

            public string WalletAppId { get; }

            public int SpStatus { get; }
        }
    }
}
