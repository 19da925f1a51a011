/*
 * Makes the Java class CSPAccountInstantBalanceQueryImpl usable from managed code as a
 * CSPAccountBase that also implements ICSPAccountInstantBalanceQuery. All calls in both directions
 * go through the static _members table. Managed calls to IsInnerSdkCheck and InitResultDto go out
 * to the Java methods through it. When a managed subclass overrides those members, calls from Java
 * come back through the n_ handlers, which find the managed peer and run the override. A new
 * instance is built in two steps, creating the Java object and then finishing construction. The
 * protected handle constructor instead wraps a Java object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Api.Account.Instant {
	// The base type for the managed peer type.
	// Type is: BaseType: jp.fenmevan.sppay.sdk.api.account.CSPAccountBase
	// Type is: jp.fenmevan.sppay.sdk.api.account.instant.CSPAccountInstantBalanceQueryImpl
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantBalanceQueryImpl", DoNotGenerateAcw=true)]
	public class CSPAccountInstantBalanceQueryImpl : global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountBase, global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.ICSPAccountInstantBalanceQuery {
		/// <summary>
		/// Holds the Java class by its JNI name and caches its class and member IDs; ThresholdClass
		/// and ThresholdType report this table's class handle and managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantBalanceQueryImpl", typeof (CSPAccountInstantBalanceQueryImpl));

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

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected CSPAccountInstantBalanceQueryImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CSPAccountInstantBalanceQueryImpl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached to this peer, so this
			// constructor never binds a second instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass get an instance of its own Java
				// counterpart, and the local reference is handed to the peer before
				// FinishCreateInstance completes construction.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_isInnerSdkCheck;
#pragma warning disable 0169
		static Delegate GetIsInnerSdkCheckHandler ()
		{
			if (cb_isInnerSdkCheck == null)
				cb_isInnerSdkCheck = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInnerSdkCheck);
			return cb_isInnerSdkCheck;
		}

		/// <summary>
		/// Entry point for Java calls to isInnerSdkCheck: maps the incoming handle to its managed
		/// peer without taking the reference and returns the property, so any override supplies the
		/// answer.
		/// </summary>
		static unsafe bool n_IsInnerSdkCheck (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantBalanceQueryImpl __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantBalanceQueryImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsInnerSdkCheck;
		}
#pragma warning restore 0169

		protected override unsafe bool IsInnerSdkCheck {
			[global::Android.Runtime.Register ("isInnerSdkCheck", "()Z", "GetIsInnerSdkCheckHandler")]
			get {
				const string __id = "isInnerSdkCheck.()Z";

				try {
					// InvokeVirtualBooleanMethod compares the peer's type with this class, so a
					// managed subclass calling base reaches the Java method instead of looping
					// back into its own override.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_initResultDto;
#pragma warning disable 0169
		static Delegate GetInitResultDtoHandler ()
		{
			if (cb_initResultDto == null)
				cb_initResultDto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitResultDto);
			return cb_initResultDto;
		}

		static void n_InitResultDto (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantBalanceQueryImpl __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantBalanceQueryImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InitResultDto ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("initResultDto", "()V", "GetInitResultDtoHandler")]
		protected override unsafe void InitResultDto ()
		{
			const string __id = "initResultDto.()V";
			try {
				// Same dispatch rule as IsInnerSdkCheck, with no result to convert.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
}
