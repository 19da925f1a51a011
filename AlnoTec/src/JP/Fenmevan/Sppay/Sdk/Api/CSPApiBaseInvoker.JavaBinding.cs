/*
 * Gives the abstract CSPApiBase a concrete managed type for wrapping Java objects of that class.
 * It has its own member table, so lookups use the Java class it is registered to.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Api {
	[global::Android.Runtime.Register ("jp/fenmevan/sppay/sdk/api/CSPApiBase", DoNotGenerateAcw=true)]
	internal partial class CSPApiBaseInvoker : CSPApiBase {

		public CSPApiBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/CSPApiBase", typeof (CSPApiBaseInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
