/*
 * Binds the concrete Java class CSPSdkInitializeImpl, a subclass of CSPApiBase that also
 * implements ICSPSdkInitialize. It replaces the base's member table with its own and registers its
 * own handlers for the two abstract steps. Java calls on a managed subclass of this class
 * therefore reach that subclass's overrides. Unlike the base class, it can be constructed
 * directly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Api.Initialize {
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/api/initialize/CSPSdkInitializeImpl", DoNotGenerateAcw=true)]
	public partial class CSPSdkInitializeImpl : global::JP.Fenmevan.Sppay.Sdk.Api.CSPApiBase, global::JP.Fenmevan.Sppay.Sdk.Api.Initialize.ICSPSdkInitialize {
		/// <summary>
		/// Hides CSPApiBase's table, so calls made from this class resolve against the subclass's
		/// Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/initialize/CSPSdkInitializeImpl", typeof (CSPSdkInitializeImpl));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CSPSdkInitializeImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_isInnerSdkCheck;
		static Delegate GetIsInnerSdkCheckHandler ()
		{
			if (cb_isInnerSdkCheck == null)
				cb_isInnerSdkCheck = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInnerSdkCheck);
			return cb_isInnerSdkCheck;
		}

		/// <summary>
		/// Same as the base's callback, except that the Java this pointer is wrapped as
		/// CSPSdkInitializeImpl.
		/// </summary>
		static bool n_IsInnerSdkCheck (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Api.Initialize.CSPSdkInitializeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsInnerSdkCheck;
		}

		[Register (".ctor", "()V", "")]
		public unsafe CSPSdkInitializeImpl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already set when Java created the object and the runtime is activating this wrapper;
			// no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Creates the Java object for the runtime managed type, which may be a further
				// subclass, then runs the ()V constructor on it.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_initResultDto;
#pragma warning disable 0169
		static Delegate GetInitResultDtoHandler ()
		{
			if (cb_initResultDto == null)
				cb_initResultDto = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InitResultDto);
			return cb_initResultDto;
		}

		static void n_InitResultDto (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Fenmevan.Sppay.Sdk.Api.Initialize.CSPSdkInitializeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InitResultDto ();
		}
#pragma warning restore 0169

	}
}
