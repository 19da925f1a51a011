/*
 * Exposes the Java class CSPAccountInstantModifyImpl, which implements ICSPAccountInstantModify
 * and extends CSPAccountInstantBase, so it carries the state field exposed through the inherited
 * State property. Its own members are the overrides IsInnerSdkCheck and InitResultDto. Each has a
 * cached delegate and an n_ callback so Java can reach a managed override, and a call through
 * _members so managed code can reach the Java method. Construction creates the Java object for
 * GetType() and attaches its handle before finishing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Api.Account.Instant {
	// The base type for the managed peer type.
	// Type is: BaseType: jp.fenmevan.sppay.sdk.api.account.instant.CSPAccountInstantBase
	// Type is: jp.fenmevan.sppay.sdk.api.account.instant.CSPAccountInstantModifyImpl
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantModifyImpl", DoNotGenerateAcw=true)]
	public class CSPAccountInstantModifyImpl : global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantBase, global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.ICSPAccountInstantModify {
		/// <summary>
		/// This class's own table; the State field is still read through CSPAccountInstantBase's
		/// table, where its id is declared.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantModifyImpl", typeof (CSPAccountInstantModifyImpl));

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

		/// <summary>
		/// Chains through CSPAccountInstantBase to wrap a Java reference the runtime already holds.
		/// </summary>
		protected CSPAccountInstantModifyImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CSPAccountInstantModifyImpl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be set before FinishCreateInstance, which receives this peer
				// rather than the raw reference.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_isInnerSdkCheck;
#pragma warning disable 0169
		static Delegate GetIsInnerSdkCheckHandler ()
		{
			// Created on first request only, then reused from the static field for every later
			// registration.
			if (cb_isInnerSdkCheck == null)
				cb_isInnerSdkCheck = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInnerSdkCheck);
			return cb_isInnerSdkCheck;
		}

		static unsafe bool n_IsInnerSdkCheck (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the Java receiver to its managed peer and reads the property, so a managed
			// override supplies the value Java sees.
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantModifyImpl __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantModifyImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsInnerSdkCheck;
		}
#pragma warning restore 0169

		protected override unsafe bool IsInnerSdkCheck {
			[global::Android.Runtime.Register ("isInnerSdkCheck", "()Z", "GetIsInnerSdkCheckHandler")]
			get {
				const string __id = "isInnerSdkCheck.()Z";

				try {
					// Reaches the Java isInnerSdkCheck, calling it non-virtually when this is a
					// managed subclass so base calls end in Java.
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
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantModifyImpl __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantModifyImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InitResultDto ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("initResultDto", "()V", "GetInitResultDtoHandler")]
		protected override unsafe void InitResultDto ()
		{
			const string __id = "initResultDto.()V";
			try {
				// Runs the Java initResultDto on this object under the same dispatch rule.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
}
