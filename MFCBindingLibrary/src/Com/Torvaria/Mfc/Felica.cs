/*
 * Exposes a Java Service class and five of its nested Java classes to C#, forwarding each bound
 * property and method across JNI. A call from C# puts its arguments into stack-allocated
 * JniArgumentValue slots and turns arrays and strings into Java local references. It then invokes
 * the Java method through the shared static _members table, using a "name.signature" key, and
 * converts the returned handle back into a managed peer, array or string. Calls from Java into
 * managed overrides go the other way: a Register attribute names a handler that builds and caches
 * a delegate over a static n_ function once. That function finds the managed peer for the Java
 * this pointer, converts the raw arguments and calls the virtual member. Array arguments are
 * copied both ways around a call, so in-place changes made on either side survive it.
 */
using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Util;
using Com.Torvaria.Mfc;
using Com.Torvaria.Mfc.Mfi;

namespace Com.Torvaria.Mfc
{
    /// <summary>
    /// Managed peer of the Java Service class com/torvaria/mfc/Felica. DoNotGenerateAcw means
    /// no Java callable wrapper is emitted for it, because the Java class already exists and this
    /// type only forwards to it.
    /// </summary>
    [Register ("com/torvaria/mfc/Felica", DoNotGenerateAcw=true)]
    public class Felica : global::Android.App.Service
    {
        /// <summary>
        /// The Register attribute on each constant carries its Java field name. These are C# const
        /// values, so their numbers are copied at build time into any assembly that reads them. A
        /// caller keeps the old value until it is rebuilt against a changed one.
        /// </summary>
        [Register ("DEFAULT_RETRY_COUNT")]
        public const int DefaultRetryCount = 0;
        /// <summary>
        /// Together with MinTimeout 0 and MaxTimeout 60000 this gives the span 0 to 60000, and 1000
        /// lies inside it. The Timeout and SelectTimeout setters forward whatever int they get
        /// without checking this span, so any range check happens on the Java side.
        /// </summary>
        [Register ("DEFAULT_TIMEOUT")]
        public const int DefaultTimeout = 1000;
        /// <summary>
        /// InterfaceWired and InterfaceWireless are the two distinct codes 0 and 1. The Interface
        /// property returns Java's int unchanged, so comparing it with these constants is left to
        /// the caller.
        /// </summary>
        [Register ("INTERFACE_WIRED")]
        public const int InterfaceWired = 0;
        [Register ("INTERFACE_WIRELESS")]
        public const int InterfaceWireless = 1;
        /// <summary>
        /// ActivateFelica hands its permit array to Java without comparing its length with this 50,
        /// so a longer array reaches the Java method as it is.
        /// </summary>
        [Register ("MAX_PERMIT_LIST_SIZE")]
        public const int MaxPermitListSize = 50;
        /// <summary>
        /// MinRetryCount 0, DefaultRetryCount 0 and MaxRetryCount 10 describe the span 0 to 10. The
        /// RetryCount setter forwards its value without clamping it to that span.
        /// </summary>
        [Register ("MAX_RETRY_COUNT")]
        public const int MaxRetryCount = 10;
        [Register ("MAX_TIMEOUT")]
        public const int MaxTimeout = 60000;
        /// <summary>
        /// An opaque string value that no method in this class reads or passes on. It is kept
        /// exactly as written and, like the other constants, is compiled into any assembly that
        /// reads it.
        /// </summary>
        [Register ("MFI_PERMIT")]
        public const string MfiPermit = "Y29tLmZlbGljYW5ldHdvcmtzLm1mYy5tZmkuTWZpQ2xpZW50";
        [Register ("MIN_RETRY_COUNT")]
        public const int MinRetryCount = 0;
        [Register ("MIN_TIMEOUT")]
        public const int MinTimeout = 0;
        /// <summary>
        /// Nodecodesize2 and Nodecodesize4 hold 2 and 4. SetNodeCodeSize forwards its int without
        /// comparing it with either.
        /// </summary>
        [Register ("NODECODESIZE_2")]
        public const int Nodecodesize2 = 2;
        [Register ("NODECODESIZE_4")]
        public const int Nodecodesize4 = 4;

        /// <summary>
        /// One static JniPeerMembers table shared by every Felica instance. XAPeerMembers pairs the
        /// Java class name with this managed type, and each Invoke call below finds its Java method
        /// through it by a "name.signature" key, caching the method ID after the first lookup. A
        /// key that does not match the Java class fails only when that member is first called, not
        /// at build time.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/Felica", typeof (Felica));

        /// <summary>
        /// The JNI class handle that _members resolved for com/torvaria/mfc/Felica. It is internal,
        /// so other code in the assembly can reach the Java class without another lookup.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returning this class's own members makes calls resolve against
        /// com/torvaria/mfc/Felica, not against the base Service.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
        /// peer is bound to. JNIEnv-based call paths compare the object's runtime type with
        /// ThresholdType to choose between a virtual and a non-virtual Java call, so both must name
        /// Felica rather than Service.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Activation constructor, used through Java.Lang.Object.GetObject to wrap a Java object
        /// that already exists. That is the case for the native__this pointers the n_ handlers
        /// receive when no managed peer is registered yet. The transfer value tells the base class
        /// whether it takes over the reference it is given.
        /// </summary>
        protected Felica (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Construction from C#: the base call starts with no Java object, and the body then
        /// creates one through the Java no-argument constructor. Obsolete makes every use of it a
        /// compile-time warning.
        /// </summary>
        [Register (".ctor", "()V", "")]
        [Obsolete ("deprecated")]
        public unsafe Felica () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";
            // A non-zero Handle means the Java object was made first and the runtime is attaching
            // this managed instance to it. The body returns here so that no second Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;
            // Passing GetType() rather than typeof(Felica) lets a managed subclass get its own
            // Java class allocated instead of plain com/torvaria/mfc/Felica. Java-side calls on
            // that object can then reach the subclass's overrides through the n_ handlers.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            // TransferLocalRef hands the local reference from StartCreateInstance to this peer.
            // The peer keeps its own reference and the local one is released, and from here on
            // Handle is non-zero.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // For a managed subclass, the Java "()V" constructor runs here, after SetHandle. If
            // that constructor calls an overridden method, the peer is already registered and the
            // n_ handler can find it.
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Cached delegate through which Java's getInterface calls into managed code. It stays null
        /// until the runtime first asks for it; after that the same instance is reused.
        /// </summary>
        private static Delegate cb_getInterface;

        /// <summary>
        /// The third argument of the Register attribute on the Interface getter names this method.
        /// The runtime calls it when it registers native methods for a managed subclass of Felica,
        /// and its result routes Java calls of getInterface to n_GetInterface.
        /// </summary>
        private static Delegate GetGetInterfaceHandler ()
        {
            // JNINativeWrapper.CreateDelegate wraps n_GetInterface so that an exception thrown in
            // a managed override is caught and passed on to Java instead of unwinding through
            // native frames. The Func shape (env, this) returning int matches the JNI signature
            // "()I".
            if (cb_getInterface == null)
                cb_getInterface = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetInterface);
            return cb_getInterface;
        }

        /// <summary>
        /// Entry point for a Java call of getInterface on an object whose class is a managed
        /// subclass. DoNotTransfer is used because native__this belongs to the JNI caller and must
        /// not be released here.
        /// </summary>
        private static int n_GetInterface (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reading the virtual property lets a managed override choose the value that Java
            // receives.
            return __this.Interface;
        }

        /// <summary>
        /// When this object's type is exactly Felica, InvokeVirtualInt32Method makes an ordinary
        /// virtual Java call. For a managed subclass it calls the Felica implementation
        /// non-virtually. An override that reads base.Interface therefore reaches Java's
        /// getInterface instead of looping back through n_GetInterface.
        /// </summary>
        public virtual unsafe int Interface {
            [Register ("getInterface", "()I", "GetGetInterfaceHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getInterface.()I", this, null);
            }
        }

        /// <summary>
        /// Bound to a static Java method, so it needs no instance and cannot be overridden. Every
        /// read calls Java again; nothing is cached between reads.
        /// </summary>
        public static unsafe bool IsFelicaSupported {
            [Register ("isFelicaSupported", "()Z", "GetIsFelicaSupportedHandler")]
            get {
                return _members.StaticMethods.InvokeBooleanMethod ("isFelicaSupported.()Z", null);
            }
        }

