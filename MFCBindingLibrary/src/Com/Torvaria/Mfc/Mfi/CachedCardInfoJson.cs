/*
 * Exposes a Java class that extends org.json.JSONObject, so managed code can build it from a
 * CachedCardInfo object or from a JSON string and read the CachedCardInfo back. Each constructor
 * creates the Java object over JNI and attaches its handle to this managed peer, and the getter
 * calls the Java method. Both look up the class and method IDs through the shared _members table.
 * If a managed subclass overrides CachedCardInfo, Java calls reach it through n_GetCachedCardInfo.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc.Mfi
{
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/CachedCardInfoJson", DoNotGenerateAcw=true)]
	public partial class CachedCardInfoJson : global::Org.Json.JSONObject {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Per-type table that caches the JNI class reference and method IDs; its class name must
		/// match the Register attribute, since every Java call below is resolved through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/CachedCardInfoJson", typeof (CachedCardInfoJson));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Microsoft.Android.Sdk.BindingCodeGenerator.ManagedNames", Scope="module")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this peer takes over the passed
		/// JNI reference.
		/// </summary>
		protected CachedCardInfoJson (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CachedCardInfoJson']/constructor[@name='CachedCardInfoJson' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.CachedCardInfo']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/torvaria/mfc/mfi/CachedCardInfo;)V", "")]
		public unsafe CachedCardInfoJson (global::Com.Torvaria.Mfc.Mfi.CachedCardInfo? cachedCardInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null cachedCardInfo is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((cachedCardInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cachedCardInfo).Handle);
				// StartCreateInstance returns a local reference to the new object, which SetHandle
				// takes over. FinishCreateInstance then completes construction, so both calls need
				// the same signature and arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/torvaria/mfc/mfi/CachedCardInfo;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/torvaria/mfc/mfi/CachedCardInfo;)V", this, __args);
			} finally {
				// Keeps the argument's wrapper alive until the JNI calls return, so its handle
				// stays valid while Java uses it.
				global::System.GC.KeepAlive (cachedCardInfo);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CachedCardInfoJson']/constructor[@name='CachedCardInfoJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe CachedCardInfoJson (string? json) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// New JNI local reference for the string; the finally block deletes it whether or not
			// construction throws.
			IntPtr native_json = JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_json);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_json);
			}
		}

		static Delegate? cb_getCachedCardInfo_GetCachedCardInfo_Lcom_torvaria_mfc_mfi_CachedCardInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate the runtime binds to getCachedCardInfo on the first call, then
		/// returns the cached instance.
		/// </summary>
		static Delegate GetGetCachedCardInfoHandler ()
		{
			if (cb_getCachedCardInfo_GetCachedCardInfo_Lcom_torvaria_mfc_mfi_CachedCardInfo_ == null)
				cb_getCachedCardInfo_GetCachedCardInfo_Lcom_torvaria_mfc_mfi_CachedCardInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCachedCardInfo);
			return cb_getCachedCardInfo_GetCachedCardInfo_Lcom_torvaria_mfc_mfi_CachedCardInfo_;
		}

		/// <summary>
		/// Runs when Java calls getCachedCardInfo on an object backed by managed code; it reads the
		/// managed property and returns the result to Java as a new local JNI handle.
		/// </summary>
		static IntPtr n_GetCachedCardInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.Mfi.CachedCardInfoJson __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.CachedCardInfoJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CachedCardInfo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='CachedCardInfoJson']/method[@name='getCachedCardInfo' and count(parameter)=0]"
		public virtual unsafe global::Com.Torvaria.Mfc.Mfi.CachedCardInfo? CachedCardInfo {
			[global::Android.Runtime.Register ("getCachedCardInfo", "()Lcom/torvaria/mfc/mfi/CachedCardInfo;", "GetGetCachedCardInfoHandler")]
			get {
				// Method name plus JNI signature: no parameters and a CachedCardInfo return.
				const string __id = "getCachedCardInfo.()Lcom/torvaria/mfc/mfi/CachedCardInfo;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes the wrapper release the returned local reference; a null
				// Java result yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.CachedCardInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
