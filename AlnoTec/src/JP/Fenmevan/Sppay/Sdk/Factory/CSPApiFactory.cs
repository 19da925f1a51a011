// Binding of the payment SDK's API factory, which CafisService calls for every job (CSPApiFactory.GetApi<T>())
// and the first commit does not hold. The SDK's static getApi(Class) hands back the API object for the
// interface asked for; GetApi<T> passes T's Java interface and wraps what comes back as T.
using System;
using Android.Runtime;
using Java.Interop;
using JP.Fenmevan.Sppay.Sdk.Api;

namespace JP.Fenmevan.Sppay.Sdk.Factory {
	[Register ("jp/fenmevan/sppay/sdk/factory/CSPApiFactory", DoNotGenerateAcw=true)]
	public class CSPApiFactory : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/factory/CSPApiFactory", typeof (CSPApiFactory));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CSPApiFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("getApi", "(Ljava/lang/Class;)Ljp/fenmevan/sppay/sdk/api/CSPApi;", "")]
		public static unsafe T GetApi<T> () where T : class, ICSPApi
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (JNIEnv.FindClass (typeof (T)));
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getApi.(Ljava/lang/Class;)Ljp/fenmevan/sppay/sdk/api/CSPApi;", __args);
			return global::Java.Lang.Object.GetObject<T> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}
}
