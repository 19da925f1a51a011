/*
 * Wraps the Java test REST connector class with the same shape as the release wrapper. Instance
 * calls Java's static getInstance on every read and returns the result as an ICSPConnector.
 * SetUriIdSuffix can be called from Java into a managed override through the cached handler, or
 * from managed code into this class's Java body. Objects are obtained only through Instance or by
 * wrapping an existing reference, since no public constructor exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Connector {
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/connector/CSPConnectorRestTestR1Impl", DoNotGenerateAcw=true)]
	public partial class CSPConnectorRestTestR1Impl : global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorRestBase {

		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/connector/CSPConnectorRestTestR1Impl", typeof (CSPConnectorRestTestR1Impl));
		/// <summary>
		/// Hides the base class_ref so that it yields this test class's Java handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor for an existing Java reference; transfer sets who owns it.
		/// </summary>
		protected CSPConnectorRestTestR1Impl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Every read queries Java afresh; the returned object is typed by interface, not by this
		/// class.
		/// </summary>
		public static unsafe global::JP.Fenmevan.Sppay.Sdk.Connector.ICSPConnector? Instance {
			[global::Android.Runtime.Register ("getInstance", "()Ljp/fenmevan/sppay/sdk/connector/CSPConnector;", "")]
			get {
				const string __id = "getInstance.()Ljp/fenmevan/sppay/sdk/connector/CSPConnector;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Takes over the local reference Java returned, so no separate delete is needed.
				return global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.ICSPConnector> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
#pragma warning restore 0169

		static Delegate? cb_setUriIdSuffix;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once and returns the cached one on later requests.
		/// </summary>
		static Delegate GetSetUriIdSuffixHandler ()
		{
			if (cb_setUriIdSuffix == null)
				cb_setUriIdSuffix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetUriIdSuffix);
			return cb_setUriIdSuffix;
		}

		/// <summary>
		/// Java-to-managed entry: resolves this class's managed peer and invokes its override.
		/// </summary>
		static void n_SetUriIdSuffix (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorRestTestR1Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetUriIdSuffix ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setUriIdSuffix", "()V", "GetSetUriIdSuffixHandler")]
		protected override unsafe void SetUriIdSuffix ()
		{
			// Calls the Java implementation with no arguments; dispatch follows the
			// virtual-or-non-virtual rule described for the base class.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setUriIdSuffix.()V", this, null);
		}

	}
}