        private static Delegate cb_getMfiClient;

        /// <summary>
        /// Builds the connector for getMfiClient once; the Func returns IntPtr because the Java
        /// result is an object reference.
        /// </summary>
        private static Delegate GetGetMfiClientHandler ()
        {
            if (cb_getMfiClient == null)
                cb_getMfiClient = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMfiClient);
            return cb_getMfiClient;
        }

        /// <summary>
        /// ToLocalJniHandle gives Java a new local reference to the managed property's value, or
        /// IntPtr.Zero when the property returns null.
        /// </summary>
        private static IntPtr n_GetMfiClient (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.MfiClient);
        }

        public virtual unsafe global::Com.Torvaria.Mfc.Mfi.MfiClient MfiClient {
            [Register ("getMfiClient", "()Lcom/torvaria/mfc/mfi/MfiClient;", "GetGetMfiClientHandler")]
            get {
                // The Java call returns a local reference. GetObject with TransferLocalRef takes
                // it over and releases it, and returns the peer already registered for that Java
                // object if there is one, or null when Java returned null.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getMfiClient.()Lcom/torvaria/mfc/mfi/MfiClient;", this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.MfiClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// RFSState uses the same connector pattern as Interface, but with a bool result to match
        /// the "()Z" signature.
        /// </summary>
        private static Delegate cb_getRFSState;

        private static Delegate GetGetRFSStateHandler ()
        {
            if (cb_getRFSState == null)
                cb_getRFSState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetRFSState);
            return cb_getRFSState;
        }

        private static bool n_GetRFSState (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.RFSState;
        }

        /// <summary>
        /// Obsolete makes C# reads of this property produce a compile-time warning; the Java getter
        /// is still called on every read.
        /// </summary>
        [Obsolete ("deprecated")]
        public virtual unsafe bool RFSState {
            [Register ("getRFSState", "()Z", "GetGetRFSStateHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getRFSState.()Z", this, null);
            }
        }

        /// <summary>
        /// getRetryCount and setRetryCount are two separate Java methods, so the getter and the
        /// setter each have their own cached delegate and handler.
        /// </summary>
        private static Delegate cb_getRetryCount;

        private static Delegate GetGetRetryCountHandler ()
        {
            if (cb_getRetryCount == null)
                cb_getRetryCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRetryCount);
            return cb_getRetryCount;
        }

        private static int n_GetRetryCount (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.RetryCount;
        }

        /// <summary>
        /// Action rather than Func, because setRetryCount returns void. The extra int parameter
        /// carries the new count straight from Java.
        /// </summary>
        private static Delegate cb_setRetryCount_I;

        private static Delegate GetSetRetryCount_IHandler ()
        {
            if (cb_setRetryCount_I == null)
                cb_setRetryCount_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRetryCount_I);
            return cb_setRetryCount_I;
        }

        private static void n_SetRetryCount_I (IntPtr jnienv, IntPtr native__this, int retryCount)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Assigning the virtual property lets a managed override act when Java code sets the
            // retry count.
            __this.RetryCount = retryCount;
        }

        /// <summary>
        /// The getter and the setter each carry their own Register attribute, because the runtime
        /// binds them to two distinct Java methods.
        /// </summary>
        public virtual unsafe int RetryCount {
            [Register ("getRetryCount", "()I", "GetGetRetryCountHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getRetryCount.()I", this, null);
            }
            [Register ("setRetryCount", "(I)V", "GetSetRetryCount_IHandler")]
            set {
                // One JniArgumentValue slot on the stack holds the int for "(I)V". The pointer
                // lives only until the setter returns, which is why the property is declared
                // unsafe.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setRetryCount.(I)V", this, __args);
            }
        }

        /// <summary>
        /// SelectTimeout is bound to a separate pair of Java methods from Timeout, with its own
        /// delegates. Setting one does not change the other anywhere in this code.
        /// </summary>
        private static Delegate cb_getSelectTimeout;

        private static Delegate GetGetSelectTimeoutHandler ()
        {
            if (cb_getSelectTimeout == null)
                cb_getSelectTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSelectTimeout);
            return cb_getSelectTimeout;
        }

        private static int n_GetSelectTimeout (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SelectTimeout;
        }

        private static Delegate cb_setSelectTimeout_I;

        private static Delegate GetSetSelectTimeout_IHandler ()
        {
            if (cb_setSelectTimeout_I == null)
                cb_setSelectTimeout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSelectTimeout_I);
            return cb_setSelectTimeout_I;
        }

        /// <summary>
        /// Java's setSelectTimeout reaches a managed override through here, with the int passed
        /// unchanged.
        /// </summary>
        private static void n_SetSelectTimeout_I (IntPtr jnienv, IntPtr native__this, int timeout)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SelectTimeout = timeout;
        }

        public virtual unsafe int SelectTimeout {
            [Register ("getSelectTimeout", "()I", "GetGetSelectTimeoutHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getSelectTimeout.()I", this, null);
            }
            [Register ("setSelectTimeout", "(I)V", "GetSetSelectTimeout_IHandler")]
            set {
                // As with RetryCount, the value goes into a single stack slot for the "(I)V" call;
                // no range check against MinTimeout or MaxTimeout happens first.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setSelectTimeout.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Only getSystemCode is bound, so SystemCode is read-only here and has no setter
        /// connector.
        /// </summary>
        private static Delegate cb_getSystemCode;

        private static Delegate GetGetSystemCodeHandler ()
        {
            if (cb_getSystemCode == null)
                cb_getSystemCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSystemCode);
            return cb_getSystemCode;
        }

        private static int n_GetSystemCode (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SystemCode;
        }

        public virtual unsafe int SystemCode {
            [Register ("getSystemCode", "()I", "GetGetSystemCodeHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getSystemCode.()I", this, null);
            }
        }

        /// <summary>
        /// Timeout follows the SelectTimeout pattern, but on the getTimeout and setTimeout Java
        /// methods.
        /// </summary>
        private static Delegate cb_getTimeout;

        private static Delegate GetGetTimeoutHandler ()
        {
            if (cb_getTimeout == null)
                cb_getTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTimeout);
            return cb_getTimeout;
        }

        private static int n_GetTimeout (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Timeout;
        }

        private static Delegate cb_setTimeout_I;

        private static Delegate GetSetTimeout_IHandler ()
        {
            if (cb_setTimeout_I == null)
                cb_setTimeout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTimeout_I);
            return cb_setTimeout_I;
        }

        private static void n_SetTimeout_I (IntPtr jnienv, IntPtr native__this, int timeout)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Timeout = timeout;
        }

        /// <summary>
        /// Virtual, so a subclass may override it; reads through base still reach Java's
        /// getTimeout, via the non-virtual dispatch described for Interface.
        /// </summary>
        public virtual unsafe int Timeout {
            [Register ("getTimeout", "()I", "GetGetTimeoutHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getTimeout.()I", this, null);
            }
            [Register ("setTimeout", "(I)V", "GetSetTimeout_IHandler")]
            set {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setTimeout.(I)V", this, __args);
            }
        }

        /// <summary>
        /// The long field name encodes the JNI parameter types, a string array and a
        /// FelicaEventListener, so each bound method and overload keeps a delegate field of its
        /// own.
        /// </summary>
        private static Delegate cb_activateFelica_arrayLjava_lang_String_Lcom_torvaria_mfc_FelicaEventListener_;

        private static Delegate GetActivateFelica_arrayLjava_lang_String_Lcom_torvaria_mfc_FelicaEventListener_Handler ()
        {
            if (cb_activateFelica_arrayLjava_lang_String_Lcom_torvaria_mfc_FelicaEventListener_ == null)
                cb_activateFelica_arrayLjava_lang_String_Lcom_torvaria_mfc_FelicaEventListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ActivateFelica_arrayLjava_lang_String_Lcom_torvaria_mfc_FelicaEventListener_);
            return cb_activateFelica_arrayLjava_lang_String_Lcom_torvaria_mfc_FelicaEventListener_;
        }

        /// <summary>
        /// Java-to-managed path for activateFelica. The Java string array is copied into a managed
        /// one and the override runs. The entries are then copied back, so Java's array shows any
        /// change the override made.
        /// </summary>
        private static void n_ActivateFelica_arrayLjava_lang_String_Lcom_torvaria_mfc_FelicaEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permitList, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetArray builds a new managed string[] from the Java array, or returns null for a
            // null handle. DoNotTransfer leaves the Java reference with the caller.
            var permitList = (string[]) JNIEnv.GetArray (native_permitList, JniHandleOwnership.DoNotTransfer, typeof (string));
            // The listener is wrapped as _FelicaEventListener without taking over the caller's
            // reference.
            var listener = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._FelicaEventListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.ActivateFelica (permitList, listener);
            // A non-null managed array can only have come from a real Java array, so the copy-back
            // is skipped when the array is null.
            if (permitList != null)
                JNIEnv.CopyArray (permitList, native_permitList);
        }

        [Register ("activateFelica", "([Ljava/lang/String;Lcom/torvaria/mfc/FelicaEventListener;)V", "GetActivateFelica_arrayLjava_lang_String_Lcom_torvaria_mfc_FelicaEventListener_Handler")]
        public virtual unsafe void ActivateFelica (string[] permitList, global::Com.Torvaria.Mfc._FelicaEventListener listener)
        {
            // NewArray makes a Java String[] copy of permitList as a local reference, or
            // IntPtr.Zero when permitList is null.
            IntPtr native_permitList = JNIEnv.NewArray (permitList);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_permitList);
                // A null listener reaches Java as a null reference; otherwise the handle of its
                // Java peer is passed.
                __args [1] = new global::Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("activateFelica.([Ljava/lang/String;Lcom/torvaria/mfc/FelicaEventListener;)V", this, __args);
            } finally {
                // The finally block also runs when the Java call throws, so a Java array that was
                // created is deleted either way. Copying back first keeps any in-place changes
                // Java made to the entries. With a null permitList no Java array exists, so both
                // steps are skipped.
                if (permitList != null) {
                    JNIEnv.CopyArray (native_permitList, permitList);
                    JNIEnv.DeleteLocalRef (native_permitList);
                }
            }
        }

        /// <summary>
        /// BindMfc is protected, so only subclasses can call or override it. An override receives
        /// Java's calls of bindMfc through n_BindMfc.
        /// </summary>
        private static Delegate cb_bindMfc;

        private static Delegate GetBindMfcHandler ()
        {
            if (cb_bindMfc == null)
                cb_bindMfc = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_BindMfc);
            return cb_bindMfc;
        }

        private static void n_BindMfc (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.BindMfc ();
        }

        [Register ("bindMfc", "()V", "GetBindMfcHandler")]
        protected virtual unsafe void BindMfc ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("bindMfc.()V", this, null);
        }

        /// <summary>
        /// Connector pieces for cancelOffline, a void Java method with no arguments. The same shape
        /// repeats below for bindMfc, the three check methods, cleanUp, close, inactivateFelica,
        /// open, reset and unbindMfc.
        /// </summary>
        private static Delegate cb_cancelOffline;

        private static Delegate GetCancelOfflineHandler ()
        {
            if (cb_cancelOffline == null)
                cb_cancelOffline = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelOffline);
            return cb_cancelOffline;
        }

        private static void n_CancelOffline (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CancelOffline ();
        }

        [Register ("cancelOffline", "()V", "GetCancelOfflineHandler")]
        public virtual unsafe void CancelOffline ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("cancelOffline.()V", this, null);
        }

        /// <summary>
        /// CheckActivated, CheckMfcOrMfiActivated and CheckNotActivated are three separate
        /// protected Java methods with no arguments and no result. The only way one of them can
        /// report a problem to the caller is an exception raised out of the Invoke call.
        /// </summary>
        private static Delegate cb_checkActivated;

        private static Delegate GetCheckActivatedHandler ()
        {
            if (cb_checkActivated == null)
                cb_checkActivated = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckActivated);
            return cb_checkActivated;
        }

        private static void n_CheckActivated (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CheckActivated ();
        }

        [Register ("checkActivated", "()V", "GetCheckActivatedHandler")]
        protected virtual unsafe void CheckActivated ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("checkActivated.()V", this, null);
        }

        private static Delegate cb_checkMfcOrMfiActivated;

        private static Delegate GetCheckMfcOrMfiActivatedHandler ()
        {
            if (cb_checkMfcOrMfiActivated == null)
                cb_checkMfcOrMfiActivated = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckMfcOrMfiActivated);
            return cb_checkMfcOrMfiActivated;
        }

        private static void n_CheckMfcOrMfiActivated (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CheckMfcOrMfiActivated ();
        }

        [Register ("checkMfcOrMfiActivated", "()V", "GetCheckMfcOrMfiActivatedHandler")]
        protected virtual unsafe void CheckMfcOrMfiActivated ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("checkMfcOrMfiActivated.()V", this, null);
        }

        private static Delegate cb_checkNotActivated;

        private static Delegate GetCheckNotActivatedHandler ()
        {
            if (cb_checkNotActivated == null)
                cb_checkNotActivated = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckNotActivated);
            return cb_checkNotActivated;
        }

        private static void n_CheckNotActivated (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CheckNotActivated ();
        }

        [Register ("checkNotActivated", "()V", "GetCheckNotActivatedHandler")]
        protected virtual unsafe void CheckNotActivated ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("checkNotActivated.()V", this, null);
        }

        /// <summary>
        /// CleanUp is protected like the check methods. A subclass override that calls base.CleanUp
        /// still reaches the Java cleanUp.
        /// </summary>
        private static Delegate cb_cleanUp;

        private static Delegate GetCleanUpHandler ()
        {
            if (cb_cleanUp == null)
                cb_cleanUp = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CleanUp);
            return cb_cleanUp;
        }

        private static void n_CleanUp (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CleanUp ();
        }

        [Register ("cleanUp", "()V", "GetCleanUpHandler")]
        protected virtual unsafe void CleanUp ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("cleanUp.()V", this, null);
        }

        /// <summary>
        /// Close and Open are public and take no arguments; each call is one JNI round trip with
        /// nothing cached on the managed side.
        /// </summary>
        private static Delegate cb_close;

        private static Delegate GetCloseHandler ()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
            return cb_close;
        }

        private static void n_Close (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Close ();
        }

        [Register ("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
        }

        private static Delegate cb_executeFelicaCommand_arrayB;

        private static Delegate GetExecuteFelicaCommand_arrayBHandler ()
        {
            if (cb_executeFelicaCommand_arrayB == null)
                cb_executeFelicaCommand_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ExecuteFelicaCommand_arrayB);
            return cb_executeFelicaCommand_arrayB;
        }

        /// <summary>
        /// Java-to-managed path for executeFelicaCommand. The packet is copied into a managed
        /// byte[], the override runs, and its result becomes a new Java byte array, or a null
        /// reference when the result is null. The packet entries are then copied back so Java sees
        /// any in-place edits.
        /// </summary>
        private static IntPtr n_ExecuteFelicaCommand_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_commandPacket)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var commandPacket = (byte[]) JNIEnv.GetArray (native_commandPacket, JniHandleOwnership.DoNotTransfer, typeof (byte));
            IntPtr __ret = JNIEnv.NewArray (__this.ExecuteFelicaCommand (commandPacket));
            if (commandPacket != null)
                JNIEnv.CopyArray (commandPacket, native_commandPacket);
            return __ret;
        }

        [Obsolete ("deprecated")]
        [Register ("executeFelicaCommand", "([B)[B", "GetExecuteFelicaCommand_arrayBHandler")]
        public virtual unsafe byte[] ExecuteFelicaCommand (byte[] commandPacket)
        {
            // The packet is copied into a new Java byte[] for the call. The finally block copies
            // it back, so in-place changes made by Java reach the caller's array, and then deletes
            // the local reference.
            IntPtr native_commandPacket = JNIEnv.NewArray (commandPacket);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_commandPacket);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("executeFelicaCommand.([B)[B", this, __args);
                // TransferLocalRef lets GetArray free the returned local reference after copying
                // it. The caller receives a managed copy, so editing it does not change any array
                // held in Java.
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                if (commandPacket != null) {
                    JNIEnv.CopyArray (native_commandPacket, commandPacket);
                    JNIEnv.DeleteLocalRef (native_commandPacket);
                }
            }
        }

        /// <summary>
        /// Node codes go in as an int[] and come back as an array of BlockCountInformation peers,
        /// with the input copied both ways around the call as in ExecuteFelicaCommand.
        /// </summary>
        private static Delegate cb_getBlockCountInformation_arrayI;

        private static Delegate GetGetBlockCountInformation_arrayIHandler ()
        {
            if (cb_getBlockCountInformation_arrayI == null)
                cb_getBlockCountInformation_arrayI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBlockCountInformation_arrayI);
            return cb_getBlockCountInformation_arrayI;
        }

        private static IntPtr n_GetBlockCountInformation_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_nodeCodeList)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var nodeCodeList = (int[]) JNIEnv.GetArray (native_nodeCodeList, JniHandleOwnership.DoNotTransfer, typeof (int));
            // NewArray<BlockCountInformation> builds a Java object array that holds each element's
            // Java reference, because the elements are peers and not primitives.
            IntPtr __ret = JNIEnv.NewArray<global::Com.Torvaria.Mfc.BlockCountInformation> (__this.GetBlockCountInformation (nodeCodeList));
            if (nodeCodeList != null)
                JNIEnv.CopyArray (nodeCodeList, native_nodeCodeList);
            return __ret;
        }

        [Register ("getBlockCountInformation", "([I)[Lcom/torvaria/mfc/BlockCountInformation;", "GetGetBlockCountInformation_arrayIHandler")]
        public virtual unsafe global::Com.Torvaria.Mfc.BlockCountInformation[] GetBlockCountInformation (int[] nodeCodeList)
        {
            IntPtr native_nodeCodeList = JNIEnv.NewArray (nodeCodeList);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_nodeCodeList);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBlockCountInformation.([I)[Lcom/torvaria/mfc/BlockCountInformation;", this, __args);
                // GetArray with the element type wraps each Java element in its managed peer while
                // copying.
                return (global::Com.Torvaria.Mfc.BlockCountInformation[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Torvaria.Mfc.BlockCountInformation));
            } finally {
                if (nodeCodeList != null) {
                    JNIEnv.CopyArray (native_nodeCodeList, nodeCodeList);
                    JNIEnv.DeleteLocalRef (native_nodeCodeList);
                }
            }
        }

        /// <summary>
        /// GetContainerId, GetContainerIssueInformation, GetICCode and GetIDm each fetch a fresh
        /// byte[] from Java on every call. Nothing is cached, so repeated calls repeat the JNI
        /// round trip and each one returns a separate copy.
        /// </summary>
        private static Delegate cb_getContainerId;

        private static Delegate GetGetContainerIdHandler ()
        {
            if (cb_getContainerId == null)
                cb_getContainerId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContainerId);
            return cb_getContainerId;
        }

        private static IntPtr n_GetContainerId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null result from an override reaches Java as a null reference, because NewArray
            // returns IntPtr.Zero for null.
            return JNIEnv.NewArray (__this.GetContainerId ());
        }

        [Register ("getContainerId", "()[B", "GetGetContainerIdHandler")]
        public virtual unsafe byte[] GetContainerId ()
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getContainerId.()[B", this, null);
            return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        private static Delegate cb_getContainerIssueInformation;

        private static Delegate GetGetContainerIssueInformationHandler ()
        {
            if (cb_getContainerIssueInformation == null)
                cb_getContainerIssueInformation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContainerIssueInformation);
            return cb_getContainerIssueInformation;
        }

        private static IntPtr n_GetContainerIssueInformation (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetContainerIssueInformation ());
        }

        [Register ("getContainerIssueInformation", "()[B", "GetGetContainerIssueInformationHandler")]
        public virtual unsafe byte[] GetContainerIssueInformation ()
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getContainerIssueInformation.()[B", this, null);
            return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        private static Delegate cb_getICCode;

        private static Delegate GetGetICCodeHandler ()
        {
            if (cb_getICCode == null)
                cb_getICCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetICCode);
            return cb_getICCode;
        }

        private static IntPtr n_GetICCode (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetICCode ());
        }

        [Register ("getICCode", "()[B", "GetGetICCodeHandler")]
        public virtual unsafe byte[] GetICCode ()
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getICCode.()[B", this, null);
            return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        private static Delegate cb_getIDm;

        private static Delegate GetGetIDmHandler ()
        {
            if (cb_getIDm == null)
                cb_getIDm = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIDm);
            return cb_getIDm;
        }

        private static IntPtr n_GetIDm (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetIDm ());
        }

        [Register ("getIDm", "()[B", "GetGetIDmHandler")]
        public virtual unsafe byte[] GetIDm ()
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getIDm.()[B", this, null);
            return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        /// <summary>
        /// GetKeyVersion takes one service code and returns one int. GetKeyVersionV2 below takes an
        /// int[] of node codes and returns an array of KeyInformation peers.
        /// </summary>
        private static Delegate cb_getKeyVersion_I;

        private static Delegate GetGetKeyVersion_IHandler ()
        {
            if (cb_getKeyVersion_I == null)
                cb_getKeyVersion_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetKeyVersion_I);
            return cb_getKeyVersion_I;
        }

        /// <summary>
        /// The int serviceCode crosses JNI unchanged in both directions, so this handler needs no
        /// conversion beyond finding the peer.
        /// </summary>
        private static int n_GetKeyVersion_I (IntPtr jnienv, IntPtr native__this, int serviceCode)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GetKeyVersion (serviceCode);
        }

        [Register ("getKeyVersion", "(I)I", "GetGetKeyVersion_IHandler")]
        public virtual unsafe int GetKeyVersion (int serviceCode)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (serviceCode);
            return _members.InstanceMethods.InvokeVirtualInt32Method ("getKeyVersion.(I)I", this, __args);
        }

        private static Delegate cb_getKeyVersionV2_arrayI;

        private static Delegate GetGetKeyVersionV2_arrayIHandler ()
        {
            if (cb_getKeyVersionV2_arrayI == null)
                cb_getKeyVersionV2_arrayI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetKeyVersionV2_arrayI);
            return cb_getKeyVersionV2_arrayI;
        }

        private static IntPtr n_GetKeyVersionV2_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_nodeCodeList)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var nodeCodeList = (int[]) JNIEnv.GetArray (native_nodeCodeList, JniHandleOwnership.DoNotTransfer, typeof (int));
            IntPtr __ret = JNIEnv.NewArray<global::Com.Torvaria.Mfc.KeyInformation> (__this.GetKeyVersionV2 (nodeCodeList));
            if (nodeCodeList != null)
                JNIEnv.CopyArray (nodeCodeList, native_nodeCodeList);
            return __ret;
        }

        /// <summary>
        /// Marshals the same way as GetBlockCountInformation: the node codes are copied out, then
        /// copied back in the finally block, and the result elements are wrapped as KeyInformation
        /// peers.
        /// </summary>
        [Register ("getKeyVersionV2", "([I)[Lcom/torvaria/mfc/KeyInformation;", "GetGetKeyVersionV2_arrayIHandler")]
        public virtual unsafe global::Com.Torvaria.Mfc.KeyInformation[] GetKeyVersionV2 (int[] nodeCodeList)
        {
            IntPtr native_nodeCodeList = JNIEnv.NewArray (nodeCodeList);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_nodeCodeList);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getKeyVersionV2.([I)[Lcom/torvaria/mfc/KeyInformation;", this, __args);
                return (global::Com.Torvaria.Mfc.KeyInformation[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Torvaria.Mfc.KeyInformation));
            } finally {
                if (nodeCodeList != null) {
                    JNIEnv.CopyArray (native_nodeCodeList, nodeCodeList);
                    JNIEnv.DeleteLocalRef (native_nodeCodeList);
                }
            }
        }

        /// <summary>
        /// A static method, so its connector argument is empty and no handler exists. A null
        /// context reaches Java as a null reference. GetString converts the returned Java string,
        /// frees its local reference and gives null for a null result.
        /// </summary>
        [Register ("getMFCVersion", "(Landroid/content/Context;)Ljava/lang/String;", "")]
        public static unsafe string GetMFCVersion (global::Android.Content.Context context)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("getMFCVersion.(Landroid/content/Context;)Ljava/lang/String;", __args);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Same marshaling as GetMFCVersion, but keyed to Java's getMfiClientVersion.
        /// </summary>
        [Register ("getMfiClientVersion", "(Landroid/content/Context;)Ljava/lang/String;", "")]
        public static unsafe string GetMfiClientVersion (global::Android.Content.Context context)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("getMfiClientVersion.(Landroid/content/Context;)Ljava/lang/String;", __args);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// GetNodeInformation and GetPrivacyNodeInformation share the signature
        /// (I)Lcom/torvaria/mfc/NodeInformation; and differ only in the Java method name. Swapping
        /// their key strings would therefore call the other Java method without any error.
        /// </summary>
        private static Delegate cb_getNodeInformation_I;

        private static Delegate GetGetNodeInformation_IHandler ()
        {
            if (cb_getNodeInformation_I == null)
                cb_getNodeInformation_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetNodeInformation_I);
            return cb_getNodeInformation_I;
        }

        private static IntPtr n_GetNodeInformation_I (IntPtr jnienv, IntPtr native__this, int parentAreaCode)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetNodeInformation (parentAreaCode));
        }

        [Register ("getNodeInformation", "(I)Lcom/torvaria/mfc/NodeInformation;", "GetGetNodeInformation_IHandler")]
        public virtual unsafe global::Com.Torvaria.Mfc.NodeInformation GetNodeInformation (int parentAreaCode)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (parentAreaCode);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getNodeInformation.(I)Lcom/torvaria/mfc/NodeInformation;", this, __args);
            // The returned local reference is taken over and released. The caller gets the
            // registered NodeInformation peer, or null.
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.NodeInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate cb_getPrivacyNodeInformation_I;

        private static Delegate GetGetPrivacyNodeInformation_IHandler ()
        {
            if (cb_getPrivacyNodeInformation_I == null)
                cb_getPrivacyNodeInformation_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetPrivacyNodeInformation_I);
            return cb_getPrivacyNodeInformation_I;
        }

        private static IntPtr n_GetPrivacyNodeInformation_I (IntPtr jnienv, IntPtr native__this, int parentAreaCode)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetPrivacyNodeInformation (parentAreaCode));
        }

        [Register ("getPrivacyNodeInformation", "(I)Lcom/torvaria/mfc/NodeInformation;", "GetGetPrivacyNodeInformation_IHandler")]
        public virtual unsafe global::Com.Torvaria.Mfc.NodeInformation GetPrivacyNodeInformation (int parentAreaCode)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (parentAreaCode);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPrivacyNodeInformation.(I)Lcom/torvaria/mfc/NodeInformation;", this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.NodeInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Returns Java's int[] as a new managed copy. Changes the caller makes to it stay on the
        /// managed side.
        /// </summary>
        private static Delegate cb_getSystemCodeList;

        private static Delegate GetGetSystemCodeListHandler ()
        {
            if (cb_getSystemCodeList == null)
                cb_getSystemCodeList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSystemCodeList);
            return cb_getSystemCodeList;
        }

        private static IntPtr n_GetSystemCodeList (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetSystemCodeList ());
        }

        [Register ("getSystemCodeList", "()[I", "GetGetSystemCodeListHandler")]
        public virtual unsafe int[] GetSystemCodeList ()
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSystemCodeList.()[I", this, null);
            return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
        }

        /// <summary>
        /// A void Java method with no arguments, like Close. Whatever state it changes lives on the
        /// Java side; no managed field here tracks it.
        /// </summary>
        private static Delegate cb_inactivateFelica;

        private static Delegate GetInactivateFelicaHandler ()
        {
            if (cb_inactivateFelica == null)
                cb_inactivateFelica = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InactivateFelica);
            return cb_inactivateFelica;
        }

        private static void n_InactivateFelica (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.InactivateFelica ();
        }

        [Register ("inactivateFelica", "()V", "GetInactivateFelicaHandler")]
        public virtual unsafe void InactivateFelica ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("inactivateFelica.()V", this, null);
        }

        /// <summary>
        /// Static like IsFelicaSupported, but it takes a Context; a null context reaches Java as a
        /// null reference.
        /// </summary>
        [Register ("isReaderWriterSupported", "(Landroid/content/Context;)Z", "")]
        public static unsafe bool IsReaderWriterSupported (global::Android.Content.Context context)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            return _members.StaticMethods.InvokeBooleanMethod ("isReaderWriterSupported.(Landroid/content/Context;)Z", __args);
        }

        /// <summary>
        /// OnBind overrides Service.OnBind, yet its call goes through this class's _members. It
        /// therefore resolves Java's Felica.onBind rather than the base Service method.
        /// </summary>
        private static Delegate cb_onBind_Landroid_content_Intent_;

        private static Delegate GetOnBind_Landroid_content_Intent_Handler ()
        {
            if (cb_onBind_Landroid_content_Intent_ == null)
                cb_onBind_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnBind_Landroid_content_Intent_);
            return cb_onBind_Landroid_content_Intent_;
        }

        private static IntPtr n_OnBind_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Intent is wrapped without taking over Java's reference. ToLocalJniHandle then
            // returns the override's binder as a new local reference, or IntPtr.Zero for null.
            var intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.OnBind (intent));
        }

        [Obsolete ("deprecated")]
        [Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "GetOnBind_Landroid_content_Intent_Handler")]
        public override unsafe global::Android.OS.IBinder OnBind (global::Android.Content.Intent intent)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onBind.(Landroid/content/Intent;)Landroid/os/IBinder;", this, __args);
            // GetObject<IBinder> returns a managed object implementing IBinder for the returned
            // reference, or null when Java returned null.
            return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate cb_open;

        private static Delegate GetOpenHandler ()
        {
            if (cb_open == null)
                cb_open = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Open);
            return cb_open;
        }

        private static void n_Open (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Open ();
        }

        [Register ("open", "()V", "GetOpenHandler")]
        public virtual unsafe void Open ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("open.()V", this, null);
        }

        /// <summary>
        /// Push takes one PushSegment peer and returns nothing. Obsolete turns C# calls into
        /// compile-time warnings.
        /// </summary>
        private static Delegate cb_push_Lcom_torvaria_mfc_PushSegment_;

        private static Delegate GetPush_Lcom_torvaria_mfc_PushSegment_Handler ()
        {
            if (cb_push_Lcom_torvaria_mfc_PushSegment_ == null)
                cb_push_Lcom_torvaria_mfc_PushSegment_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_Push_Lcom_torvaria_mfc_PushSegment_);
            return cb_push_Lcom_torvaria_mfc_PushSegment_;
        }

        private static void n_Push_Lcom_torvaria_mfc_PushSegment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pushSegment)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var pushSegment = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushSegment> (native_pushSegment, JniHandleOwnership.DoNotTransfer);
            __this.Push (pushSegment);
        }

        [Obsolete("deprecated")]
        [Register("push", "(Lcom/torvaria/mfc/PushSegment;)V", "GetPush_Lcom_torvaria_mfc_PushSegment_Handler")]
        public virtual unsafe void Push (global::Com.Torvaria.Mfc.PushSegment pushSegment)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            // PushSegment's Handle is used directly; a null segment reaches Java as a null
            // reference.
            __args [0] = new global::Java.Interop.JniArgumentValue ((pushSegment == null) ? IntPtr.Zero : pushSegment.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("push.(Lcom/torvaria/mfc/PushSegment;)V", this, __args);
        }

        /// <summary>
        /// Read passes a BlockList peer and gets back a Data array. The BlockList is passed by
        /// reference rather than copied, so nothing needs copying back after the call.
        /// </summary>
        private static Delegate cb_read_Lcom_torvaria_mfc_BlockList_;

        private static Delegate GetRead_Lcom_torvaria_mfc_BlockList_Handler ()
        {
            if (cb_read_Lcom_torvaria_mfc_BlockList_ == null)
                cb_read_Lcom_torvaria_mfc_BlockList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Read_Lcom_torvaria_mfc_BlockList_);
            return cb_read_Lcom_torvaria_mfc_BlockList_;
        }

        private static IntPtr n_Read_Lcom_torvaria_mfc_BlockList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_blockList)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var blockList = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.BlockList> (native_blockList, JniHandleOwnership.DoNotTransfer);
            // NewArray<Data> builds a Java Data[] from the override's result, holding each
            // element's Java reference.
            return JNIEnv.NewArray<global::Com.Torvaria.Mfc.Data> (__this.Read (blockList));
        }

        [Register ("read", "(Lcom/torvaria/mfc/BlockList;)[Lcom/torvaria/mfc/Data;", "GetRead_Lcom_torvaria_mfc_BlockList_Handler")]
        public virtual unsafe global::Com.Torvaria.Mfc.Data[] Read (global::Com.Torvaria.Mfc.BlockList blockList)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue ((blockList == null) ? IntPtr.Zero : blockList.Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("read.(Lcom/torvaria/mfc/BlockList;)[Lcom/torvaria/mfc/Data;", this, __args);
            return (global::Com.Torvaria.Mfc.Data[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Torvaria.Mfc.Data));
        }

        /// <summary>
        /// Reset is a void Java method with no arguments; any exception it raises in Java comes out
        /// of the Invoke call as a managed exception.
        /// </summary>
        private static Delegate cb_reset;

        private static Delegate GetResetHandler ()
        {
            if (cb_reset == null)
                cb_reset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reset);
            return cb_reset;
        }

        private static void n_Reset (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Reset ();
        }

        [Register ("reset", "()V", "GetResetHandler")]
        public virtual unsafe void Reset ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("reset.()V", this, null);
        }

        /// <summary>
        /// Java overloads select three ways. Each overload has its own cached delegate and key,
        /// told apart by the JNI signatures (I)V, (II)V and (ILjava/lang/String;)V. A wrong key
        /// string would bind to another overload with different argument slots.
        /// </summary>
        private static Delegate cb_select_I;

        private static Delegate GetSelect_IHandler ()
        {
            if (cb_select_I == null)
                cb_select_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Select_I);
            return cb_select_I;
        }

        private static void n_Select_I (IntPtr jnienv, IntPtr native__this, int systemCode)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Select (systemCode);
        }

        [Register ("select", "(I)V", "GetSelect_IHandler")]
        public virtual unsafe void Select (int systemCode)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (systemCode);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("select.(I)V", this, __args);
        }

        /// <summary>
        /// Two-int overload of select; its handler field carries the _II suffix so that it stays
        /// apart from the one-int version.
        /// </summary>
        private static Delegate cb_select_II;

        private static Delegate GetSelect_IIHandler ()
        {
            if (cb_select_II == null)
                cb_select_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_Select_II);
            return cb_select_II;
        }

        private static void n_Select_II (IntPtr jnienv, IntPtr native__this, int target, int systemCode)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Select (target, systemCode);
        }

        [Register ("select", "(II)V", "GetSelect_IIHandler")]
        public virtual unsafe void Select (int target, int systemCode)
        {
            // The slot order must match the Java signature: target first, then systemCode.
            // Swapping them still compiles and runs, but passes each value to the other Java
            // parameter.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new global::Java.Interop.JniArgumentValue (target);
            __args [1] = new global::Java.Interop.JniArgumentValue (systemCode);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("select.(II)V", this, __args);
        }

        private static Delegate cb_select_ILjava_lang_String_;

        private static Delegate GetSelect_ILjava_lang_String_Handler ()
        {
            if (cb_select_ILjava_lang_String_ == null)
                cb_select_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_Select_ILjava_lang_String_);
            return cb_select_ILjava_lang_String_;
        }

        /// <summary>
        /// The cid string arrives as a Java reference owned by the caller, so GetString copies it
        /// with DoNotTransfer and nothing is released here.
        /// </summary>
        private static void n_Select_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int systemCode, IntPtr native_cid)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var cid = JNIEnv.GetString (native_cid, JniHandleOwnership.DoNotTransfer);
            __this.Select (systemCode, cid);
        }

        [Register ("select", "(ILjava/lang/String;)V", "GetSelect_ILjava_lang_String_Handler")]
        public virtual unsafe void Select (int systemCode, string cid)
        {
            // NewString makes a Java String local reference for cid. The finally block deletes it
            // whether or not the Java call throws.
            IntPtr native_cid = JNIEnv.NewString (cid);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (systemCode);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_cid);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("select.(ILjava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_cid);
            }
        }

        private static Delegate cb_setNodeCodeSize_I;

        private static Delegate GetSetNodeCodeSize_IHandler ()
        {
            if (cb_setNodeCodeSize_I == null)
                cb_setNodeCodeSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetNodeCodeSize_I);
            return cb_setNodeCodeSize_I;
        }

        private static void n_SetNodeCodeSize_I (IntPtr jnienv, IntPtr native__this, int nodeCodeSize)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetNodeCodeSize (nodeCodeSize);
        }

        /// <summary>
        /// The node code size is forwarded as a single int with no check against Nodecodesize2 or
        /// Nodecodesize4.
        /// </summary>
        [Register ("setNodeCodeSize", "(I)V", "GetSetNodeCodeSize_IHandler")]
        public virtual unsafe void SetNodeCodeSize (int nodeCodeSize)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (nodeCodeSize);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setNodeCodeSize.(I)V", this, __args);
        }

        private static Delegate cb_setPrivacy_arrayLcom_torvaria_mfc_PrivacySettingData_;

        private static Delegate GetSetPrivacy_arrayLcom_torvaria_mfc_PrivacySettingData_Handler ()
        {
            if (cb_setPrivacy_arrayLcom_torvaria_mfc_PrivacySettingData_ == null)
                cb_setPrivacy_arrayLcom_torvaria_mfc_PrivacySettingData_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPrivacy_arrayLcom_torvaria_mfc_PrivacySettingData_);
            return cb_setPrivacy_arrayLcom_torvaria_mfc_PrivacySettingData_;
        }

        /// <summary>
        /// Java-to-managed path for setPrivacy. The Java array is copied into managed
        /// PrivacySettingData peers, the override runs, and the elements are copied back.
        /// </summary>
        private static void n_SetPrivacy_arrayLcom_torvaria_mfc_PrivacySettingData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privacySettingData)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var privacySettingData = (global::Com.Torvaria.Mfc.PrivacySettingData[]) JNIEnv.GetArray (native_privacySettingData, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Torvaria.Mfc.PrivacySettingData));
            __this.SetPrivacy (privacySettingData);
            // CopyArray<PrivacySettingData> writes each managed element's Java reference back into
            // the Java array, so an element that the override replaced shows up on the Java side.
            if (privacySettingData != null)
                JNIEnv.CopyArray<global::Com.Torvaria.Mfc.PrivacySettingData> (privacySettingData, native_privacySettingData);
        }

        [Register ("setPrivacy", "([Lcom/torvaria/mfc/PrivacySettingData;)V", "GetSetPrivacy_arrayLcom_torvaria_mfc_PrivacySettingData_Handler")]
        public virtual unsafe void SetPrivacy (global::Com.Torvaria.Mfc.PrivacySettingData[] privacySettingData)
        {
            // The generic NewArray builds a Java object array of the elements' references, or
            // IntPtr.Zero for a null array.
            IntPtr native_privacySettingData = JNIEnv.NewArray<global::Com.Torvaria.Mfc.PrivacySettingData> (privacySettingData);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_privacySettingData);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setPrivacy.([Lcom/torvaria/mfc/PrivacySettingData;)V", this, __args);
            } finally {
                if (privacySettingData != null) {
                    // After the call, each managed slot receives the peer for the element that the
                    // Java array then holds, so a replacement Java made is reflected. The local
                    // reference is deleted only when an array was created.
                    JNIEnv.CopyArray<global::Com.Torvaria.Mfc.PrivacySettingData> (native_privacySettingData, privacySettingData);
                    JNIEnv.DeleteLocalRef (native_privacySettingData);
                }
            }
        }

        private static Delegate cb_setPushNotificationListener_Lcom_torvaria_mfc_PushAppNotificationListener_Ljava_lang_String_;

        private static Delegate GetSetPushNotificationListener_Lcom_torvaria_mfc_PushAppNotificationListener_Ljava_lang_String_Handler ()
        {
            if (cb_setPushNotificationListener_Lcom_torvaria_mfc_PushAppNotificationListener_Ljava_lang_String_ == null)
                cb_setPushNotificationListener_Lcom_torvaria_mfc_PushAppNotificationListener_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPushNotificationListener_Lcom_torvaria_mfc_PushAppNotificationListener_Ljava_lang_String_);
            return cb_setPushNotificationListener_Lcom_torvaria_mfc_PushAppNotificationListener_Ljava_lang_String_;
        }

        /// <summary>
        /// Both arguments arrive owned by the Java caller. The listener is wrapped through its
        /// IPushAppNotificationListener interface and the code string is copied, with neither
        /// reference taken over.
        /// </summary>
        private static void n_SetPushNotificationListener_Lcom_torvaria_mfc_PushAppNotificationListener_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener, IntPtr native_appIdentificationCode)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.IPushAppNotificationListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            var appIdentificationCode = JNIEnv.GetString (native_appIdentificationCode, JniHandleOwnership.DoNotTransfer);
            __this.SetPushNotificationListener (listener, appIdentificationCode);
        }

        [Obsolete ("deprecated")]
        [Register ("setPushNotificationListener", "(Lcom/torvaria/mfc/PushAppNotificationListener;Ljava/lang/String;)V", "GetSetPushNotificationListener_Lcom_torvaria_mfc_PushAppNotificationListener_Ljava_lang_String_Handler")]
        public virtual unsafe void SetPushNotificationListener (global::Com.Torvaria.Mfc.IPushAppNotificationListener listener, string appIdentificationCode)
        {
            // Only the app identification string is created here, so only that local reference is
            // deleted in the finally block. The listener's reference belongs to its peer and stays
            // alive.
            IntPtr native_appIdentificationCode = JNIEnv.NewString (appIdentificationCode);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_appIdentificationCode);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setPushNotificationListener.(Lcom/torvaria/mfc/PushAppNotificationListener;Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_appIdentificationCode);
            }
        }

        private static Delegate cb_unbindMfc;

        private static Delegate GetUnbindMfcHandler ()
        {
            if (cb_unbindMfc == null)
                cb_unbindMfc = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnbindMfc);
            return cb_unbindMfc;
        }

        private static void n_UnbindMfc (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.UnbindMfc ();
        }

        /// <summary>
        /// Protected, like BindMfc. A subclass override reaches Java's unbindMfc through base,
        /// using the non-virtual dispatch described for Interface.
        /// </summary>
        [Register ("unbindMfc", "()V", "GetUnbindMfcHandler")]
        protected virtual unsafe void UnbindMfc ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("unbindMfc.()V", this, null);
        }

        private static Delegate cb_write_Lcom_torvaria_mfc_BlockDataList_;

        private static Delegate GetWrite_Lcom_torvaria_mfc_BlockDataList_Handler ()
        {
            if (cb_write_Lcom_torvaria_mfc_BlockDataList_ == null)
                cb_write_Lcom_torvaria_mfc_BlockDataList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Write_Lcom_torvaria_mfc_BlockDataList_);
            return cb_write_Lcom_torvaria_mfc_BlockDataList_;
        }

        private static void n_Write_Lcom_torvaria_mfc_BlockDataList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_blockDataList)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var blockDataList = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.BlockDataList> (native_blockDataList, JniHandleOwnership.DoNotTransfer);
            __this.Write (blockDataList);
        }

        /// <summary>
        /// Write passes the BlockDataList peer's handle. Java receives the same object, shared
        /// rather than copied, so any change it makes is seen through that peer.
        /// </summary>
        [Register ("write", "(Lcom/torvaria/mfc/BlockDataList;)V", "GetWrite_Lcom_torvaria_mfc_BlockDataList_Handler")]
        public virtual unsafe void Write (global::Com.Torvaria.Mfc.BlockDataList blockDataList)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue ((blockDataList == null) ? IntPtr.Zero : blockDataList.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("write.(Lcom/torvaria/mfc/BlockDataList;)V", this, __args);
        }

        /// <summary>
        /// Peer for a nested Java Handler class. Its only constructor is the protected activation
        /// one, so C# code cannot create one directly; it can only wrap instances that Java made.
        /// It binds no Java methods of its own.
        /// </summary>
        [Register ("com/torvaria/mfc/Felica$BindTimerHandler", DoNotGenerateAcw=true)]
        public class BindTimerHandler : global::Android.OS.Handler
        {
            /// <summary>
            /// The $ in the name is how JNI names a nested Java class. This _members table is
            /// separate from the outer Felica table, so lookups run against the nested class.
            /// </summary>
            internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/Felica$BindTimerHandler", typeof (BindTimerHandler));

            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            protected BindTimerHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }
        }

        /// <summary>
        /// Nested peer that inherits the namespace-level FelicaEventListenerStub. Its own _members
        /// sends its two overridden callbacks to com/torvaria/mfc/Felica$FelicaEventListenerStub.
        /// Only the activation constructor exists, so instances come from Java.
        /// </summary>
        [Register ("com/torvaria/mfc/Felica$FelicaEventListenerStub", DoNotGenerateAcw=true)]
        public class FelicaEventListenerStub : global::Com.Torvaria.Mfc.FelicaEventListenerStub
        {
            internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/Felica$FelicaEventListenerStub", typeof (FelicaEventListenerStub));

            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            protected FelicaEventListenerStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            private static Delegate cb_errorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_;

            private static Delegate GetErrorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_Handler ()
            {
                if (cb_errorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_ == null)
                    cb_errorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_ErrorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_);
                return cb_errorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_;
            }

            /// <summary>
            /// Java's errorOccurred arrives with an int id, a message string and an AppInfo. Before
            /// the override runs, the string is copied and the AppInfo is wrapped, with neither
            /// reference taken over.
            /// </summary>
            private static void n_ErrorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_msg, IntPtr native_otherAppInfo)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica.FelicaEventListenerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
                var otherAppInfo = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.AppInfo> (native_otherAppInfo, JniHandleOwnership.DoNotTransfer);
                __this.ErrorOccurred (id, msg, otherAppInfo);
            }

            [Register ("errorOccurred", "(ILjava/lang/String;Lcom/torvaria/mfc/AppInfo;)V", "GetErrorOccurred_ILjava_lang_String_Lcom_torvaria_mfc_AppInfo_Handler")]
            public override unsafe void ErrorOccurred (int id, string msg, global::Com.Torvaria.Mfc.AppInfo otherAppInfo)
            {
                // The message becomes a Java String local reference, deleted in the finally block
                // even when the call throws.
                IntPtr native_msg = JNIEnv.NewString (msg);
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
                    __args [0] = new global::Java.Interop.JniArgumentValue (id);
                    __args [1] = new global::Java.Interop.JniArgumentValue (native_msg);
                    // AppInfo's Handle is used directly; a null AppInfo reaches Java as a null
                    // reference.
                    __args [2] = new global::Java.Interop.JniArgumentValue ((otherAppInfo == null) ? IntPtr.Zero : otherAppInfo.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("errorOccurred.(ILjava/lang/String;Lcom/torvaria/mfc/AppInfo;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_msg);
                }
            }

            private static Delegate cb_finished;

            private static Delegate GetFinishedHandler ()
            {
                if (cb_finished == null)
                    cb_finished = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Finished);
                return cb_finished;
            }

            private static void n_Finished (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica.FelicaEventListenerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Finished ();
            }

            /// <summary>
            /// Finished overrides the base stub's callback. Its call goes through the nested
            /// class's _members, so it reaches the nested Java class's finished.
            /// </summary>
            [Register ("finished", "()V", "GetFinishedHandler")]
            public override unsafe void Finished ()
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod ("finished.()V", this, null);
            }
        }

        /// <summary>
        /// Peer for a nested Java Binder class. Unlike the other nested peers it can be created
        /// from C#, given the Felica that owns it, and it returns a Felica through Instance.
        /// </summary>
        [Register ("com/torvaria/mfc/Felica$LocalBinder", DoNotGenerateAcw=true)]
        public class LocalBinder : global::Android.OS.Binder
        {
            internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/Felica$LocalBinder", typeof (LocalBinder));

            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            protected LocalBinder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            [Register (".ctor", "(Lcom/torvaria/mfc/Felica;)V", "")]
            public unsafe LocalBinder (global::Com.Torvaria.Mfc.Felica __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // An inner class constructor takes the outer instance as its first argument, so
                // the JNI signature is built from the declaring type's Java name, giving
                // "(Lcom/torvaria/mfc/Felica;)V".
                string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
                // As in the Felica constructor, a Handle that is already set means this managed
                // instance is being attached to an existing Java object, so nothing more is
                // created.
                if (Handle != IntPtr.Zero)
                    return;
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // The outer Felica is the only argument; a null __self reaches the Java
                // constructor as a null reference.
                __args [0] = new global::Java.Interop.JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
                // GetType() again lets a managed subclass of LocalBinder get its own Java class.
                // The same args array is then passed to FinishCreateInstance so that the
                // constructor receives the outer instance.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            }

            private static Delegate cb_getInstance;

            private static Delegate GetGetInstanceHandler ()
            {
                if (cb_getInstance == null)
                    cb_getInstance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInstance);
                return cb_getInstance;
            }

            private static IntPtr n_GetInstance (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica.LocalBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.Instance);
            }

            /// <summary>
            /// Every read calls Java's getInstance. GetObject returns the managed peer already
            /// registered for the Java object it names, so for a Felica created in C# the read
            /// returns that same managed instance rather than a new wrapper.
            /// </summary>
            public virtual unsafe global::Com.Torvaria.Mfc.Felica Instance {
                [Register ("getInstance", "()Lcom/torvaria/mfc/Felica;", "GetGetInstanceHandler")]
                get {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getInstance.()Lcom/torvaria/mfc/Felica;", this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }

        /// <summary>
        /// Implements IServiceConnection for the nested Java class. The two callbacks keep Java's
        /// parameter names: arg0 is the ComponentName and arg1 is the IBinder.
        /// </summary>
        [Register ("com/torvaria/mfc/Felica$MfcConnection", DoNotGenerateAcw=true)]
        public class MfcConnection : global::Java.Lang.Object, global::Android.Content.IServiceConnection
        {
            internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/Felica$MfcConnection", typeof (MfcConnection));

            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            protected MfcConnection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            private static Delegate cb_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_;

            private static Delegate GetOnServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_Handler ()
            {
                if (cb_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_ == null)
                    cb_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_);
                return cb_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_;
            }

            /// <summary>
            /// Both arguments are wrapped without taking over Java's references before the virtual
            /// method runs, so a managed override sees the connection event.
            /// </summary>
            private static void n_OnServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arg0, IntPtr native_arg1)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica.MfcConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var arg0 = global::Java.Lang.Object.GetObject<global::Android.Content.ComponentName> (native_arg0, JniHandleOwnership.DoNotTransfer);
                var arg1 = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (native_arg1, JniHandleOwnership.DoNotTransfer);
                __this.OnServiceConnected (arg0, arg1);
            }

            [Register ("onServiceConnected", "(Landroid/content/ComponentName;Landroid/os/IBinder;)V", "GetOnServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_Handler")]
            public virtual unsafe void OnServiceConnected (global::Android.Content.ComponentName arg0, global::Android.OS.IBinder arg1)
            {
                // Two slots in the Java parameter order; each null argument reaches Java as a null
                // reference.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue ((arg1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg1).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onServiceConnected.(Landroid/content/ComponentName;Landroid/os/IBinder;)V", this, __args);
            }

            private static Delegate cb_onServiceDisconnected_Landroid_content_ComponentName_;

            private static Delegate GetOnServiceDisconnected_Landroid_content_ComponentName_Handler ()
            {
                if (cb_onServiceDisconnected_Landroid_content_ComponentName_ == null)
                    cb_onServiceDisconnected_Landroid_content_ComponentName_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnServiceDisconnected_Landroid_content_ComponentName_);
                return cb_onServiceDisconnected_Landroid_content_ComponentName_;
            }

            /// <summary>
            /// The disconnect path carries only the ComponentName, wrapped the same way as in the
            /// connect handler.
            /// </summary>
            private static void n_OnServiceDisconnected_Landroid_content_ComponentName_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arg0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica.MfcConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var arg0 = global::Java.Lang.Object.GetObject<global::Android.Content.ComponentName> (native_arg0, JniHandleOwnership.DoNotTransfer);
                __this.OnServiceDisconnected (arg0);
            }

            [Register ("onServiceDisconnected", "(Landroid/content/ComponentName;)V", "GetOnServiceDisconnected_Landroid_content_ComponentName_Handler")]
            public virtual unsafe void OnServiceDisconnected (global::Android.Content.ComponentName arg0)
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onServiceDisconnected.(Landroid/content/ComponentName;)V", this, __args);
            }
        }

        /// <summary>
        /// Nested peer that inherits FelicaPushAppNotificationListenerStub. Like the event listener
        /// stub, it can only wrap Java-made instances, and its _members sends calls to the nested
        /// Java class.
        /// </summary>
        [Register ("com/torvaria/mfc/Felica$PushAppNotificationListenerStub", DoNotGenerateAcw=true)]
        public class PushAppNotificationListenerStub : global::Com.Torvaria.Mfc.FelicaPushAppNotificationListenerStub
        {
            internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/Felica$PushAppNotificationListenerStub", typeof (PushAppNotificationListenerStub));

            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            protected PushAppNotificationListenerStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            private static Delegate cb_pushAppNotified_Lcom_torvaria_mfc_PushNotifyAppSegment_;

            private static Delegate GetPushAppNotified_Lcom_torvaria_mfc_PushNotifyAppSegment_Handler ()
            {
                if (cb_pushAppNotified_Lcom_torvaria_mfc_PushNotifyAppSegment_ == null)
                    cb_pushAppNotified_Lcom_torvaria_mfc_PushNotifyAppSegment_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PushAppNotified_Lcom_torvaria_mfc_PushNotifyAppSegment_);
                return cb_pushAppNotified_Lcom_torvaria_mfc_PushNotifyAppSegment_;
            }

            /// <summary>
            /// The pushed segment arrives as a PushNotifyAppSegment reference owned by Java,
            /// wrapped here without transfer.
            /// </summary>
            private static void n_PushAppNotified_Lcom_torvaria_mfc_PushNotifyAppSegment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pushNotificationAppSegment)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica.PushAppNotificationListenerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var pushNotificationAppSegment = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushNotifyAppSegment> (native_pushNotificationAppSegment, JniHandleOwnership.DoNotTransfer);
                __this.PushAppNotified (pushNotificationAppSegment);
            }

            [Register ("pushAppNotified", "(Lcom/torvaria/mfc/PushNotifyAppSegment;)V", "GetPushAppNotified_Lcom_torvaria_mfc_PushNotifyAppSegment_Handler")]
            public override unsafe void PushAppNotified (global::Com.Torvaria.Mfc.PushNotifyAppSegment pushNotificationAppSegment)
            {
                // A null segment reaches Java as a null reference; otherwise the peer's Handle is
                // used directly.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((pushNotificationAppSegment == null) ? IntPtr.Zero : pushNotificationAppSegment.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("pushAppNotified.(Lcom/torvaria/mfc/PushNotifyAppSegment;)V", this, __args);
            }

            private static Delegate cb_setListener_Lcom_torvaria_mfc_PushAppNotificationListener_;

            private static Delegate GetSetListener_Lcom_torvaria_mfc_PushAppNotificationListener_Handler ()
            {
                if (cb_setListener_Lcom_torvaria_mfc_PushAppNotificationListener_ == null)
                    cb_setListener_Lcom_torvaria_mfc_PushAppNotificationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lcom_torvaria_mfc_PushAppNotificationListener_);
                return cb_setListener_Lcom_torvaria_mfc_PushAppNotificationListener_;
            }

            /// <summary>
            /// Java's setListener reaches a managed override through here, with the listener
            /// wrapped through its interface.
            /// </summary>
            private static void n_SetListener_Lcom_torvaria_mfc_PushAppNotificationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Felica.PushAppNotificationListenerStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var listener = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.IPushAppNotificationListener> (native_listener, JniHandleOwnership.DoNotTransfer);
                __this.SetListener (listener);
            }

            [Register ("setListener", "(Lcom/torvaria/mfc/PushAppNotificationListener;)V", "GetSetListener_Lcom_torvaria_mfc_PushAppNotificationListener_Handler")]
            public virtual unsafe void SetListener (global::Com.Torvaria.Mfc.IPushAppNotificationListener listener)
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // The listener is cast to Java.Lang.Object to reach its Handle, and a null
                // listener reaches Java as a null reference.
                __args [0] = new global::Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setListener.(Lcom/torvaria/mfc/PushAppNotificationListener;)V", this, __args);
            }

            private global::Com.Torvaria.Mfc.IPushAppNotificationListenerImplementor __CreateIPushAppNotificationListenerImplementor ()
            {
                return new global::Com.Torvaria.Mfc.IPushAppNotificationListenerImplementor (this);
            }
        }
    }
}
