/*
 * Wraps the Java class com/torvaria/mfc/mfi/RemainedCards so managed code can construct it and
 * call its four methods through JNI, and so Java can call back into managed overrides of them.
 * Outgoing calls go through the shared _members table, which finds Java methods by
 * name-and-signature strings. Arguments are packed into stack-allocated JniArgumentValue arrays,
 * and managed arguments are held with GC.KeepAlive until the call returns. Incoming calls land in
 * the static n_ methods, whose delegates are built lazily by the Get…Handler methods named in each
 * Register attribute. Those methods then forward to the public virtual methods. CardInfo arrays
 * cross the boundary as newly built Java or managed arrays.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Mfc.Mfi
{
	/// <summary>
	/// <para>残り枚数情報 </para>
	/// </summary>
	/// <java-name>com/torvaria/mfc/mfi/RemainedCards</java-name>
	[global::Android.Runtime.Register ("com/torvaria/mfc/mfi/RemainedCards", DoNotGenerateAcw=true)]
	public class RemainedCards : global::Java.Lang.Object {

		/// <java-name>
		/// EXC_INVALID_CALLBACK
		/// </java-name>
		[global::Android.Runtime.Register ("EXC_INVALID_CALLBACK")]
		public const /* constexpr */ string ExcInvalidCallback = "The specified Callback is null.";

		/// <summary>
		/// Single per-type lookup table tying the Java class name to this managed type. Every
		/// property and method below resolves and caches its JNI class and method IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/torvaria/mfc/mfi/RemainedCards", typeof (RemainedCards));

		/// <summary>
		/// Hides the base member of the same name so that code in this binding receives this Java
		/// class's handle, not that of java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden from the debugger and IntelliSense because it is plumbing for the base class.
		/// Returning _members ties instance calls to this class's method table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's Java class and managed type to the base class, which uses them to
		/// tell this exact type apart from managed subclasses.
		/// </summary>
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
		/// Used when the runtime wraps an existing Java object. The transfer value decides whether
		/// this wrapper takes ownership of the given reference or leaves it with the caller.
		/// </summary>
		protected RemainedCards (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// The signature string must match the Java constructor exactly: two CardInfo arrays and an
		/// MfiClientAccess, returning void.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "([Lcom/torvaria/mfc/mfi/CardInfo;[Lcom/torvaria/mfc/mfi/CardInfo;Lcom/torvaria/mfc/MfiClientAccess;)V", "")]
		unsafe protected RemainedCards (global::Com.Torvaria.Mfc.Mfi.CardInfo[] cardInfoListToDelete, global::Com.Torvaria.Mfc.Mfi.CardInfo[] cardInfoListToPermanentDelete, global::Com.Torvaria.Mfc.MfiClientAccess mfiClientAccess) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A peer can already be attached, for instance when Java created the object first and
			// is now running this constructor. Returning early avoids creating a second Java
			// instance.
			if (Handle != IntPtr.Zero)
				return;

			// Copies each managed array into a new Java array held by a local reference. These
			// references must be released in the finally block.
			IntPtr native_cardInfoListToDelete = global::Android.Runtime.JNIEnv.NewArray (cardInfoListToDelete);
			IntPtr native_cardInfoListToPermanentDelete = global::Android.Runtime.JNIEnv.NewArray (cardInfoListToPermanentDelete);
			try {
				// The three slots follow the Java parameter order, and a null MfiClientAccess is
				// passed to Java as a null reference (IntPtr.Zero).
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_cardInfoListToDelete);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_cardInfoListToPermanentDelete);
				__args [2] = new global::Java.Interop.JniArgumentValue ((mfiClientAccess == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mfiClientAccess).Handle);
				// Passing GetType() lets a managed subclass get an instance of its own Java
				// counterpart rather than this base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("([Lcom/torvaria/mfc/mfi/CardInfo;[Lcom/torvaria/mfc/mfi/CardInfo;Lcom/torvaria/mfc/MfiClientAccess;)V", GetType (), __args);
				// Binds the new Java object to this wrapper before FinishCreateInstance runs the
				// Java constructor. TransferLocalRef makes the wrapper the owner of the local
				// reference.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([Lcom/torvaria/mfc/mfi/CardInfo;[Lcom/torvaria/mfc/mfi/CardInfo;Lcom/torvaria/mfc/MfiClientAccess;)V", this, __args);
			} finally {
				// A null array was sent as a null Java reference, so there is nothing to copy back
				// or free.
				if (cardInfoListToDelete != null) {
					// Copies the elements back after the Java constructor has run, so any change
					// it made to the arrays shows up in the caller's managed array. The local
					// reference is deleted afterwards to free the JNI local-reference slot.
					global::Android.Runtime.JNIEnv.CopyArray (native_cardInfoListToDelete, cardInfoListToDelete);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cardInfoListToDelete);
				}
				if (cardInfoListToPermanentDelete != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_cardInfoListToPermanentDelete, cardInfoListToPermanentDelete);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cardInfoListToPermanentDelete);
				}
				// Keeps the managed arguments reachable until the JNI calls that use their handles
				// have finished.
				GC.KeepAlive (cardInfoListToDelete);
				GC.KeepAlive (cardInfoListToPermanentDelete);
				GC.KeepAlive (mfiClientAccess);
			}
		}


		/// <summary>
		/// Cached delegate for the incoming-call path. It stays null until Java first needs the
		/// handler.
		/// </summary>
		static Delegate? cb_getCardInfoListToDelete_GetCardInfoListToDelete_arrayLcom_torvaria_mfc_mfi_CardInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of GetCardInfoListToDelete, and consulted when a managed
		/// subclass overrides that method. The delegate is created once and then reused.
		/// </summary>
		static Delegate GetGetCardInfoListToDeleteHandler ()
		{
			if (cb_getCardInfoListToDelete_GetCardInfoListToDelete_arrayLcom_torvaria_mfc_mfi_CardInfo_ == null)
				cb_getCardInfoListToDelete_GetCardInfoListToDelete_arrayLcom_torvaria_mfc_mfi_CardInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardInfoListToDelete);
			return cb_getCardInfoListToDelete_GetCardInfoListToDelete_arrayLcom_torvaria_mfc_mfi_CardInfo_;
		}

		/// <summary>
		/// Called from Java with raw handles, and resolves the existing managed peer without taking
		/// ownership of native__this.
		/// </summary>
		static IntPtr n_GetCardInfoListToDelete (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.Mfi.RemainedCards __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.RemainedCards> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Calling the virtual method makes any managed override run. Its result is copied into
			// a new Java array that is handed back to Java.
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetCardInfoListToDelete ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='RemainedCards']/method[@name='getCardInfoListToDelete' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getCardInfoListToDelete", "()[Lcom/torvaria/mfc/mfi/CardInfo;", "GetGetCardInfoListToDeleteHandler")]
		public virtual unsafe global::Com.Torvaria.Mfc.Mfi.CardInfo[] GetCardInfoListToDelete ()
		{
			// Method key in the form name.signature, used by _members to find and cache the Java
			// method ID.
			const string __id = "getCardInfoListToDelete.()[Lcom/torvaria/mfc/mfi/CardInfo;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned Java array into a new managed CardInfo[] and takes over
				// the local reference so it is released.
				return (global::Com.Torvaria.Mfc.Mfi.CardInfo[]) JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Torvaria.Mfc.Mfi.CardInfo));
			} finally {
			}
		}

		/// <summary>
		/// Same lazy handler pattern as GetCardInfoListToDelete, but for the permanent-delete list.
		/// </summary>
		static Delegate? cb_getCardInfoListToPermanentDelete_GetCardInfoListToPermanentDelete_arrayLcom_torvaria_mfc_mfi_CardInfo_;
