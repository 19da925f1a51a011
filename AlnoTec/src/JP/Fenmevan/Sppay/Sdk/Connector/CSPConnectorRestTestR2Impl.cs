/*
 * Exposes a Java connector class to .NET as a managed peer whose members resolve through one
 * static XAPeerMembers table keyed by the JNI class name. Instance returns the Java singleton
 * wrapped as ICSPConnector. SetUriIdSuffix forwards to Java. Java code that calls setUriIdSuffix
 * on a managed subclass reaches the override through the cached handler delegate and
 * n_SetUriIdSuffix.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Connector {
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/connector/CSPConnectorRestTestR2Impl", DoNotGenerateAcw=true)]
	public partial class CSPConnectorRestTestR2Impl : global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorRestBase {
		/// <summary>
		/// Shadows the base class_ref so that code in this class resolves the JNI class handle of
		/// this Java type and not that of its parent.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CSPConnectorRestTestR2Impl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/connector/CSPConnectorRestTestR2Impl", typeof (CSPConnectorRestTestR2Impl));
		public static unsafe global::JP.Fenmevan.Sppay.Sdk.Connector.ICSPConnector Instance {
			[global::Android.Runtime.Register ("getInstance", "()Ljp/fenmevan/sppay/sdk/connector/CSPConnector;", "")]
			get {
				const string __id = "getInstance.()Ljp/fenmevan/sppay/sdk/connector/CSPConnector;";
				// Calls the static Java getInstance with no arguments. TransferLocalRef hands the
				// returned local reference to the wrapper, which then owns it, and a null Java
				// result gives a null wrapper.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.ICSPConnector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		static Delegate? cb_setUriIdSuffix;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate on first request and keeps it in cb_setUriIdSuffix, so the
		/// same delegate is handed to JNI each time and stays reachable while Java can call it.
		/// </summary>
		static Delegate GetSetUriIdSuffixHandler ()
		{
			if (cb_setUriIdSuffix == null)
				cb_setUriIdSuffix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetUriIdSuffix);
			return cb_setUriIdSuffix;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for the Java this without taking
		/// ownership of the reference, then runs the managed SetUriIdSuffix.
		/// </summary>
		static void n_SetUriIdSuffix (IntPtr jnienv, IntPtr native__this)
		{
			global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorRestTestR2Impl __this = global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Connector.CSPConnectorRestTestR2Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetUriIdSuffix ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setUriIdSuffix", "()V", "GetSetUriIdSuffixHandler")]
		protected override unsafe void SetUriIdSuffix ()
		{
			const string __id = "setUriIdSuffix.()V";
			// The __id string must match the Java name and signature exactly, because it is the
			// key used to find the method.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

	}
}
