// Binding of the payment SDK's mode enum, which the first commit names (ICafisService, CafisService, CSPRepository,
// CSPSdkInitializeValidator; NorsaRa's CafisServiceFactory uses Release) and does not hold. Written in the style of
// the generated enum binding CSPAccountInstantBase.CSPAccountInstantState.
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Constants {
	[Register ("jp/fenmevan/sppay/sdk/constants/CSPSdkMode", DoNotGenerateAcw=true)]
	public sealed class CSPSdkMode : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/constants/CSPSdkMode", typeof (CSPSdkMode));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		internal CSPSdkMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("RELEASE")]
		public static global::JP.Fenmevan.Sppay.Sdk.Constants.CSPSdkMode Release {
			get {
				var __v = _members.StaticFields.GetObjectValue ("RELEASE.Ljp/fenmevan/sppay/sdk/constants/CSPSdkMode;");
				return global::Java.Lang.Object.GetObject<global::JP.Fenmevan.Sppay.Sdk.Constants.CSPSdkMode> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
	}
}
