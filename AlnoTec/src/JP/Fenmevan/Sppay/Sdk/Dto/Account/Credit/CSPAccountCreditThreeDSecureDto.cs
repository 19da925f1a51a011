/*
 * Wraps a Java class of the same JNI name so that managed code can create it and read or write
 * seven string values on it through JNI. It also lets Java code that calls those getters and
 * setters on a managed subclass reach the C# overrides. One static member table, _members, is
 * built from the Java class name and this managed type and is shared by every member. Properties
 * use it to call the Java getter or setter by name and signature, and the constructor uses it to
 * create the Java instance. For each property, a lazily cached connector delegate and an n_
 * callback form the path back from Java into the managed property. Strings cross the boundary as
 * JNI local references, and the ownership flags at each call say which side frees them.
 */
using Android.Runtime;

using Java.Interop;

using System;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit
{
	/// <summary>
	/// Binds this managed type to the named Java class. With DoNotGenerateAcw set, no Java callable
	/// wrapper is produced for this type itself, because the Java class already exists on the Java
	/// side.
	/// </summary>
	[Register("jp/fenmevan/sppay/sdk/dto/account/credit/CSPAccountCreditThreeDSecureDto", DoNotGenerateAcw=true)]
	public class CSPAccountCreditThreeDSecureDto : JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto
	{
		/// <summary>
		/// The new modifier hides the base class's class_ref. Code in this type therefore gets the
		/// handle of this Java class rather than the parent's. The value is read from _members, so
		/// it is valid once the static table has been initialised.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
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
		/// Used when the runtime wraps a Java object that already exists. transfer says whether
		/// this wrapper takes over javaReference, for example by adopting a local reference, or
		/// leaves it with the caller.
		/// </summary>
		protected CSPAccountCreditThreeDSecureDto (nint javaReference, JniHandleOwnership transfer) : base (
				javaReference, transfer) {
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditThreeDSecureDto']/constructor[@name='CSPAccountCreditThreeDSecureDto' and count(parameter)=2 and parameter[1][@type='jp.fenmevan.sppay.sdk.dto.account.credit.CSPAccountCreditDto'] and parameter[2][@type='jp.fenmevan.sppay.sdk.dto.certification.CSPThreeDSecureVerifyResultDto']]"
		[Register (".ctor", "(Ljp/fenmevan/sppay/sdk/dto/account/credit/CSPAccountCreditDto;Ljp/fenmevan/sppay/sdk/dto/certification/CSPThreeDSecureVerifyResultDto;)V", "")]
		public unsafe CSPAccountCreditThreeDSecureDto (JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditDto accountCreditDto, JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureVerifyResultDto threeDSecureVerifyResultDto) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is passed IntPtr.Zero, so Handle is normally still zero here.
			// If it is already set, a Java peer exists, for instance because Java created the
			// object and the runtime is now building its managed half. Returning early avoids
			// creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two JNI argument slots live on the stack for the constructor call. Their order
				// must match the signature string: the CSPAccountCreditDto first, then the
				// CSPThreeDSecureVerifyResultDto.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument becomes IntPtr.Zero, which Java receives as null. For example,
				// passing null for threeDSecureVerifyResultDto fills slot 1 with zero while slot 0
				// still carries the first wrapper's handle.
				__args [0] = new JniArgumentValue ((accountCreditDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accountCreditDto).Handle);
				__args [1] = new JniArgumentValue ((threeDSecureVerifyResultDto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) threeDSecureVerifyResultDto).Handle);
				// Passing GetType() lets creation account for a managed subclass of this class,
				// not just this exact type. The returned value is a local reference to the new
				// Java object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljp/fenmevan/sppay/sdk/dto/account/credit/CSPAccountCreditDto;Ljp/fenmevan/sppay/sdk/dto/certification/CSPThreeDSecureVerifyResultDto;)V", this.GetType (), __args);
				// TransferLocalRef hands the local reference to this wrapper, which becomes its
				// owner. After this point the reference must not be freed separately.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// This runs after SetHandle, so the handle is already attached to this wrapper.
				// Any construction step that calls back into managed overrides can then find this
				// object. It uses the same signature and arguments as the start call.
				_members.InstanceMethods.FinishCreateInstance ("(Ljp/fenmevan/sppay/sdk/dto/account/credit/CSPAccountCreditDto;Ljp/fenmevan/sppay/sdk/dto/certification/CSPThreeDSecureVerifyResultDto;)V", this, __args);
			} finally {
				// KeepAlive holds both argument wrappers until the JNI calls above have returned.
				// Without it, a finalizer could release a handle that __args still points to in
				// the middle of the call.
				global::System.GC.KeepAlive (accountCreditDto);
				global::System.GC.KeepAlive (threeDSecureVerifyResultDto);
			}
		}

		/// <summary>
		/// Caches the connector for the getThreeDCAVV callback. It stays null until the runtime
		/// first asks for it and is then reused for every later request.
		/// </summary>
		static Delegate? cb_getThreeDCAVV;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given as the third argument of the getter's
		/// Register attribute. It asks for it when binding the Java getter to a managed override.
		/// </summary>
		static Delegate GetGetThreeDCAVVHandler ()
		{
			// The delegate is built only on the first call. JNINativeWrapper wraps n_GetThreeDCAVV
			// so that it can be handed to Java as a native method implementation.
			if (cb_getThreeDCAVV == null)
				cb_getThreeDCAVV = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThreeDCAVV);
			return cb_getThreeDCAVV;
		}

		/// <summary>
		/// Java-to-managed path for the getter. It looks up the wrapper for native__this with
		/// DoNotTransfer, since the reference belongs to the JNI caller. It then reads the virtual
		/// ThreeDCAVV property so that an override runs, and returns a new Java string local
		/// reference for the result.
		/// </summary>
		static IntPtr n_GetThreeDCAVV (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ThreeDCAVV);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the connector for setThreeDCAVV. It is null until first requested, like the
		/// getter's cache above.
		/// </summary>
		static Delegate? cb_setThreeDCAVV_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetThreeDCAVV_Ljava_lang_String_Handler ()
		{
			if (cb_setThreeDCAVV_Ljava_lang_String_ == null)
				cb_setThreeDCAVV_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetThreeDCAVV_Ljava_lang_String_);
			return cb_setThreeDCAVV_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for the setter. native_threeDCAVV is the Java string argument, and
		/// the JNI caller keeps ownership of it.
		/// </summary>
		static void n_SetThreeDCAVV_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_threeDCAVV)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto __this = Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? threeDCAVV = JNIEnv.GetString (native_threeDCAVV, JniHandleOwnership.DoNotTransfer);
			__this.ThreeDCAVV = threeDCAVV;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter calls Java's getThreeDCAVV and the setter calls setThreeDCAVV. The value is
		/// not stored on the managed side, so each read or write is a JNI call on the Java object.
		/// </summary>
		public virtual unsafe string? ThreeDCAVV {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditThreeDSecureDto']/method[@name='getThreeDCAVV' and count(parameter)=0]"
			[Register ("getThreeDCAVV", "()Ljava/lang/String;", "GetGetThreeDCAVVHandler")]
			get {
				// The id has the form name.signature, which _members uses to look up the Java
				// method and cache its method ID. The name and the signature must both match the
				// Java declaration exactly.
				const string __id = "getThreeDCAVV.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef tells GetString to take over the returned local reference and
				// release it after copying the text. A Java null return becomes a null C# string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditThreeDSecureDto']/method[@name='setThreeDCAVV' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setThreeDCAVV", "(Ljava/lang/String;)V", "GetSetThreeDCAVV_Ljava_lang_String_Handler")]
			set {
				const string __id = "setThreeDCAVV.(Ljava/lang/String;)V";
				// NewString makes a Java copy of value as a new local reference, which this setter
				// owns. If value is null, Java receives null.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleting in finally frees the local reference even when the Java setter
					// throws. Otherwise it would stay in the thread's limited local reference
					// table until JNI frees it on its own.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Caches the connector for getThreeDCavvAlgorithm. It follows the same lazy pattern as
		/// cb_getThreeDCAVV.
		/// </summary>
		static Delegate? cb_getThreeDCavvAlgorithm;
#pragma warning disable 0169
		static Delegate GetGetThreeDCavvAlgorithmHandler ()
		{
			if (cb_getThreeDCavvAlgorithm == null)
				cb_getThreeDCavvAlgorithm = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThreeDCavvAlgorithm);
			return cb_getThreeDCavvAlgorithm;
		}

		static IntPtr n_GetThreeDCavvAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			// Reading the virtual property lets a subclass override supply the value that Java
			// receives. The result goes back to Java as a new string local reference.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ThreeDCavvAlgorithm);
		}
#pragma warning restore 0169

		static Delegate? cb_setThreeDCavvAlgorithm_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetThreeDCavvAlgorithm_Ljava_lang_String_Handler ()
		{
			if (cb_setThreeDCavvAlgorithm_Ljava_lang_String_ == null)
				cb_setThreeDCavvAlgorithm_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetThreeDCavvAlgorithm_Ljava_lang_String_);
			return cb_setThreeDCavvAlgorithm_Ljava_lang_String_;
		}

		static void n_SetThreeDCavvAlgorithm_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_threeDCavvAlgorithm)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto __this = Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The caller still owns native_threeDCavvAlgorithm, so it is only read here and not
			// deleted.
			string? threeDCavvAlgorithm = JNIEnv.GetString (native_threeDCavvAlgorithm, JniHandleOwnership.DoNotTransfer);
			__this.ThreeDCavvAlgorithm = threeDCavvAlgorithm;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to Java's getThreeDCavvAlgorithm and setThreeDCavvAlgorithm. Every access goes over
		/// JNI to the Java object.
		/// </summary>
		public virtual unsafe string? ThreeDCavvAlgorithm {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditThreeDSecureDto']/method[@name='getThreeDCavvAlgorithm' and count(parameter)=0]"
			[Register ("getThreeDCavvAlgorithm", "()Ljava/lang/String;", "GetGetThreeDCavvAlgorithmHandler")]
			get {
				const string __id = "getThreeDCavvAlgorithm.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditThreeDSecureDto']/method[@name='setThreeDCavvAlgorithm' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setThreeDCavvAlgorithm", "(Ljava/lang/String;)V", "GetSetThreeDCavvAlgorithm_Ljava_lang_String_Handler")]
			set {
				const string __id = "setThreeDCavvAlgorithm.(Ljava/lang/String;)V";
				// The new Java string built from value belongs to this setter until the finally
				// block deletes it.
				IntPtr native_value = JNIEnv.NewString (value);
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
		/// Caches the connector for getThreeDEci. It is null until first requested.
		/// </summary>
		static Delegate? cb_getThreeDEci;
#pragma warning disable 0169
		static Delegate GetGetThreeDEciHandler ()
		{
			if (cb_getThreeDEci == null)
				cb_getThreeDEci = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThreeDEci);
			return cb_getThreeDEci;
		}

		static IntPtr n_GetThreeDEci (IntPtr jnienv, IntPtr native__this)
		{
			// This only works for objects that already have a managed wrapper. GetObject resolves
			// native__this to that wrapper, and the property read goes through virtual dispatch.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ThreeDEci);
		}
