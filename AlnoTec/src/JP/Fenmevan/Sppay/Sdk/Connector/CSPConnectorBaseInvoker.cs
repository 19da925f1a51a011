/*
 * Lets managed code call the abstract Java methods of the connector base class on a Java object
 * whose concrete class has no managed wrapper of its own. Each override packs its arguments into a
 * stack-allocated JNI argument array, with a null DTO passed as a zero handle. It then invokes the
 * Java method through the shared peer-members table, keyed by method name plus JNI signature. A
 * returned Intent is wrapped while taking over the local reference, and the arguments are kept
 * alive until the Java call has returned.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Connector {
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/connector/CSPConnectorBase", DoNotGenerateAcw=true)]
	internal partial class CSPConnectorBaseInvoker : global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorBase {
		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object; transfer says whether
		/// the wrapper takes over the passed reference or leaves it with the caller.
		/// </summary>
		public CSPConnectorBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Keyed to the Java class name so method lookups resolve against that class; one table is
		/// shared by every invoker instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/connector/CSPConnectorBase", typeof (CSPConnectorBaseInvoker));
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the invoker type as the managed peer type, which the runtime compares with
			// an instance's actual type when deciding how to dispatch calls.
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("prepareAccountInstantIntent", "(Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountRegisterResultDto;)Landroid/content/Intent;", "GetPrepareAccountInstantIntent_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountDto_Ljp_fenmevan_sppay_sdk_dto_account_CSPAccountRegisterResultDto_Handler")]
		protected override unsafe global::Android.Content.Intent? PrepareAccountInstantIntent (global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto? p0, global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountRegisterResultDto? p1)
		{
			try {
				// Two slots, filled in the same order as the parameters in the Java signature
				// below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The Java method is abstract, so there is no base body to call non-virtually; the
				// call always goes to the Java object's own implementation.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("prepareAccountInstantIntent.(Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountDto;Ljp/fenmevan/sppay/sdk/dto/account/CSPAccountRegisterResultDto;)Landroid/content/Intent;", this, __args);
				// TransferLocalRef makes the wrapper own the returned local reference; a null Java
				// result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Without this, p0 could be collected and its Java peer released while Java is
				// still using the handle taken from it.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		[global::Android.Runtime.Register ("prepareThreeDSecureIntent", "(Ljp/fenmevan/sppay/sdk/dto/certification/CSPThreeDSecureResultDto;)Landroid/content/Intent;", "GetPrepareThreeDSecureIntent_Ljp_fenmevan_sppay_sdk_dto_certification_CSPThreeDSecureResultDto_Handler")]
		protected override unsafe global::Android.Content.Intent? PrepareThreeDSecureIntent (global::JP.Fenmevan.Sppay.Sdk.Dto.Certification.CSPThreeDSecureResultDto? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("prepareThreeDSecureIntent.(Ljp/fenmevan/sppay/sdk/dto/certification/CSPThreeDSecureResultDto;)Landroid/content/Intent;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("exchange", "(Ljava/lang/String;Ljp/fenmevan/sppay/sdk/dto/CSPDto;Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)Z", "GetExchange_Ljava_lang_String_Ljp_fenmevan_sppay_sdk_dto_CSPDto_Ljp_fenmevan_sppay_sdk_dto_CSPResultDtoBase_Handler")]
		public override unsafe bool Exchange (string? p0, global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto? p1, global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase? p2)
		{
			// Creates a Java string as a local reference; it must be deleted in the finally block
			// so repeated calls do not fill the local reference table.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// The Java boolean result is returned unchanged.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("exchange.(Ljava/lang/String;Ljp/fenmevan/sppay/sdk/dto/CSPDto;Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;)Z", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

	}
}
