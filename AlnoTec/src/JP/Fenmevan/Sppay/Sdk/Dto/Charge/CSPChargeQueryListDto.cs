/*
 * Wraps a Java object that has six get/set pairs (one Integer value and five strings) so .NET code
 * can read and write it through JNI. Each property accessor forwards to the matching Java method
 * through the shared _members table, converts between .NET values and Java references, and
 * releases any temporary local reference it creates. Calls in the other direction work as follows:
 * each Java method name is linked in its Register attribute to a static handler that builds and
 * caches a delegate, and the runtime routes Java calls through that delegate to an n_ method. The
 * n_ method finds the managed peer and invokes the virtual property, so a managed subclass
 * override can answer calls made from Java. All field values live in the Java object; the only
 * state this class keeps is its static delegate caches.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Charge {
	// Metadata.xml XPath class reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListDto']"
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeQueryListDto", DoNotGenerateAcw=true)]
	public class CSPChargeQueryListDto : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto {
		/// <summary>
		/// One lookup table per class, shared by every instance, that resolves and caches the Java
		/// class and its method IDs by the name-and-signature strings used below, so each Java
		/// method is looked up only once.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeQueryListDto", typeof (CSPChargeQueryListDto));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared table; the new modifier hides the
		/// base class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base class this type's member table so the inherited machinery resolves
			// members against this Java class rather than a parent's.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this lets the base class tell whether the instance is
			// exactly this type or a managed subclass when it picks how to call Java.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// When the runtime type of the instance differs from this one, the InvokeVirtual calls
			// below call the Java method non-virtually, so an override that calls base does not
			// loop back into itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance; transfer says whether this
		/// wrapper takes ownership of the given reference or leaves it with the caller.
		/// </summary>
		protected CSPChargeQueryListDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListDto']/constructor[@name='CSPChargeQueryListDto' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CSPChargeQueryListDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle can already be set when Java created the object first and is now
			// activating this managed peer; returning here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the no-argument Java constructor, which is also the key used for
			// the cached lookup in the two calls below.
			const string __id = "()V";
			// Passing GetType() means that a subclass allocates an instance of its own Java class,
			// not of this base class.
			var __rm = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle must be set before FinishCreateInstance runs, so that the new Java object
			// is already tied to this peer when its constructor executes; TransferLocalRef makes
			// the wrapper take over the local reference.
			SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object that was just allocated; the null argument
			// list matches the empty "()V" signature.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the getMaxNum callback, built on first request and reused after
		/// that.
		/// </summary>
		static Delegate? cb_getMaxNum;
#pragma warning disable 0169
		static Delegate GetGetMaxNumHandler ()
		{
			// No lock is taken, so concurrent first calls may each build a delegate; both wrap the
			// same static method, so whichever one is stored behaves the same.
			if (cb_getMaxNum == null)
				cb_getMaxNum = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMaxNum);
			return cb_getMaxNum;
		}

		static IntPtr n_GetMaxNum (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer without taking ownership of the caller's reference, reads
			// MaxNum (a virtual property, so a subclass override runs), and returns a new local
			// reference that the JNI caller receives.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.MaxNum);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setMaxNum callback, created lazily by the handler that follows.
		/// </summary>
		static Delegate? cb_setMaxNum_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetSetMaxNum_Ljava_lang_Integer_Handler ()
		{
			if (cb_setMaxNum_Ljava_lang_Integer_ == null)
				cb_setMaxNum_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMaxNum_Ljava_lang_Integer_);
			return cb_setMaxNum_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Runs when Java calls setMaxNum on an object whose managed type overrides the setter.
		/// </summary>
		static void n_SetMaxNum_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_maxNum)
		{
			var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the argument reference belongs to the JNI caller; a null Java
			// argument comes through as a null Integer.
			var value = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_maxNum, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property sends the value to the override, or to Java
			// again if no override exists.
			__this.MaxNum = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListDto']/method[@name='getMaxNum' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Integer? MaxNum {
			// The third Register argument names the handler above, which is how Java calls get
			// linked to the managed side.
			[Register ("getMaxNum", "()Ljava/lang/Integer;", "GetGetMaxNumHandler")]
			get {
				const string __id = "getMaxNum.()Ljava/lang/Integer;";

				// Returns a local reference to the Integer held by the Java object, which may be a
				// null reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper take over and release the local reference, so
				// nothing is left for this getter to delete.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMaxNum", "(Ljava/lang/Integer;)V", "GetSetMaxNum_Ljava_lang_Integer_Handler")]
			set {
				const string __id = "setMaxNum.(Ljava/lang/Integer;)V";
				// The single argument slot is stack-allocated, so nothing has to be freed
				// afterwards except the reference that value keeps alive.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Example: assigning null puts IntPtr.Zero in slot 0 and Java receives null;
					// assigning an Integer passes that wrapper's existing handle without making a
					// copy.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the wrapper reachable until the Java call returns, so its handle
					// cannot be released while Java is still using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getMerchantId; the string properties that follow use the same
		/// pattern as MaxNum.
		/// </summary>
		static Delegate? cb_getMerchantId;
#pragma warning disable 0169
		static Delegate GetGetMerchantIdHandler ()
		{
			if (cb_getMerchantId == null)
				cb_getMerchantId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMerchantId);
			return cb_getMerchantId;
		}

		static IntPtr n_GetMerchantId (IntPtr jnienv, IntPtr native__this)
		{
			// Converts the .NET string returned by the managed property into a new Java string
			// reference for the JNI caller.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.MerchantId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setMerchantId, filled on first request.
		/// </summary>
		static Delegate? cb_setMerchantId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMerchantId_Ljava_lang_String_Handler ()
		{
			if (cb_setMerchantId_Ljava_lang_String_ == null)
				cb_setMerchantId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMerchantId_Ljava_lang_String_);
			return cb_setMerchantId_Ljava_lang_String_;
		}

		static void n_SetMerchantId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_merchantId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The null-forgiving operator only suppresses a compiler warning and adds no runtime
			// check; the string is assigned as converted.
			var value = JNIEnv.GetString (native_merchantId, JniHandleOwnership.DoNotTransfer)!;
			__this.MerchantId = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListDto']/method[@name='getMerchantId' and count(parameter)=0]"
		public virtual unsafe string? MerchantId {
			[Register ("getMerchantId", "()Ljava/lang/String;", "GetGetMerchantIdHandler")]
			get {
				const string __id = "getMerchantId.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java string into a .NET string and releases the local reference that
				// the call returned.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMerchantId", "(Ljava/lang/String;)V", "GetSetMerchantId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setMerchantId.(Ljava/lang/String;)V";
				// This creates a Java string that only this call uses, so it has to be released in
				// the finally block below.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs even if the Java setter throws, so a failed call does not leak the
					// temporary reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getSearchDateFrom, handled in the same way as the merchant
		/// callbacks.
		/// </summary>
		static Delegate? cb_getSearchDateFrom;
#pragma warning disable 0169
		static Delegate GetGetSearchDateFromHandler ()
		{
			if (cb_getSearchDateFrom == null)
				cb_getSearchDateFrom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchDateFrom);
			return cb_getSearchDateFrom;
		}

		static IntPtr n_GetSearchDateFrom (IntPtr jnienv, IntPtr native__this)
		{
			// The date is carried as a plain string; this side does no parsing or format checking
			// in either direction.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SearchDateFrom);
		}
#pragma warning restore 0169

		static Delegate? cb_setSearchDateFrom_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSearchDateFrom_Ljava_lang_String_Handler ()
		{
			if (cb_setSearchDateFrom_Ljava_lang_String_ == null)
				cb_setSearchDateFrom_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSearchDateFrom_Ljava_lang_String_);
			return cb_setSearchDateFrom_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives a Java call to setSearchDateFrom and applies it to the managed property.
		/// </summary>
		static void n_SetSearchDateFrom_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchDateFrom)
		{
			var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var value = JNIEnv.GetString (native_searchDateFrom, JniHandleOwnership.DoNotTransfer)!;
			__this.SearchDateFrom = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListDto']/method[@name='getSearchDateFrom' and count(parameter)=0]"
		public virtual unsafe string? SearchDateFrom {
			[Register ("getSearchDateFrom", "()Ljava/lang/String;", "GetGetSearchDateFromHandler")]
			get {
				const string __id = "getSearchDateFrom.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Whatever string Java holds is returned as is; an unset field on the Java side is
				// not replaced with a default value here.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSearchDateFrom", "(Ljava/lang/String;)V", "GetSetSearchDateFrom_Ljava_lang_String_Handler")]
			set {
				const string __id = "setSearchDateFrom.(Ljava/lang/String;)V";
				// The string is passed unchanged, so any format rules for this date are enforced
				// only on the Java side, if at all.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getSearchDateTo; this is the upper-bound counterpart of
		/// SearchDateFrom and works the same way.
		/// </summary>
		static Delegate? cb_getSearchDateTo;
#pragma warning disable 0169
		static Delegate GetGetSearchDateToHandler ()
		{
			if (cb_getSearchDateTo == null)
				cb_getSearchDateTo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchDateTo);
			return cb_getSearchDateTo;
		}

		static IntPtr n_GetSearchDateTo (IntPtr jnienv, IntPtr native__this)
		{
			// Creates a fresh Java string on each call, so every JNI caller gets its own
			// reference.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SearchDateTo);
		}
#pragma warning restore 0169

		static Delegate? cb_setSearchDateTo_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSearchDateTo_Ljava_lang_String_Handler ()
		{
			if (cb_setSearchDateTo_Ljava_lang_String_ == null)
				cb_setSearchDateTo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSearchDateTo_Ljava_lang_String_);
			return cb_setSearchDateTo_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives a Java call to setSearchDateTo and applies it to the managed property.
		/// </summary>
		static void n_SetSearchDateTo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchDateTo)
		{
			var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var value = JNIEnv.GetString (native_searchDateTo, JniHandleOwnership.DoNotTransfer)!;
			__this.SearchDateTo = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListDto']/method[@name='getSearchDateTo' and count(parameter)=0]"
		public virtual unsafe string? SearchDateTo {
			[Register ("getSearchDateTo", "()Ljava/lang/String;", "GetGetSearchDateToHandler")]
			get {
				const string __id = "getSearchDateTo.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Nothing here checks that the range is ordered; each bound is read and written on
				// its own, with no check against the other.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSearchDateTo", "(Ljava/lang/String;)V", "GetSetSearchDateTo_Ljava_lang_String_Handler")]
			set {
				const string __id = "setSearchDateTo.(Ljava/lang/String;)V";
				// Temporary Java copy of the value, released in the finally block after the call.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getSearchIndex; even though the name suggests a number, the value is
		/// a string in both directions.
		/// </summary>
		static Delegate? cb_getSearchIndex;
#pragma warning disable 0169
		static Delegate GetGetSearchIndexHandler ()
		{
			if (cb_getSearchIndex == null)
				cb_getSearchIndex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchIndex);
			return cb_getSearchIndex;
		}

		static IntPtr n_GetSearchIndex (IntPtr jnienv, IntPtr native__this)
		{
			// Returns a new Java string built from the managed property value.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SearchIndex);
		}
#pragma warning restore 0169

		static Delegate? cb_setSearchIndex_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSearchIndex_Ljava_lang_String_Handler ()
		{
			if (cb_setSearchIndex_Ljava_lang_String_ == null)
				cb_setSearchIndex_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSearchIndex_Ljava_lang_String_);
			return cb_setSearchIndex_Ljava_lang_String_;
		}

		static void n_SetSearchIndex_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchIndex)
		{
			// Takes the peer without ownership, because the this-reference still belongs to the
			// JNI caller.
			var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var value = JNIEnv.GetString (native_searchIndex, JniHandleOwnership.DoNotTransfer)!;
			__this.SearchIndex = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListDto']/method[@name='getSearchIndex' and count(parameter)=0]"
		public virtual unsafe string? SearchIndex {
			// Reads the index as text; callers that need a number must convert it themselves.
			[Register ("getSearchIndex", "()Ljava/lang/String;", "GetGetSearchIndexHandler")]
			get {
				const string __id = "getSearchIndex.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSearchIndex", "(Ljava/lang/String;)V", "GetSetSearchIndex_Ljava_lang_String_Handler")]
			set {
				const string __id = "setSearchIndex.(Ljava/lang/String;)V";
				// The value is converted to Java unchanged, with no numeric validation.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getSearchTerminalId, the last of the six property callbacks.
		/// </summary>
		static Delegate? cb_getSearchTerminalId;
#pragma warning disable 0169
		static Delegate GetGetSearchTerminalIdHandler ()
		{
			if (cb_getSearchTerminalId == null)
				cb_getSearchTerminalId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchTerminalId);
			return cb_getSearchTerminalId;
		}

		static IntPtr n_GetSearchTerminalId (IntPtr jnienv, IntPtr native__this)
		{
			// Reads the terminal id from the managed property and returns it to Java as a new
			// string reference.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SearchTerminalId);
		}
#pragma warning restore 0169

		static Delegate? cb_setSearchTerminalId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSearchTerminalId_Ljava_lang_String_Handler ()
		{
			if (cb_setSearchTerminalId_Ljava_lang_String_ == null)
				cb_setSearchTerminalId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSearchTerminalId_Ljava_lang_String_);
			return cb_setSearchTerminalId_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives a Java call to setSearchTerminalId and applies it to the managed property.
		/// </summary>
		static void n_SetSearchTerminalId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchTerminalId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeQueryListDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var value = JNIEnv.GetString (native_searchTerminalId, JniHandleOwnership.DoNotTransfer)!;
			__this.SearchTerminalId = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.charge']/class[@name='CSPChargeQueryListDto']/method[@name='getSearchTerminalId' and count(parameter)=0]"
		public virtual unsafe string? SearchTerminalId {
			// Same getter pattern as the other string properties, keyed by this method's name and
			// signature.
			[Register ("getSearchTerminalId", "()Ljava/lang/String;", "GetGetSearchTerminalIdHandler")]
			get {
				const string __id = "getSearchTerminalId.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSearchTerminalId", "(Ljava/lang/String;)V", "GetSetSearchTerminalId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setSearchTerminalId.(Ljava/lang/String;)V";
				// Each assignment creates a new temporary Java string, so repeated sets do not
				// reuse a reference from an earlier call.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releasing the reference straight away keeps the JNI local reference table
					// from filling up when many values are set in a row.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
