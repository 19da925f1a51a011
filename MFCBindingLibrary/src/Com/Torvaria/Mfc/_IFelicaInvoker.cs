/*
 * Wraps a Java object that implements com/torvaria/mfc/IFelica so that managed code can use it
 * through _IFelica, and carries calls in both directions. Managed callers use the public members.
 * Each one packs its arguments into JNI values, calls the Java method named by a
 * name-and-signature string through the IFelica member table, and wraps the returned local
 * reference as a managed object. Calls from Java arrive at the static n_ methods. These look up
 * the managed peer, unpack the arguments, call the matching interface member and return a new
 * local reference. The Get...Handler methods build those callback delegates the first time they
 * are asked for one and cache each in its own static field. Arrays are copied across for every
 * call and copied back afterwards, so that in-place element changes reach the caller.
 */
#pragma warning disable CA1717 // Only FlagsAttribute enums should have plural names

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc {

	/// <java-name>com/torvaria/mfc/IFelica</java-name>
	[global::Android.Runtime.Register ("com/torvaria/mfc/IFelica", DoNotGenerateAcw=true)]
	internal class _IFelicaInvoker : global::Java.Lang.Object, global::Android.OS.IInterface, global::Com.Torvaria.Mfc._IFelica {

		/// <summary>
		/// Member table for android/os/IInterface. AsBinder resolves its Java method through this
		/// table, because asBinder belongs to that Java interface and not to IFelica.
		/// </summary>
		static readonly  global::Java.Interop.JniPeerMembers _members_android_os_IInterface = new global::Android.Runtime.XAPeerMembers ("android/os/IInterface", typeof (_IFelicaInvoker));
		static readonly  global::Java.Interop.JniPeerMembers _members_Android_Runtime_IJavaObject = new global::Android.Runtime.XAPeerMembers ("Android/Runtime/IJavaObject", typeof (_IFelicaInvoker));
		/// <summary>
		/// Member table for com/torvaria/mfc/IFelica. Every IFelica call in this class uses it, and
		/// so do the peer-type overrides below. Each call finds its Java method through the
		/// descriptor string passed with it, so a descriptor that does not match the Java interface
		/// fails when the call is made, not when the code is built.
		/// </summary>
		static readonly  global::Java.Interop.JniPeerMembers _members_com_torvaria_mfc_IFelica = new global::Android.Runtime.XAPeerMembers ("com/torvaria/mfc/IFelica", typeof (_IFelicaInvoker));
		static readonly  global::Java.Interop.JniPeerMembers _members_Java_Interop_IJavaPeerable = new global::Android.Runtime.XAPeerMembers ("Java/Interop/IJavaPeerable", typeof (_IFelicaInvoker));
		static readonly  global::Java.Interop.JniPeerMembers _members_System_IDisposable = new global::Android.Runtime.XAPeerMembers ("System/IDisposable", typeof (_IFelicaInvoker));

		/// <summary>
		/// Returns the handle of the Java class behind the IFelica member table, which is the same
		/// value that ThresholdClass returns.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members_com_torvaria_mfc_IFelica.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object machinery at the IFelica member table, so that member
		/// lookups made through this instance resolve against IFelica's Java type. The attributes
		/// hide it from the debugger and from editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_torvaria_mfc_IFelica; }
		}

		/// <summary>
		/// Reports IFelica's Java class to the base type as the threshold class, in step with the
		/// JniPeerMembers override above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_com_torvaria_mfc_IFelica.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed peer type that the IFelica member table records, which pairs with
		/// ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_torvaria_mfc_IFelica.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists and creates no Java object. transfer tells
		/// the base class whether this wrapper takes over the handle (for example TransferLocalRef)
		/// or leaves it with the caller (DoNotTransfer).
		/// </summary>
		public _IFelicaInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
		/// <summary>
		/// Cached callback delegate for Java calls to getICCode. It stays null until
		/// GetGetICCodeHandler first runs.
		/// </summary>
		private static Delegate cb_getICCode_GetICCode_Lcom_torvaria_mfc_FelicaResultInfoByteArray_;
#pragma warning disable 0169
		/// <summary>
		/// On the first request, wraps n_GetICCode with JNINativeWrapper.CreateDelegate as a
		/// _JniMarshal_PP_L, whose shape matches n_GetICCode (two pointers in, one pointer out).
		/// Later requests reuse the stored delegate. Warning 0169 (private field never used) is
		/// switched off around these callback members.
		/// </summary>
		static Delegate GetGetICCodeHandler ()
		{
			if (cb_getICCode_GetICCode_Lcom_torvaria_mfc_FelicaResultInfoByteArray_ == null)
				cb_getICCode_GetICCode_Lcom_torvaria_mfc_FelicaResultInfoByteArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetICCode);
			return cb_getICCode_GetICCode_Lcom_torvaria_mfc_FelicaResultInfoByteArray_;
		}

		/// <summary>
		/// Entry point when Java calls getICCode. The managed _IFelica is resolved from
		/// native__this with DoNotTransfer, because that reference belongs to the JNI caller and
		/// must not be released here.
		/// </summary>
		static IntPtr n_GetICCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle creates a new local reference to the Java peer of the managed
			// result, which JNI then passes back to the Java caller as the return value.
			return JNIEnv.ToLocalJniHandle (__this.ICCode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java getICCode takes no parameters, so the argument pointer passed is null.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfoByteArray ICCode {
			get {
				// Decoded, the descriptor says: method getICCode, no parameters "()", returning an
				// object of type com/torvaria/mfc/FelicaResultInfoByteArray.
				const string __id = "getICCode.()Lcom/torvaria/mfc/FelicaResultInfoByteArray;";
				// With TransferLocalRef, the returned wrapper takes over the local reference that
				// JNI produced, so it is neither leaked nor released twice. A null Java result has
				// a zero handle.
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoByteArray> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getIDm. It is null until GetGetIDmHandler runs.
		/// </summary>
		private static Delegate cb_getIDm_GetIDm_Lcom_torvaria_mfc_FelicaResultInfoByteArray_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getIDm callback around n_GetIDm the first time and hands back the stored
		/// delegate after that.
		/// </summary>
		static Delegate GetGetIDmHandler ()
		{
			if (cb_getIDm_GetIDm_Lcom_torvaria_mfc_FelicaResultInfoByteArray_ == null)
				cb_getIDm_GetIDm_Lcom_torvaria_mfc_FelicaResultInfoByteArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIDm);
			return cb_getIDm_GetIDm_Lcom_torvaria_mfc_FelicaResultInfoByteArray_;
		}

		/// <summary>
		/// Called from Java for getIDm. It reads IDm from the managed peer of native__this and
		/// returns a fresh local reference to its Java peer.
		/// </summary>
		static IntPtr n_GetIDm (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.IDm);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads Java getIDm, which has no arguments. The result wrapper takes over the returned
		/// local reference.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfoByteArray IDm {
			get {
				const string __id = "getIDm.()Lcom/torvaria/mfc/FelicaResultInfoByteArray;";
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoByteArray> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getInterface. It is null until GetGetInterfaceHandler
		/// runs.
		/// </summary>
		private static Delegate cb_getInterface_GetInterface_Lcom_torvaria_mfc_FelicaResultInfoInt_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getInterface callback around n_GetInterface on first use and reuses it
		/// afterwards.
		/// </summary>
		static Delegate GetGetInterfaceHandler ()
		{
			if (cb_getInterface_GetInterface_Lcom_torvaria_mfc_FelicaResultInfoInt_ == null)
				cb_getInterface_GetInterface_Lcom_torvaria_mfc_FelicaResultInfoInt_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInterface);
			return cb_getInterface_GetInterface_Lcom_torvaria_mfc_FelicaResultInfoInt_;
		}

		/// <summary>
		/// Called from Java for getInterface. It forwards to the managed Interface property and
		/// returns the result as a new local reference.
		/// </summary>
		static IntPtr n_GetInterface (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Interface);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads Java getInterface with no arguments. Its descriptor returns FelicaResultInfoInt,
		/// so the result is wrapped as that type.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfoInt Interface {
			get {
				const string __id = "getInterface.()Lcom/torvaria/mfc/FelicaResultInfoInt;";
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoInt> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getRFSState. It is null until GetGetRFSStateHandler
		/// runs.
		/// </summary>
		private static Delegate cb_getRFSState_GetRFSState_Lcom_torvaria_mfc_FelicaResultInfoBoolean_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getRFSState callback around n_GetRFSState on first use and reuses it
		/// afterwards.
		/// </summary>
		static Delegate GetGetRFSStateHandler ()
		{
			if (cb_getRFSState_GetRFSState_Lcom_torvaria_mfc_FelicaResultInfoBoolean_ == null)
				cb_getRFSState_GetRFSState_Lcom_torvaria_mfc_FelicaResultInfoBoolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRFSState);
			return cb_getRFSState_GetRFSState_Lcom_torvaria_mfc_FelicaResultInfoBoolean_;
		}

		/// <summary>
		/// Called from Java for getRFSState. It forwards to the managed RFSState property of the
		/// peer of native__this.
		/// </summary>
		static IntPtr n_GetRFSState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RFSState);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads Java getRFSState with no arguments. The descriptor's return type,
		/// FelicaResultInfoBoolean, decides the wrapper type used by GetObject.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfoBoolean RFSState {
			get {
				const string __id = "getRFSState.()Lcom/torvaria/mfc/FelicaResultInfoBoolean;";
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoBoolean> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getSelectTimeout. It is null until
		/// GetGetSelectTimeoutHandler runs.
		/// </summary>
		private static Delegate cb_getSelectTimeout_GetSelectTimeout_Lcom_torvaria_mfc_FelicaResultInfoInt_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getSelectTimeout callback around n_GetSelectTimeout on first use and reuses
		/// it afterwards.
		/// </summary>
		static Delegate GetGetSelectTimeoutHandler ()
		{
			if (cb_getSelectTimeout_GetSelectTimeout_Lcom_torvaria_mfc_FelicaResultInfoInt_ == null)
				cb_getSelectTimeout_GetSelectTimeout_Lcom_torvaria_mfc_FelicaResultInfoInt_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSelectTimeout);
			return cb_getSelectTimeout_GetSelectTimeout_Lcom_torvaria_mfc_FelicaResultInfoInt_;
		}

		/// <summary>
		/// Called from Java for getSelectTimeout. It forwards to the managed SelectTimeout
		/// property.
		/// </summary>
		static IntPtr n_GetSelectTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SelectTimeout);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only counterpart of SetSelectTimeout further down. It calls Java getSelectTimeout
		/// with no arguments and returns its result as FelicaResultInfoInt, while the setter
		/// returns a plain FelicaResultInfo.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfoInt SelectTimeout {
			get {
				const string __id = "getSelectTimeout.()Lcom/torvaria/mfc/FelicaResultInfoInt;";
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoInt> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getSystemCode. It is null until
		/// GetGetSystemCodeHandler runs.
		/// </summary>
		private static Delegate cb_getSystemCode_GetSystemCode_Lcom_torvaria_mfc_FelicaResultInfoInt_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getSystemCode callback around n_GetSystemCode on first use and reuses it
		/// afterwards.
		/// </summary>
		static Delegate GetGetSystemCodeHandler ()
		{
			if (cb_getSystemCode_GetSystemCode_Lcom_torvaria_mfc_FelicaResultInfoInt_ == null)
				cb_getSystemCode_GetSystemCode_Lcom_torvaria_mfc_FelicaResultInfoInt_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSystemCode);
			return cb_getSystemCode_GetSystemCode_Lcom_torvaria_mfc_FelicaResultInfoInt_;
		}

		/// <summary>
		/// Called from Java for getSystemCode. It forwards to the managed SystemCode property.
		/// </summary>
		static IntPtr n_GetSystemCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SystemCode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads Java getSystemCode with no arguments. GetSystemCodeList further down is the
		/// separate two-argument call that returns an int array result.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfoInt SystemCode {
			get {
				const string __id = "getSystemCode.()Lcom/torvaria/mfc/FelicaResultInfoInt;";
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoInt> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to activateFelica, which takes a string array and a
		/// listener.
		/// </summary>
		private static Delegate cb_activateFelica_ActivateFelica_arrayLjava_lang_String_Lcom_torvaria_mfc_IFelicaEventListener__Lcom_torvaria_mfc_FelicaResultInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the activateFelica callback on first use. The _JniMarshal_PPLL_L cast matches
		/// n_ActivateFelica..., which takes the environment, the target and two object references
		/// and returns a reference.
		/// </summary>
		static Delegate GetActivateFelica_arrayLjava_lang_String_Lcom_torvaria_mfc_IFelicaEventListener_Handler ()
		{
			if (cb_activateFelica_ActivateFelica_arrayLjava_lang_String_Lcom_torvaria_mfc_IFelicaEventListener__Lcom_torvaria_mfc_FelicaResultInfo_ == null)
				cb_activateFelica_ActivateFelica_arrayLjava_lang_String_Lcom_torvaria_mfc_IFelicaEventListener__Lcom_torvaria_mfc_FelicaResultInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ActivateFelica_arrayLjava_lang_String_Lcom_torvaria_mfc_IFelicaEventListener_);
			return cb_activateFelica_ActivateFelica_arrayLjava_lang_String_Lcom_torvaria_mfc_IFelicaEventListener__Lcom_torvaria_mfc_FelicaResultInfo_;
		}

		/// <summary>
		/// Called from Java for activateFelica. It copies the Java string array into a managed
		/// array, resolves the listener's managed peer, calls ActivateFelica, and then copies the
		/// array back.
		/// </summary>
		static IntPtr n_ActivateFelica_arrayLjava_lang_String_Lcom_torvaria_mfc_IFelicaEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray makes a separate managed string[] copy of the Java array, so any change the
			// managed side makes stays invisible to Java until the copy-back below.
			string[]? p0 = (string[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			// The listener reference stays owned by the Java caller (DoNotTransfer). The trailing
			// ! only silences nullable warnings, so a null Java listener still reaches
			// ActivateFelica as null, and the same holds for p0 in the call below.
			global::Com.Torvaria.Mfc.IFelicaEventListener? p1 = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.IFelicaEventListener> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The result is converted to a local reference before the copy-back, so the return
			// value is fixed no matter what the copy does.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ActivateFelica (p0!, p1!));
			// Writes the managed array's elements back into the Java array. For example, if the
			// managed implementation sets p0[0] to "x", the Java caller sees "x" at index 0. This
			// is skipped when Java passed null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed call into Java activateFelica. The string array is copied into a new Java array
		/// for the call and copied back afterwards, and the listener is passed by its existing Java
		/// handle.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfo ActivateFelica (string[] p0, global::Com.Torvaria.Mfc.IFelicaEventListener p1)
		{
			// Creates a new Java String[] holding the contents of p0. That local reference is
			// released in the finally block below.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// Two argument slots are allocated on the stack, in the same order as the
				// descriptor's parameters: the string array, then the listener.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// A null listener is passed to Java as a zero handle. Otherwise the peer's own
				// Java handle is used and no copy is made.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// In the descriptor, [Ljava/lang/String; is a String array and
				// Lcom/torvaria/mfc/IFelicaEventListener; is one listener object. The part after
				// ")" is the FelicaResultInfo return type.
				const string __id = "activateFelica.([Ljava/lang/String;Lcom/torvaria/mfc/IFelicaEventListener;)Lcom/torvaria/mfc/FelicaResultInfo;";
				var __rm = _members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether the Java call returns or throws. It copies any element changes Java
				// made back into p0 and then deletes the local array reference. For a null p0,
				// both steps are skipped.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// p0 and p1 reach Java only through handles, so nothing else keeps the managed
				// objects alive. Holding them until here stops the garbage collector from
				// collecting them, and releasing their Java side, while Java is still using them.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to cancelOffline. It is null until
		/// GetCancelOfflineHandler runs.
		/// </summary>
		private static Delegate cb_cancelOffline_CancelOffline_Lcom_torvaria_mfc_FelicaResultInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the cancelOffline callback around n_CancelOffline on first use and reuses it
		/// afterwards.
		/// </summary>
		static Delegate GetCancelOfflineHandler ()
		{
			if (cb_cancelOffline_CancelOffline_Lcom_torvaria_mfc_FelicaResultInfo_ == null)
				cb_cancelOffline_CancelOffline_Lcom_torvaria_mfc_FelicaResultInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CancelOffline);
			return cb_cancelOffline_CancelOffline_Lcom_torvaria_mfc_FelicaResultInfo_;
		}

		/// <summary>
		/// Called from Java for cancelOffline. It calls the managed CancelOffline and returns a new
		/// local reference to the result's peer.
		/// </summary>
		static IntPtr n_CancelOffline (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CancelOffline ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java cancelOffline with no arguments and takes over the returned FelicaResultInfo
		/// reference.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfo CancelOffline ()
		{
			const string __id = "cancelOffline.()Lcom/torvaria/mfc/FelicaResultInfo;";
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls to checkOnlineAccess. It is null until
		/// GetCheckOnlineAccessHandler runs.
		/// </summary>
		private static Delegate cb_checkOnlineAccess_CheckOnlineAccess_Lcom_torvaria_mfc_FelicaResultInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the checkOnlineAccess callback around n_CheckOnlineAccess on first use and reuses
		/// it afterwards.
		/// </summary>
		static Delegate GetCheckOnlineAccessHandler ()
		{
			if (cb_checkOnlineAccess_CheckOnlineAccess_Lcom_torvaria_mfc_FelicaResultInfo_ == null)
				cb_checkOnlineAccess_CheckOnlineAccess_Lcom_torvaria_mfc_FelicaResultInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CheckOnlineAccess);
			return cb_checkOnlineAccess_CheckOnlineAccess_Lcom_torvaria_mfc_FelicaResultInfo_;
		}

		/// <summary>
		/// Called from Java for checkOnlineAccess. It forwards to the managed CheckOnlineAccess of
		/// the peer of native__this.
		/// </summary>
		static IntPtr n_CheckOnlineAccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CheckOnlineAccess ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java checkOnlineAccess with no arguments and wraps the returned FelicaResultInfo.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfo CheckOnlineAccess ()
		{
			const string __id = "checkOnlineAccess.()Lcom/torvaria/mfc/FelicaResultInfo;";
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls to close. It is null until GetCloseHandler runs.
		/// </summary>
		private static Delegate cb_close_Close_Lcom_torvaria_mfc_FelicaResultInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the close callback around n_Close on first use and reuses it afterwards.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close_Close_Lcom_torvaria_mfc_FelicaResultInfo_ == null)
				cb_close_Close_Lcom_torvaria_mfc_FelicaResultInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Close);
			return cb_close_Close_Lcom_torvaria_mfc_FelicaResultInfo_;
		}

		/// <summary>
		/// Called from Java for close. It forwards to the managed Close and returns its result as a
		/// local reference.
		/// </summary>
		static IntPtr n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Close ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java close with no arguments. This is the IFelica method and has nothing to do
		/// with IDisposable; it returns a FelicaResultInfo rather than nothing.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfo Close ()
		{
			const string __id = "close.()Lcom/torvaria/mfc/FelicaResultInfo;";
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls to executeFelicaCommand, which takes a byte array and two
		/// ints.
		/// </summary>
		private static Delegate cb_executeFelicaCommand_ExecuteFelicaCommand_arrayBII_Lcom_torvaria_mfc_FelicaResultInfoByteArray_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the executeFelicaCommand callback on first use. The _JniMarshal_PPLII_L cast
		/// matches a handler that takes one object reference and two ints after the environment and
		/// target.
		/// </summary>
		static Delegate GetExecuteFelicaCommand_arrayBIIHandler ()
		{
			if (cb_executeFelicaCommand_ExecuteFelicaCommand_arrayBII_Lcom_torvaria_mfc_FelicaResultInfoByteArray_ == null)
				cb_executeFelicaCommand_ExecuteFelicaCommand_arrayBII_Lcom_torvaria_mfc_FelicaResultInfoByteArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_L) n_ExecuteFelicaCommand_arrayBII);
			return cb_executeFelicaCommand_ExecuteFelicaCommand_arrayBII_Lcom_torvaria_mfc_FelicaResultInfoByteArray_;
		}

		/// <summary>
		/// Called from Java for executeFelicaCommand. The byte array is copied to managed memory,
		/// the two ints are passed through unchanged, and the array is copied back after the call.
		/// </summary>
		static IntPtr n_ExecuteFelicaCommand_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Takes a managed byte[] copy of the Java array. A null Java array gives a null p0,
			// which is passed on as it is and skips the copy-back.
			byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result reference is taken before the copy-back so that the copy cannot affect
			// it.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ExecuteFelicaCommand (p0!, p1, p2));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed call into Java executeFelicaCommand. p1 and p2 are forwarded as they are;
		/// nothing here checks them against p0's length.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfoByteArray ExecuteFelicaCommand (byte[] p0, int p1, int p2)
		{
			// Copies p0 into a new Java byte[]. If p0 is {1, 2, 3}, Java receives a three-element
			// byte array with the same values.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// ([BII) means a byte array followed by two ints, in the order __args was filled.
				// Swapping slots 0 to 2 would send the values to the wrong parameters.
				const string __id = "executeFelicaCommand.([BII)Lcom/torvaria/mfc/FelicaResultInfoByteArray;";
				var __rm = _members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoByteArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null) {
					// Copies any writes Java made into p0. Continuing the example, if Java set
					// element 0 to 9, p0 becomes {9, 2, 3} once this call returns.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getBlockCountInformation, which takes an int array and
		/// two ints.
		/// </summary>
		private static Delegate cb_getBlockCountInformation_GetBlockCountInformation_arrayIII_Lcom_torvaria_mfc_FelicaResultInfoBlockCountInformationArray_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getBlockCountInformation callback on first use, as a handler taking an object
		/// reference and two ints.
		/// </summary>
		static Delegate GetGetBlockCountInformation_arrayIIIHandler ()
		{
			if (cb_getBlockCountInformation_GetBlockCountInformation_arrayIII_Lcom_torvaria_mfc_FelicaResultInfoBlockCountInformationArray_ == null)
				cb_getBlockCountInformation_GetBlockCountInformation_arrayIII_Lcom_torvaria_mfc_FelicaResultInfoBlockCountInformationArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_L) n_GetBlockCountInformation_arrayIII);
			return cb_getBlockCountInformation_GetBlockCountInformation_arrayIII_Lcom_torvaria_mfc_FelicaResultInfoBlockCountInformationArray_;
		}

		/// <summary>
		/// Called from Java for getBlockCountInformation. It copies the int array to managed
		/// memory, calls the managed method, and copies the array back before returning.
		/// </summary>
		static IntPtr n_GetBlockCountInformation_arrayIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray with typeof(int) produces an int[] copy. A null Java array stays null and
			// skips the copy-back below.
			int[]? p0 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetBlockCountInformation (p0!, p1, p2));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed call into Java getBlockCountInformation. The int array goes through the same
		/// copy-in, copy-back and release steps as the byte array in ExecuteFelicaCommand.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfoBlockCountInformationArray GetBlockCountInformation (int[] p0, int p1, int p2)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// [III is an int array followed by two ints, and the return type is
				// FelicaResultInfoBlockCountInformationArray.
				const string __id = "getBlockCountInformation.([III)Lcom/torvaria/mfc/FelicaResultInfoBlockCountInformationArray;";
				var __rm = _members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoBlockCountInformationArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getContainerId, which takes two ints.
		/// </summary>
		private static Delegate cb_getContainerId_GetContainerId_II_Lcom_torvaria_mfc_FelicaResultInfoByteArray_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getContainerId callback on first use, as a handler that takes two ints after
		/// the environment and target.
		/// </summary>
		static Delegate GetGetContainerId_IIHandler ()
		{
			if (cb_getContainerId_GetContainerId_II_Lcom_torvaria_mfc_FelicaResultInfoByteArray_ == null)
				cb_getContainerId_GetContainerId_II_Lcom_torvaria_mfc_FelicaResultInfoByteArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetContainerId_II);
			return cb_getContainerId_GetContainerId_II_Lcom_torvaria_mfc_FelicaResultInfoByteArray_;
		}

		/// <summary>
		/// Called from Java for getContainerId. The two ints need no conversion and go straight to
		/// the managed GetContainerId.
		/// </summary>
		static IntPtr n_GetContainerId_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetContainerId (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getContainerId with two ints. There is no try/finally here because plain ints
		/// create no Java references that would need to be freed.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfoByteArray GetContainerId (int p0, int p1)
		{
			const string __id = "getContainerId.(II)Lcom/torvaria/mfc/FelicaResultInfoByteArray;";
			// Two stack slots, filled in descriptor order (II).
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoByteArray> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls to getContainerIssueInformation, which takes two ints.
		/// </summary>
		private static Delegate cb_getContainerIssueInformation_GetContainerIssueInformation_II_Lcom_torvaria_mfc_FelicaResultInfoByteArray_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getContainerIssueInformation callback around
		/// n_GetContainerIssueInformation_II on first use.
		/// </summary>
		static Delegate GetGetContainerIssueInformation_IIHandler ()
		{
			if (cb_getContainerIssueInformation_GetContainerIssueInformation_II_Lcom_torvaria_mfc_FelicaResultInfoByteArray_ == null)
				cb_getContainerIssueInformation_GetContainerIssueInformation_II_Lcom_torvaria_mfc_FelicaResultInfoByteArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetContainerIssueInformation_II);
			return cb_getContainerIssueInformation_GetContainerIssueInformation_II_Lcom_torvaria_mfc_FelicaResultInfoByteArray_;
		}

		/// <summary>
		/// Called from Java for getContainerIssueInformation. It passes both ints through
		/// unchanged.
		/// </summary>
		static IntPtr n_GetContainerIssueInformation_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetContainerIssueInformation (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getContainerIssueInformation with two ints and wraps the byte-array result.
		/// Like GetContainerId, it has nothing to release afterwards.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfoByteArray GetContainerIssueInformation (int p0, int p1)
		{
			const string __id = "getContainerIssueInformation.(II)Lcom/torvaria/mfc/FelicaResultInfoByteArray;";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoByteArray> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls to getKeyVersion, which takes three ints.
		/// </summary>
		private static Delegate cb_getKeyVersion_GetKeyVersion_III_Lcom_torvaria_mfc_FelicaResultInfoInt_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getKeyVersion callback on first use, as a handler that takes three ints.
		/// </summary>
		static Delegate GetGetKeyVersion_IIIHandler ()
		{
			if (cb_getKeyVersion_GetKeyVersion_III_Lcom_torvaria_mfc_FelicaResultInfoInt_ == null)
				cb_getKeyVersion_GetKeyVersion_III_Lcom_torvaria_mfc_FelicaResultInfoInt_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_L) n_GetKeyVersion_III);
			return cb_getKeyVersion_GetKeyVersion_III_Lcom_torvaria_mfc_FelicaResultInfoInt_;
		}

		/// <summary>
		/// Called from Java for getKeyVersion. It forwards the three ints in order.
		/// </summary>
		static IntPtr n_GetKeyVersion_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetKeyVersion (p0, p1, p2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getKeyVersion with three ints. GetKeyVersionV2 below takes an int array in
		/// place of the first int and returns a FelicaResultInfoKeyInformationArray.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfoInt GetKeyVersion (int p0, int p1, int p2)
		{
			// Three slots in the order of the (III) descriptor: p0, p1, p2.
			const string __id = "getKeyVersion.(III)Lcom/torvaria/mfc/FelicaResultInfoInt;";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoInt> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls to getKeyVersionV2, which takes an int array and two
		/// ints.
		/// </summary>
		private static Delegate cb_getKeyVersionV2_GetKeyVersionV2_arrayIII_Lcom_torvaria_mfc_FelicaResultInfoKeyInformationArray_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getKeyVersionV2 callback on first use, with the same one-reference, two-int
		/// shape as getBlockCountInformation.
		/// </summary>
		static Delegate GetGetKeyVersionV2_arrayIIIHandler ()
		{
			if (cb_getKeyVersionV2_GetKeyVersionV2_arrayIII_Lcom_torvaria_mfc_FelicaResultInfoKeyInformationArray_ == null)
				cb_getKeyVersionV2_GetKeyVersionV2_arrayIII_Lcom_torvaria_mfc_FelicaResultInfoKeyInformationArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_L) n_GetKeyVersionV2_arrayIII);
			return cb_getKeyVersionV2_GetKeyVersionV2_arrayIII_Lcom_torvaria_mfc_FelicaResultInfoKeyInformationArray_;
		}

		/// <summary>
		/// Called from Java for getKeyVersionV2. The int array is copied to managed memory and
		/// copied back afterwards, so element changes reach the Java caller.
		/// </summary>
		static IntPtr n_GetKeyVersionV2_arrayIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int[]? p0 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetKeyVersionV2 (p0!, p1, p2));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed call into Java getKeyVersionV2. It copies the int array in, calls, and copies it
		/// back and releases the Java array in the finally block.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfoKeyInformationArray GetKeyVersionV2 (int[] p0, int p1, int p2)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// [III again means an int array and two ints, and the return is a
				// FelicaResultInfoKeyInformationArray.
				const string __id = "getKeyVersionV2.([III)Lcom/torvaria/mfc/FelicaResultInfoKeyInformationArray;";
				var __rm = _members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoKeyInformationArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getNodeInformation, which takes three ints.
		/// </summary>
		private static Delegate cb_getNodeInformation_GetNodeInformation_III_Lcom_torvaria_mfc_FelicaResultInfoNodeInformation_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getNodeInformation callback around n_GetNodeInformation_III on first use.
		/// </summary>
		static Delegate GetGetNodeInformation_IIIHandler ()
		{
			if (cb_getNodeInformation_GetNodeInformation_III_Lcom_torvaria_mfc_FelicaResultInfoNodeInformation_ == null)
				cb_getNodeInformation_GetNodeInformation_III_Lcom_torvaria_mfc_FelicaResultInfoNodeInformation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_L) n_GetNodeInformation_III);
			return cb_getNodeInformation_GetNodeInformation_III_Lcom_torvaria_mfc_FelicaResultInfoNodeInformation_;
		}

		/// <summary>
		/// Called from Java for getNodeInformation. It forwards the three ints unchanged.
		/// </summary>
		static IntPtr n_GetNodeInformation_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetNodeInformation (p0, p1, p2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getNodeInformation with three ints and wraps the
		/// FelicaResultInfoNodeInformation result.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfoNodeInformation GetNodeInformation (int p0, int p1, int p2)
		{
			const string __id = "getNodeInformation.(III)Lcom/torvaria/mfc/FelicaResultInfoNodeInformation;";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoNodeInformation> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls to getPrivacyNodeInformation, which takes three ints.
		/// </summary>
		private static Delegate cb_getPrivacyNodeInformation_GetPrivacyNodeInformation_III_Lcom_torvaria_mfc_FelicaResultInfoNodeInformation_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getPrivacyNodeInformation callback around n_GetPrivacyNodeInformation_III on
		/// first use.
		/// </summary>
		static Delegate GetGetPrivacyNodeInformation_IIIHandler ()
		{
			if (cb_getPrivacyNodeInformation_GetPrivacyNodeInformation_III_Lcom_torvaria_mfc_FelicaResultInfoNodeInformation_ == null)
				cb_getPrivacyNodeInformation_GetPrivacyNodeInformation_III_Lcom_torvaria_mfc_FelicaResultInfoNodeInformation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_L) n_GetPrivacyNodeInformation_III);
			return cb_getPrivacyNodeInformation_GetPrivacyNodeInformation_III_Lcom_torvaria_mfc_FelicaResultInfoNodeInformation_;
		}

		/// <summary>
		/// Called from Java for getPrivacyNodeInformation. It forwards the three ints unchanged.
		/// </summary>
		static IntPtr n_GetPrivacyNodeInformation_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetPrivacyNodeInformation (p0, p1, p2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getPrivacyNodeInformation. It has the same argument and result types as
		/// GetNodeInformation but is a different Java method, chosen only by the name in the
		/// descriptor.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfoNodeInformation GetPrivacyNodeInformation (int p0, int p1, int p2)
		{
			const string __id = "getPrivacyNodeInformation.(III)Lcom/torvaria/mfc/FelicaResultInfoNodeInformation;";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoNodeInformation> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls to getSystemCodeList, which takes two ints.
		/// </summary>
		private static Delegate cb_getSystemCodeList_GetSystemCodeList_II_Lcom_torvaria_mfc_FelicaResultInfoIntArray_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getSystemCodeList callback around n_GetSystemCodeList_II on first use.
		/// </summary>
		static Delegate GetGetSystemCodeList_IIHandler ()
		{
			if (cb_getSystemCodeList_GetSystemCodeList_II_Lcom_torvaria_mfc_FelicaResultInfoIntArray_ == null)
				cb_getSystemCodeList_GetSystemCodeList_II_Lcom_torvaria_mfc_FelicaResultInfoIntArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetSystemCodeList_II);
			return cb_getSystemCodeList_GetSystemCodeList_II_Lcom_torvaria_mfc_FelicaResultInfoIntArray_;
		}

		/// <summary>
		/// Called from Java for getSystemCodeList. It forwards both ints to the managed
		/// GetSystemCodeList.
		/// </summary>
		static IntPtr n_GetSystemCodeList_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetSystemCodeList (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getSystemCodeList with two ints and wraps the FelicaResultInfoIntArray
		/// result.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfoIntArray GetSystemCodeList (int p0, int p1)
		{
			const string __id = "getSystemCodeList.(II)Lcom/torvaria/mfc/FelicaResultInfoIntArray;";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoIntArray> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls to inactivateFelica. It is null until
		/// GetInactivateFelicaHandler runs.
		/// </summary>
		private static Delegate cb_inactivateFelica_InactivateFelica_Lcom_torvaria_mfc_FelicaResultInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the inactivateFelica callback around n_InactivateFelica on first use.
		/// </summary>
		static Delegate GetInactivateFelicaHandler ()
		{
			if (cb_inactivateFelica_InactivateFelica_Lcom_torvaria_mfc_FelicaResultInfo_ == null)
				cb_inactivateFelica_InactivateFelica_Lcom_torvaria_mfc_FelicaResultInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_InactivateFelica);
			return cb_inactivateFelica_InactivateFelica_Lcom_torvaria_mfc_FelicaResultInfo_;
		}

		/// <summary>
		/// Called from Java for inactivateFelica. It forwards to the managed InactivateFelica.
		/// </summary>
		static IntPtr n_InactivateFelica (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.InactivateFelica ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java inactivateFelica with no arguments. This class keeps no state of its own, so
		/// any ordering with ActivateFelica is left to the Java object.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfo InactivateFelica ()
		{
			const string __id = "inactivateFelica.()Lcom/torvaria/mfc/FelicaResultInfo;";
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls to open. It is null until GetOpenHandler runs.
		/// </summary>
		private static Delegate cb_open_Open_Lcom_torvaria_mfc_FelicaResultInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the open callback around n_Open on first use and reuses it afterwards.
		/// </summary>
		static Delegate GetOpenHandler ()
		{
			if (cb_open_Open_Lcom_torvaria_mfc_FelicaResultInfo_ == null)
				cb_open_Open_Lcom_torvaria_mfc_FelicaResultInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Open);
			return cb_open_Open_Lcom_torvaria_mfc_FelicaResultInfo_;
		}

		/// <summary>
		/// Called from Java for open. It forwards to the managed Open.
		/// </summary>
		static IntPtr n_Open (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Open ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java open with no arguments. Nothing here records whether Open or Close has
		/// already run; each call is passed straight through.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfo Open ()
		{
			const string __id = "open.()Lcom/torvaria/mfc/FelicaResultInfo;";
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls to push, which takes one PushSegmentParcelableWrapper.
		/// </summary>
		private static Delegate cb_push_Push_Lcom_torvaria_mfc_PushSegmentParcelableWrapper__Lcom_torvaria_mfc_FelicaResultInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the push callback on first use, as a handler that takes a single object
		/// reference.
		/// </summary>
		static Delegate GetPush_Lcom_torvaria_mfc_PushSegmentParcelableWrapper_Handler ()
		{
			if (cb_push_Push_Lcom_torvaria_mfc_PushSegmentParcelableWrapper__Lcom_torvaria_mfc_FelicaResultInfo_ == null)
				cb_push_Push_Lcom_torvaria_mfc_PushSegmentParcelableWrapper__Lcom_torvaria_mfc_FelicaResultInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Push_Lcom_torvaria_mfc_PushSegmentParcelableWrapper_);
			return cb_push_Push_Lcom_torvaria_mfc_PushSegmentParcelableWrapper__Lcom_torvaria_mfc_FelicaResultInfo_;
		}

		/// <summary>
		/// Called from Java for push. It resolves the managed peer of the wrapper argument without
		/// taking ownership of it.
		/// </summary>
		static IntPtr n_Push_Lcom_torvaria_mfc_PushSegmentParcelableWrapper_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java argument gives a null p0, which the ! below does not guard against.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.PushSegmentParcelableWrapper> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Push (p0!));
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed call into Java push. The argument is passed by its existing handle, so no copy
		/// is made and there is nothing to free; the finally block only keeps p0 alive.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfo Push (global::Com.Torvaria.Mfc.PushSegmentParcelableWrapper p0)
		{
			const string __id = "push.(Lcom/torvaria/mfc/PushSegmentParcelableWrapper;)Lcom/torvaria/mfc/FelicaResultInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 becomes a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to read, which takes a BlockList and two ints.
		/// </summary>
		private static Delegate cb_read_Read_Lcom_torvaria_mfc_BlockList_II_Lcom_torvaria_mfc_FelicaResultInfoDataArray_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the read callback on first use, as a handler that takes one object reference and
		/// two ints.
		/// </summary>
		static Delegate GetRead_Lcom_torvaria_mfc_BlockList_IIHandler ()
		{
			if (cb_read_Read_Lcom_torvaria_mfc_BlockList_II_Lcom_torvaria_mfc_FelicaResultInfoDataArray_ == null)
				cb_read_Read_Lcom_torvaria_mfc_BlockList_II_Lcom_torvaria_mfc_FelicaResultInfoDataArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_L) n_Read_Lcom_torvaria_mfc_BlockList_II);
			return cb_read_Read_Lcom_torvaria_mfc_BlockList_II_Lcom_torvaria_mfc_FelicaResultInfoDataArray_;
		}

		/// <summary>
		/// Called from Java for read. It resolves the BlockList's managed peer with DoNotTransfer
		/// and forwards the ints unchanged.
		/// </summary>
		static IntPtr n_Read_Lcom_torvaria_mfc_BlockList_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.BlockList> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Read (p0!, p1, p2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed call into Java read. Unlike the array methods, BlockList is passed by reference,
		/// so Java works on the same object and needs no copy-back.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfoDataArray Read (global::Com.Torvaria.Mfc.BlockList p0, int p1, int p2)
		{
			const string __id = "read.(Lcom/torvaria/mfc/BlockList;II)Lcom/torvaria/mfc/FelicaResultInfoDataArray;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The BlockList goes in slot 0 to match the descriptor's first parameter, and a
				// null p0 becomes a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfoDataArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to reset. It is null until GetResetHandler runs.
		/// </summary>
		private static Delegate cb_reset_Reset_Lcom_torvaria_mfc_FelicaResultInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the reset callback around n_Reset on first use and reuses it afterwards.
		/// </summary>
		static Delegate GetResetHandler ()
		{
			if (cb_reset_Reset_Lcom_torvaria_mfc_FelicaResultInfo_ == null)
				cb_reset_Reset_Lcom_torvaria_mfc_FelicaResultInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Reset);
			return cb_reset_Reset_Lcom_torvaria_mfc_FelicaResultInfo_;
		}

		/// <summary>
		/// Called from Java for reset. It forwards to the managed Reset.
		/// </summary>
		static IntPtr n_Reset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Reset ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java reset with no arguments and wraps the FelicaResultInfo result.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfo Reset ()
		{
			const string __id = "reset.()Lcom/torvaria/mfc/FelicaResultInfo;";
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls to select, which takes one int.
		/// </summary>
		private static Delegate cb_select_Select_I_Lcom_torvaria_mfc_FelicaResultInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the select callback on first use, as a handler that takes one int after the
		/// environment and target.
		/// </summary>
		static Delegate GetSelect_IHandler ()
		{
			if (cb_select_Select_I_Lcom_torvaria_mfc_FelicaResultInfo_ == null)
				cb_select_Select_I_Lcom_torvaria_mfc_FelicaResultInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Select_I);
			return cb_select_Select_I_Lcom_torvaria_mfc_FelicaResultInfo_;
		}

		/// <summary>
		/// Called from Java for select. It forwards the int to the managed Select.
		/// </summary>
		static IntPtr n_Select_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Select (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java select with one int. SelectWithCid and SelectWithTarget below are separate
		/// Java methods, not overloads resolved here.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfo Select (int p0)
		{
			const string __id = "select.(I)Lcom/torvaria/mfc/FelicaResultInfo;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls to selectWithCid, which takes an int and a String.
		/// </summary>
		private static Delegate cb_selectWithCid_SelectWithCid_ILjava_lang_String__Lcom_torvaria_mfc_FelicaResultInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the selectWithCid callback on first use, as a handler that takes an int followed
		/// by an object reference.
		/// </summary>
		static Delegate GetSelectWithCid_ILjava_lang_String_Handler ()
		{
			if (cb_selectWithCid_SelectWithCid_ILjava_lang_String__Lcom_torvaria_mfc_FelicaResultInfo_ == null)
				cb_selectWithCid_SelectWithCid_ILjava_lang_String__Lcom_torvaria_mfc_FelicaResultInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_SelectWithCid_ILjava_lang_String_);
			return cb_selectWithCid_SelectWithCid_ILjava_lang_String__Lcom_torvaria_mfc_FelicaResultInfo_;
		}

		/// <summary>
		/// Called from Java for selectWithCid. It converts the Java string to a managed string and
		/// forwards both arguments.
		/// </summary>
		static IntPtr n_SelectWithCid_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the characters into a new managed string. A null Java string gives
			// null, which is passed on despite the !.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SelectWithCid (p0, p1!));
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed call into Java selectWithCid. A new Java string is created for p1 and deleted
		/// once the call has finished.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfo SelectWithCid (int p0, string p1)
		{
			// Creates a local Java String reference holding the characters of p1. There is no
			// copy-back, because strings cannot be changed in place.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				const string __id = "selectWithCid.(ILjava/lang/String;)Lcom/torvaria/mfc/FelicaResultInfo;";
				var __rm = _members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary Java string whether or not the call threw.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to selectWithTarget, which takes two ints.
		/// </summary>
		private static Delegate cb_selectWithTarget_SelectWithTarget_II_Lcom_torvaria_mfc_FelicaResultInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the selectWithTarget callback around n_SelectWithTarget_II on first use.
		/// </summary>
		static Delegate GetSelectWithTarget_IIHandler ()
		{
			if (cb_selectWithTarget_SelectWithTarget_II_Lcom_torvaria_mfc_FelicaResultInfo_ == null)
				cb_selectWithTarget_SelectWithTarget_II_Lcom_torvaria_mfc_FelicaResultInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_SelectWithTarget_II);
			return cb_selectWithTarget_SelectWithTarget_II_Lcom_torvaria_mfc_FelicaResultInfo_;
		}

		/// <summary>
		/// Called from Java for selectWithTarget. It forwards both ints unchanged.
		/// </summary>
		static IntPtr n_SelectWithTarget_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SelectWithTarget (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java selectWithTarget with two ints, in the order p0 then p1.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfo SelectWithTarget (int p0, int p1)
		{
			const string __id = "selectWithTarget.(II)Lcom/torvaria/mfc/FelicaResultInfo;";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls to setNodeCodeSize, which takes three ints.
		/// </summary>
		private static Delegate cb_setNodeCodeSize_SetNodeCodeSize_III_Lcom_torvaria_mfc_FelicaResultInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the setNodeCodeSize callback around n_SetNodeCodeSize_III on first use.
		/// </summary>
		static Delegate GetSetNodeCodeSize_IIIHandler ()
		{
			if (cb_setNodeCodeSize_SetNodeCodeSize_III_Lcom_torvaria_mfc_FelicaResultInfo_ == null)
				cb_setNodeCodeSize_SetNodeCodeSize_III_Lcom_torvaria_mfc_FelicaResultInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_L) n_SetNodeCodeSize_III);
			return cb_setNodeCodeSize_SetNodeCodeSize_III_Lcom_torvaria_mfc_FelicaResultInfo_;
		}

		/// <summary>
		/// Called from Java for setNodeCodeSize. It forwards the three ints unchanged.
		/// </summary>
		static IntPtr n_SetNodeCodeSize_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetNodeCodeSize (p0, p1, p2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java setNodeCodeSize with three ints. No range checks are made here; the values go
		/// to Java as given.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfo SetNodeCodeSize (int p0, int p1, int p2)
		{
			const string __id = "setNodeCodeSize.(III)Lcom/torvaria/mfc/FelicaResultInfo;";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls to setPrivacy, which takes a PrivacySettingData array and
		/// two ints.
		/// </summary>
		private static Delegate cb_setPrivacy_SetPrivacy_arrayLcom_torvaria_mfc_PrivacySettingData_II_Lcom_torvaria_mfc_FelicaResultInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the setPrivacy callback on first use, as a handler that takes one array reference
		/// and two ints.
		/// </summary>
		static Delegate GetSetPrivacy_arrayLcom_torvaria_mfc_PrivacySettingData_IIHandler ()
		{
			if (cb_setPrivacy_SetPrivacy_arrayLcom_torvaria_mfc_PrivacySettingData_II_Lcom_torvaria_mfc_FelicaResultInfo_ == null)
				cb_setPrivacy_SetPrivacy_arrayLcom_torvaria_mfc_PrivacySettingData_II_Lcom_torvaria_mfc_FelicaResultInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_L) n_SetPrivacy_arrayLcom_torvaria_mfc_PrivacySettingData_II);
			return cb_setPrivacy_SetPrivacy_arrayLcom_torvaria_mfc_PrivacySettingData_II_Lcom_torvaria_mfc_FelicaResultInfo_;
		}

		/// <summary>
		/// Called from Java for setPrivacy. It copies the object array to managed memory, calls
		/// SetPrivacy, and writes the elements back before returning.
		/// </summary>
		static IntPtr n_SetPrivacy_arrayLcom_torvaria_mfc_PrivacySettingData_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray with the element type PrivacySettingData builds a managed array of peer
			// wrappers. Changes that replace elements of this array are carried back by the
			// CopyArray call below.
			global::Com.Torvaria.Mfc.PrivacySettingData[]? p0 = (global::Com.Torvaria.Mfc.PrivacySettingData[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Torvaria.Mfc.PrivacySettingData));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetPrivacy (p0!, p1, p2));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed call into Java setPrivacy. It uses the same copy-in, copy-back and release steps
		/// as the other array methods, here with an array of objects.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfo SetPrivacy (global::Com.Torvaria.Mfc.PrivacySettingData[] p0, int p1, int p2)
		{
			// Builds a new Java PrivacySettingData[] whose elements refer to the Java peers of
			// p0's elements.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// [Lcom/torvaria/mfc/PrivacySettingData; is an array of PrivacySettingData
				// objects, followed by two ints.
				const string __id = "setPrivacy.([Lcom/torvaria/mfc/PrivacySettingData;II)Lcom/torvaria/mfc/FelicaResultInfo;";
				var __rm = _members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to setPushNotificationListener, which takes a listener
		/// and a String.
		/// </summary>
		private static Delegate cb_setPushNotificationListener_SetPushNotificationListener_Lcom_torvaria_mfc_IFelicaPushAppNotificationListener_Ljava_lang_String__Lcom_torvaria_mfc_FelicaResultInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the setPushNotificationListener callback on first use, as a handler that takes
		/// two object references.
		/// </summary>
		static Delegate GetSetPushNotificationListener_Lcom_torvaria_mfc_IFelicaPushAppNotificationListener_Ljava_lang_String_Handler ()
		{
			if (cb_setPushNotificationListener_SetPushNotificationListener_Lcom_torvaria_mfc_IFelicaPushAppNotificationListener_Ljava_lang_String__Lcom_torvaria_mfc_FelicaResultInfo_ == null)
				cb_setPushNotificationListener_SetPushNotificationListener_Lcom_torvaria_mfc_IFelicaPushAppNotificationListener_Ljava_lang_String__Lcom_torvaria_mfc_FelicaResultInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SetPushNotificationListener_Lcom_torvaria_mfc_IFelicaPushAppNotificationListener_Ljava_lang_String_);
			return cb_setPushNotificationListener_SetPushNotificationListener_Lcom_torvaria_mfc_IFelicaPushAppNotificationListener_Ljava_lang_String__Lcom_torvaria_mfc_FelicaResultInfo_;
		}

		/// <summary>
		/// Called from Java for setPushNotificationListener. It resolves the listener's managed
		/// peer, converts the string, and forwards both.
		/// </summary>
		static IntPtr n_SetPushNotificationListener_Lcom_torvaria_mfc_IFelicaPushAppNotificationListener_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener reference stays owned by the Java caller.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.IFelicaPushAppNotificationListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string. A null Java string gives null.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetPushNotificationListener (p0!, p1!));
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed call into Java setPushNotificationListener. The listener goes by its existing
		/// handle, and the string is converted into a temporary Java string.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfo SetPushNotificationListener (global::Com.Torvaria.Mfc.IFelicaPushAppNotificationListener p0, string p1)
		{
			// Creates the temporary Java string for p1 before the try block, so that the finally
			// block can always delete it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null listener is passed as a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				const string __id = "setPushNotificationListener.(Lcom/torvaria/mfc/IFelicaPushAppNotificationListener;Ljava/lang/String;)Lcom/torvaria/mfc/FelicaResultInfo;";
				var __rm = _members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the temporary string and keeps the listener alive until the Java call
				// has finished.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to setSelectTimeout, which takes one int.
		/// </summary>
		private static Delegate cb_setSelectTimeout_SetSelectTimeout_I_Lcom_torvaria_mfc_FelicaResultInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the setSelectTimeout callback around n_SetSelectTimeout_I on first use.
		/// </summary>
		static Delegate GetSetSelectTimeout_IHandler ()
		{
			if (cb_setSelectTimeout_SetSelectTimeout_I_Lcom_torvaria_mfc_FelicaResultInfo_ == null)
				cb_setSelectTimeout_SetSelectTimeout_I_Lcom_torvaria_mfc_FelicaResultInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetSelectTimeout_I);
			return cb_setSelectTimeout_SetSelectTimeout_I_Lcom_torvaria_mfc_FelicaResultInfo_;
		}

		/// <summary>
		/// Called from Java for setSelectTimeout. It forwards the int to the managed
		/// SetSelectTimeout.
		/// </summary>
		static IntPtr n_SetSelectTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetSelectTimeout (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java setSelectTimeout with one int. Nothing is cached on this side, so
		/// SelectTimeout reads the value from Java again each time.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfo SetSelectTimeout (int p0)
		{
			const string __id = "setSelectTimeout.(I)Lcom/torvaria/mfc/FelicaResultInfo;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo> (_members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls to write, which takes a BlockDataList and two ints.
		/// </summary>
		private static Delegate cb_write_Write_Lcom_torvaria_mfc_BlockDataList_II_Lcom_torvaria_mfc_FelicaResultInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the write callback on first use, with the same one-reference, two-int shape as
		/// read.
		/// </summary>
		static Delegate GetWrite_Lcom_torvaria_mfc_BlockDataList_IIHandler ()
		{
			if (cb_write_Write_Lcom_torvaria_mfc_BlockDataList_II_Lcom_torvaria_mfc_FelicaResultInfo_ == null)
				cb_write_Write_Lcom_torvaria_mfc_BlockDataList_II_Lcom_torvaria_mfc_FelicaResultInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_L) n_Write_Lcom_torvaria_mfc_BlockDataList_II);
			return cb_write_Write_Lcom_torvaria_mfc_BlockDataList_II_Lcom_torvaria_mfc_FelicaResultInfo_;
		}

		/// <summary>
		/// Called from Java for write. It resolves the BlockDataList peer with DoNotTransfer and
		/// forwards the ints.
		/// </summary>
		static IntPtr n_Write_Lcom_torvaria_mfc_BlockDataList_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Torvaria.Mfc._IFelica __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.BlockDataList> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Write (p0!, p1, p2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed call into Java write. The BlockDataList is passed by reference and kept alive
		/// through the call; its result type is a plain FelicaResultInfo, while Read returns a
		/// FelicaResultInfoDataArray.
		/// </summary>
		public unsafe global::Com.Torvaria.Mfc.FelicaResultInfo Write (global::Com.Torvaria.Mfc.BlockDataList p0, int p1, int p2)
		{
			const string __id = "write.(Lcom/torvaria/mfc/BlockDataList;II)Lcom/torvaria/mfc/FelicaResultInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null p0 is passed to Java as a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members_com_torvaria_mfc_IFelica.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.FelicaResultInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to asBinder. It is null until GetAsBinderHandler runs.
		/// </summary>
		static Delegate cb_asBinder_AsBinder_Landroid_os_IBinder_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the asBinder callback around n_AsBinder on first use and reuses it afterwards.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder_AsBinder_Landroid_os_IBinder_ == null)
				cb_asBinder_AsBinder_Landroid_os_IBinder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder_AsBinder_Landroid_os_IBinder_;
		}

		/// <summary>
		/// Called from Java for asBinder. The peer is looked up as _IFelica and used through
		/// IInterface to get the binder.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			// The explicit cast throws InvalidCastException if the resolved peer does not
			// implement IInterface.
			global::Android.OS.IInterface __this = (global::Android.OS.IInterface) global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc._IFelica> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java asBinder through the IInterface member table, since the method is declared
		/// there and not on IFelica.
		/// </summary>
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			const string __id = "asBinder.()Landroid/os/IBinder;";
			// ()Landroid/os/IBinder; means no parameters and an IBinder return, and the wrapper
			// takes over the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members_android_os_IInterface.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