#pragma warning restore 0169

		static Delegate? cb_setThreeDEci_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetThreeDEci_Ljava_lang_String_Handler ()
		{
			if (cb_setThreeDEci_Ljava_lang_String_ == null)
				cb_setThreeDEci_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetThreeDEci_Ljava_lang_String_);
			return cb_setThreeDEci_Ljava_lang_String_;
		}

		static void n_SetThreeDEci_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_threeDEci)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto __this = Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java argument becomes a null string, so ThreeDEci can be set to null from
			// Java.
			string? threeDEci = JNIEnv.GetString (native_threeDEci, JniHandleOwnership.DoNotTransfer);
			__this.ThreeDEci = threeDEci;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to Java's getThreeDEci and setThreeDEci. Each access is a JNI call on the Java
		/// object.
		/// </summary>
		public virtual unsafe string? ThreeDEci {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditThreeDSecureDto']/method[@name='getThreeDEci' and count(parameter)=0]"
			[Register ("getThreeDEci", "()Ljava/lang/String;", "GetGetThreeDEciHandler")]
			get {
				const string __id = "getThreeDEci.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is consumed here. It must not be released again
				// after GetString.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditThreeDSecureDto']/method[@name='setThreeDEci' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setThreeDEci", "(Ljava/lang/String;)V", "GetSetThreeDEci_Ljava_lang_String_Handler")]
			set {
				const string __id = "setThreeDEci.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the argument string however the Java call ends.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Caches the connector for getThreeDMsgVerNum. It is built once and then reused.
		/// </summary>
		static Delegate? cb_getThreeDMsgVerNum;
#pragma warning disable 0169
		static Delegate GetGetThreeDMsgVerNumHandler ()
		{
			if (cb_getThreeDMsgVerNum == null)
				cb_getThreeDMsgVerNum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThreeDMsgVerNum);
			return cb_getThreeDMsgVerNum;
		}

		static IntPtr n_GetThreeDMsgVerNum (IntPtr jnienv, IntPtr native__this)
		{
			// Returns a new local reference, and Java becomes responsible for it once the callback
			// returns.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ThreeDMsgVerNum);
		}
#pragma warning restore 0169

		static Delegate? cb_setThreeDMsgVerNum_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetThreeDMsgVerNum_Ljava_lang_String_Handler ()
		{
			if (cb_setThreeDMsgVerNum_Ljava_lang_String_ == null)
				cb_setThreeDMsgVerNum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetThreeDMsgVerNum_Ljava_lang_String_);
			return cb_setThreeDMsgVerNum_Ljava_lang_String_;
		}

		static void n_SetThreeDMsgVerNum_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_threeDMsgVerNum)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto __this = Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts without taking ownership, because the Java caller holds this reference.
			string? threeDMsgVerNum = JNIEnv.GetString (native_threeDMsgVerNum, JniHandleOwnership.DoNotTransfer);
			__this.ThreeDMsgVerNum = threeDMsgVerNum;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to Java's getThreeDMsgVerNum and setThreeDMsgVerNum. Reads and writes are not
		/// cached on the managed side.
		/// </summary>
		public virtual unsafe string? ThreeDMsgVerNum {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditThreeDSecureDto']/method[@name='getThreeDMsgVerNum' and count(parameter)=0]"
			[Register ("getThreeDMsgVerNum", "()Ljava/lang/String;", "GetGetThreeDMsgVerNumHandler")]
			get {
				const string __id = "getThreeDMsgVerNum.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditThreeDSecureDto']/method[@name='setThreeDMsgVerNum' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setThreeDMsgVerNum", "(Ljava/lang/String;)V", "GetSetThreeDMsgVerNum_Ljava_lang_String_Handler")]
			set {
				const string __id = "setThreeDMsgVerNum.(Ljava/lang/String;)V";
				// If value is null, native_value is zero and Java's setter receives null.
				IntPtr native_value = JNIEnv.NewString (value);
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
		/// Caches the connector for getThreeDOrderNum. It is null until first requested.
		/// </summary>
		static Delegate? cb_getThreeDOrderNum;
#pragma warning disable 0169
		static Delegate GetGetThreeDOrderNumHandler ()
		{
			if (cb_getThreeDOrderNum == null)
				cb_getThreeDOrderNum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThreeDOrderNum);
			return cb_getThreeDOrderNum;
		}

		static IntPtr n_GetThreeDOrderNum (IntPtr jnienv, IntPtr native__this)
		{
			// The n_ callbacks are static, so native__this is how they learn which wrapper the
			// Java call is for.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ThreeDOrderNum);
		}