#pragma warning disable 0169
		static Delegate GetGetCardInfoListToPermanentDeleteHandler ()
		{
			if (cb_getCardInfoListToPermanentDelete_GetCardInfoListToPermanentDelete_arrayLcom_torvaria_mfc_mfi_CardInfo_ == null)
				cb_getCardInfoListToPermanentDelete_GetCardInfoListToPermanentDelete_arrayLcom_torvaria_mfc_mfi_CardInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardInfoListToPermanentDelete);
			return cb_getCardInfoListToPermanentDelete_GetCardInfoListToPermanentDelete_arrayLcom_torvaria_mfc_mfi_CardInfo_;
		}

		/// <summary>
		/// Java-to-managed entry for getCardInfoListToPermanentDelete. It resolves the peer and
		/// returns the virtual method's result as a new Java array.
		/// </summary>
		static IntPtr n_GetCardInfoListToPermanentDelete (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvaria.Mfc.Mfi.RemainedCards __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.RemainedCards> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetCardInfoListToPermanentDelete ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='RemainedCards']/method[@name='getCardInfoListToPermanentDelete' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getCardInfoListToPermanentDelete", "()[Lcom/torvaria/mfc/mfi/CardInfo;", "GetGetCardInfoListToPermanentDeleteHandler")]
		public virtual unsafe global::Com.Torvaria.Mfc.Mfi.CardInfo[] GetCardInfoListToPermanentDelete ()
		{
			// This key must match the Java signature exactly, or the method lookup fails at call
			// time.
			const string __id = "getCardInfoListToPermanentDelete.()[Lcom/torvaria/mfc/mfi/CardInfo;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (global::Com.Torvaria.Mfc.Mfi.CardInfo[]) JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Torvaria.Mfc.Mfi.CardInfo));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls into UploadCardsToDelete, filled on first use by the
		/// getter below.
		/// </summary>
		static Delegate? cb_uploadCardsToDelete_UploadCardsToDelete_Lcom_torvaria_mfc_mfi_CardsUploadEventCallback__V;
#pragma warning disable 0169
		static Delegate GetUploadCardsToDelete_Lcom_torvaria_mfc_mfi_CardsUploadEventCallback_Handler ()
		{
			if (cb_uploadCardsToDelete_UploadCardsToDelete_Lcom_torvaria_mfc_mfi_CardsUploadEventCallback__V == null)
				cb_uploadCardsToDelete_UploadCardsToDelete_Lcom_torvaria_mfc_mfi_CardsUploadEventCallback__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UploadCardsToDelete_Lcom_torvaria_mfc_mfi_CardsUploadEventCallback_);
			return cb_uploadCardsToDelete_UploadCardsToDelete_Lcom_torvaria_mfc_mfi_CardsUploadEventCallback__V;
		}

		/// <summary>
		/// Resolves both the peer and the callback from their Java handles before forwarding. The
		/// callback may come back null, which is why it is typed as nullable.
		/// </summary>
		static void n_UploadCardsToDelete_Lcom_torvaria_mfc_mfi_CardsUploadEventCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Com.Torvaria.Mfc.Mfi.RemainedCards __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.RemainedCards> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Torvaria.Mfc.Mfi.ICardsUploadEventCallback? callback = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.ICardsUploadEventCallback> (native__callback, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.UploadCardsToDelete (callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='RemainedCards']/method[@name='uploadCardsToDelete' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.CardsUploadEventCallback']]"
		[global::Android.Runtime.Register ("uploadCardsToDelete", "(Lcom/torvaria/mfc/mfi/CardsUploadEventCallback;)V", "GetUploadCardsToDelete_Lcom_torvaria_mfc_mfi_CardsUploadEventCallback_Handler")]
		public virtual unsafe void UploadCardsToDelete (global::Com.Torvaria.Mfc.Mfi.ICardsUploadEventCallback? callback)
		{
			// A null callback is passed to Java as a null reference. Any check on it is left to
			// the Java side.
			const string __id = "uploadCardsToDelete.(Lcom/torvaria/mfc/mfi/CardsUploadEventCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Void virtual call. GC.KeepAlive in the finally block keeps the callback wrapper
				// alive until Java returns.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls into UploadCardsToPermanentDelete, created lazily like
		/// the other handlers.
		/// </summary>
		static Delegate? cb_uploadCardsToPermanentDelete_UploadCardsToPermanentDelete_Lcom_torvaria_mfc_mfi_CardsUploadEventCallback__V;
#pragma warning disable 0169
		static Delegate GetUploadCardsToPermanentDelete_Lcom_torvaria_mfc_mfi_CardsUploadEventCallback_Handler ()
		{
			if (cb_uploadCardsToPermanentDelete_UploadCardsToPermanentDelete_Lcom_torvaria_mfc_mfi_CardsUploadEventCallback__V == null)
				cb_uploadCardsToPermanentDelete_UploadCardsToPermanentDelete_Lcom_torvaria_mfc_mfi_CardsUploadEventCallback__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UploadCardsToPermanentDelete_Lcom_torvaria_mfc_mfi_CardsUploadEventCallback_);
			return cb_uploadCardsToPermanentDelete_UploadCardsToPermanentDelete_Lcom_torvaria_mfc_mfi_CardsUploadEventCallback__V;
		}

		/// <summary>
		/// Java-to-managed entry for uploadCardsToPermanentDelete. It wraps the callback handle
		/// without taking ownership and calls the virtual method, so an override receives it.
		/// </summary>
		static void n_UploadCardsToPermanentDelete_Lcom_torvaria_mfc_mfi_CardsUploadEventCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Com.Torvaria.Mfc.Mfi.RemainedCards __this = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.RemainedCards> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Torvaria.Mfc.Mfi.ICardsUploadEventCallback? callback = global::Java.Lang.Object.GetObject<global::Com.Torvaria.Mfc.Mfi.ICardsUploadEventCallback> (native__callback, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.UploadCardsToPermanentDelete (callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.mfc.mfi']/class[@name='RemainedCards']/method[@name='uploadCardsToPermanentDelete' and count(parameter)=1 and parameter[1][@type='com.torvaria.mfc.mfi.CardsUploadEventCallback']]"
		[global::Android.Runtime.Register ("uploadCardsToPermanentDelete", "(Lcom/torvaria/mfc/mfi/CardsUploadEventCallback;)V", "GetUploadCardsToPermanentDelete_Lcom_torvaria_mfc_mfi_CardsUploadEventCallback_Handler")]
		public virtual unsafe void UploadCardsToPermanentDelete (global::Com.Torvaria.Mfc.Mfi.ICardsUploadEventCallback? callback)
		{
			// The structure matches UploadCardsToDelete and differs only in the Java method it
			// targets.
			const string __id = "uploadCardsToPermanentDelete.(Lcom/torvaria/mfc/mfi/CardsUploadEventCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (callback);
			}
		}

	}
}
