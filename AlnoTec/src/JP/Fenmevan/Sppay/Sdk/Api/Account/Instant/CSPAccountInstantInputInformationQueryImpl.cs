/*
 * Exposes the Java class CSPAccountInstantInputInformationQueryImpl as a managed CSPAccountBase
 * that implements ICSPAccountInstantInputInformationQuery. It has a static member table, a
 * two-step constructor and two overridable members. Managed calls to IsInnerSdkCheck and
 * InitResultDto go out to Java through the table. Calls from the Java counterpart of a managed
 * subclass return through the n_ handlers to the managed overrides. The class keeps no instance
 * fields of its own; its statics only cache the peer description and the callback delegates.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Api.Account.Instant {
	// The base type for the managed peer type.
	// Type is: BaseType: jp.fenmevan.sppay.sdk.api.account.CSPAccountBase
	// Type is: jp.fenmevan.sppay.sdk.api.account.instant.CSPAccountInstantInputInformationQueryImpl
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantInputInformationQueryImpl", DoNotGenerateAcw=true)]
	public class CSPAccountInstantInputInformationQueryImpl : global::JP.Fenmevan.Sppay.Sdk.Api.Account.CSPAccountBase, global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.ICSPAccountInstantInputInformationQuery {
		/// <summary>
		/// Keyed by this Java class name, so member lookups resolve against this class rather than
		/// CSPAccountBase.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantInputInformationQueryImpl", typeof (CSPAccountInstantInputInformationQueryImpl));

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
		/// Called by the runtime when a reference to this Java class reaches managed code without
		/// an existing peer.
		/// </summary>
		protected CSPAccountInstantInputInformationQueryImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CSPAccountInstantInputInformationQueryImpl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, leaving that binding
			// untouched.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef lets the peer take over the local reference from
				// StartCreateInstance, which must happen before FinishCreateInstance is given
				// this.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_isInnerSdkCheck;
#pragma warning disable 0169
		/// <summary>
		/// Builds the marshalling delegate once and keeps it in a static field, so later requests
		/// reuse it and it stays reachable while registered with Java.
		/// </summary>
		static Delegate GetIsInnerSdkCheckHandler ()
		{
			if (cb_isInnerSdkCheck == null)
				cb_isInnerSdkCheck = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInnerSdkCheck);
			return cb_isInnerSdkCheck;
		}

		static unsafe bool n_IsInnerSdkCheck (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantInputInformationQueryImpl __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantInputInformationQueryImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsInnerSdkCheck;
		}
#pragma warning restore 0169

		protected override unsafe bool IsInnerSdkCheck {
			[global::Android.Runtime.Register ("isInnerSdkCheck", "()Z", "GetIsInnerSdkCheckHandler")]
			get {
				const string __id = "isInnerSdkCheck.()Z";

				try {
					// When the peer is exactly this class the Java method is called virtually; for
					// a managed subclass it is called non-virtually, which keeps a base call from
					// re-entering the override.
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
			// The reference belongs to the Java caller, hence DoNotTransfer.
			global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantInputInformationQueryImpl __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.CSPAccountInstantInputInformationQueryImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InitResultDto ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("initResultDto", "()V", "GetInitResultDtoHandler")]
		protected override unsafe void InitResultDto ()
		{
			const string __id = "initResultDto.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
}