#pragma warning restore 0169

		static Delegate? cb_setThreeDOrderNum_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetThreeDOrderNum_Ljava_lang_String_Handler ()
		{
			if (cb_setThreeDOrderNum_Ljava_lang_String_ == null)
				cb_setThreeDOrderNum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetThreeDOrderNum_Ljava_lang_String_);
			return cb_setThreeDOrderNum_Ljava_lang_String_;
		}

		static void n_SetThreeDOrderNum_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_threeDOrderNum)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto __this = Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The caller's reference is left in place and only its text is copied into a managed
			// string.
			string? threeDOrderNum = JNIEnv.GetString (native_threeDOrderNum, JniHandleOwnership.DoNotTransfer);
			__this.ThreeDOrderNum = threeDOrderNum;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to Java's getThreeDOrderNum and setThreeDOrderNum. No value is kept in managed
		/// state.
		/// </summary>
		public virtual unsafe string? ThreeDOrderNum {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditThreeDSecureDto']/method[@name='getThreeDOrderNum' and count(parameter)=0]"
			[Register ("getThreeDOrderNum", "()Ljava/lang/String;", "GetGetThreeDOrderNumHandler")]
			get {
				const string __id = "getThreeDOrderNum.()Ljava/lang/String;";
				// Passing null as the argument pointer matches the empty parameter list in the
				// signature.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditThreeDSecureDto']/method[@name='setThreeDOrderNum' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setThreeDOrderNum", "(Ljava/lang/String;)V", "GetSetThreeDOrderNum_Ljava_lang_String_Handler")]
			set {
				const string __id = "setThreeDOrderNum.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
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
		/// Caches the connector for getThreeDXId. It is created lazily on first use.
		/// </summary>
		static Delegate? cb_getThreeDXId;
#pragma warning disable 0169
		static Delegate GetGetThreeDXIdHandler ()
		{
			if (cb_getThreeDXId == null)
				cb_getThreeDXId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThreeDXId);
			return cb_getThreeDXId;
		}

		static IntPtr n_GetThreeDXId (IntPtr jnienv, IntPtr native__this)
		{
			// Goes through the virtual ThreeDXId property, so a managed override decides what Java
			// gets back.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ThreeDXId);
		}
#pragma warning restore 0169

		static Delegate? cb_setThreeDXId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetThreeDXId_Ljava_lang_String_Handler ()
		{
			if (cb_setThreeDXId_Ljava_lang_String_ == null)
				cb_setThreeDXId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetThreeDXId_Ljava_lang_String_);
			return cb_setThreeDXId_Ljava_lang_String_;
		}

		static void n_SetThreeDXId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_threeDXId)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto __this = Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? threeDXId = JNIEnv.GetString (native_threeDXId, JniHandleOwnership.DoNotTransfer);
			// Assigning through the property, not a field, sends the value back to Java through
			// the setter unless a subclass overrides it.
			__this.ThreeDXId = threeDXId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to Java's getThreeDXId and setThreeDXId. Each access is a JNI call.
		/// </summary>
		public virtual unsafe string? ThreeDXId {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditThreeDSecureDto']/method[@name='getThreeDXId' and count(parameter)=0]"
			[Register ("getThreeDXId", "()Ljava/lang/String;", "GetGetThreeDXIdHandler")]
			get {
				const string __id = "getThreeDXId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditThreeDSecureDto']/method[@name='setThreeDXId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setThreeDXId", "(Ljava/lang/String;)V", "GetSetThreeDXId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setThreeDXId.(Ljava/lang/String;)V";
				// native_value is owned here and freed in the finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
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
		/// Caches the connector for getThreeDXStatus. It follows the same lazy pattern as the other
		/// six.
		/// </summary>
		static Delegate? cb_getThreeDXStatus;
#pragma warning disable 0169
		static Delegate GetGetThreeDXStatusHandler ()
		{
			if (cb_getThreeDXStatus == null)
				cb_getThreeDXStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThreeDXStatus);
			return cb_getThreeDXStatus;
		}

		static IntPtr n_GetThreeDXStatus (IntPtr jnienv, IntPtr native__this)
		{
			// Returns a new Java string built from the managed ThreeDXStatus value.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ThreeDXStatus);
		}
#pragma warning restore 0169

		static Delegate? cb_setThreeDXStatus_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetThreeDXStatus_Ljava_lang_String_Handler ()
		{
			if (cb_setThreeDXStatus_Ljava_lang_String_ == null)
				cb_setThreeDXStatus_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetThreeDXStatus_Ljava_lang_String_);
			return cb_setThreeDXStatus_Ljava_lang_String_;
		}

		static void n_SetThreeDXStatus_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_threeDXStatus)
		{
			JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto __this = Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Dto.Account.Credit.CSPAccountCreditThreeDSecureDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The string is read without transfer, so the Java caller still owns
			// native_threeDXStatus.
			string? threeDXStatus = JNIEnv.GetString (native_threeDXStatus, JniHandleOwnership.DoNotTransfer);
			__this.ThreeDXStatus = threeDXStatus;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to Java's getThreeDXStatus and setThreeDXStatus. Every access crosses JNI.
		/// </summary>
		public virtual unsafe string? ThreeDXStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditThreeDSecureDto']/method[@name='getThreeDXStatus' and count(parameter)=0]"
			[Register ("getThreeDXStatus", "()Ljava/lang/String;", "GetGetThreeDXStatusHandler")]
			get {
				const string __id = "getThreeDXStatus.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.fenmevan.sppay.sdk.dto.account.credit']/class[@name='CSPAccountCreditThreeDSecureDto']/method[@name='setThreeDXStatus' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setThreeDXStatus", "(Ljava/lang/String;)V", "GetSetThreeDXStatus_Ljava_lang_String_Handler")]
			set {
				const string __id = "setThreeDXStatus.(Ljava/lang/String;)V";
				// Builds the Java copy of value that is passed as the setter's only argument.
				IntPtr native_value = JNIEnv.NewString (value);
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
		/// Shared by every member of this class. It is built from the exact JNI class name and this
		/// managed type, so both must stay in step with the Register attribute. It is a static
		/// initialiser, so it is ready before any constructor, property or class_ref access uses
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/account/credit/CSPAccountCreditThreeDSecureDto", typeof (CSPAccountCreditThreeDSecureDto));
	}
}
