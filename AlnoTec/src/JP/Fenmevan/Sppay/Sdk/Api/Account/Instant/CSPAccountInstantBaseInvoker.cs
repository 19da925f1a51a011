/*
 * Gives the runtime a concrete managed type for Java objects that extend CSPAccountInstantBase but
 * have no managed class of their own, registered under the same Java name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Api.Account.Instant {
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantBase", DoNotGenerateAcw=true)]
	internal class CSPAccountInstantBaseInvoker : CSPAccountInstantBase {
		/// <summary>
		/// Keyed to the invoker type, while ThresholdClass is inherited from CSPAccountInstantBase.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantBase", typeof (CSPAccountInstantBaseInvoker));

		public CSPAccountInstantBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override unsafe bool IsInnerSdkCheck {
			[global::Android.Runtime.Register ("isInnerSdkCheck", "()Z", "GetIsInnerSdkCheckHandler")]
			get {
				const string __id = "isInnerSdkCheck.()Z";

				try {
					// InvokeAbstractBooleanMethod dispatches virtually, so the call lands in
					// whatever concrete Java class the wrapped object has.
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("initResultDto", "()V", "GetInitResultDtoHandler")]
		protected override unsafe void InitResultDto ()
		{
			const string __id = "initResultDto.()V";
			try {
				// Likewise reaches the wrapped object's own initResultDto.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
}
