// Binding classes of the payment SDK that the first commit names and does not hold, written from their callers
// (CafisService, the AlnoTec results, the validators) in the style of the generated bindings beside them: every
// member calls Java through JNI (CSPBean in Dto/ICSPDto.cs).
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Customer {
	/// <summary>
	/// The Java class named here already exists in the SDK, so DoNotGenerateAcw stops the build
	/// from generating a Java wrapper for it. This request DTO carries one string, cAccessToken,
	/// which is read and written through the getter and setter below.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/customer/CSPCustomerAccessTokenRegisterDto", DoNotGenerateAcw=true)]
	public class CSPCustomerAccessTokenRegisterDto : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto {
		/// <summary>
		/// Caches this Java class and its method IDs, keyed by "name.signature" strings such as
		/// "getcAccessToken.()Ljava/lang/String;". Each class keeps its own cache so that lookups
		/// resolve against its own Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/customer/CSPCustomerAccessTokenRegisterDto", typeof (CSPCustomerAccessTokenRegisterDto));

		/// <summary>
		/// Handle of this Java class; new hides any inherited class_ref, so code in this assembly
		/// gets this class here.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the binding runtime the Java class and managed
		/// type that this binding level stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this to wrap a Java object that already exists; transfer says whether
		/// this peer takes over the given reference.
		/// </summary>
		protected CSPCustomerAccessTokenRegisterDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe CSPCustomerAccessTokenRegisterDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle that is already set means a Java object is bound to this peer, so no second
			// object is created.
			if (Handle != IntPtr.Zero)
				return;
			// StartCreateInstance is given GetType(), so a managed subclass gets a Java object of
			// its own registered class and not of this one.
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The new local reference passes to this peer, which keeps its own reference and
			// releases the local one; from here on Handle is set.
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the object bound above. It has to follow
			// SetHandle, because it works on this peer's Handle.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register ("getcAccessToken", "()Ljava/lang/String;", "")]
		public virtual string? GetcAccessToken ()
		{
			// CSPBean.GetString puts "get" in front of the name, so this calls getcAccessToken; a
			// Java null comes back as null.
			return CSPBean.GetString (_members, this, "cAccessToken");
		}

		[Register ("setcAccessToken", "(Ljava/lang/String;)V", "")]
		public virtual void SetcAccessToken (string? cAccessToken)
		{
			// SetString puts "set" in front of the name, calling setcAccessToken, and frees the
			// Java string it makes once the call returns.
			CSPBean.SetString (_members, this, "cAccessToken", cAccessToken);
		}
	}

	/// <summary>
	/// Result of the register call. It adds no members, so callers read it through CSPResultDtoBase
	/// getters such as Result and StatusCode.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/customer/CSPCustomerAccessTokenRegisterResultDto", DoNotGenerateAcw=true)]
	public class CSPCustomerAccessTokenRegisterResultDto : global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/customer/CSPCustomerAccessTokenRegisterResultDto", typeof (CSPCustomerAccessTokenRegisterResultDto));

		/// <summary>
		/// new hides CSPResultDtoBase.class_ref, so here class_ref names this Java class and not
		/// the base's.
		/// </summary>
		internal static new IntPtr class_ref {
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

		protected CSPCustomerAccessTokenRegisterResultDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe CSPCustomerAccessTokenRegisterResultDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}

	/// <summary>
	/// Delete request DTO with no setters; it holds only the Java object that its no-argument
	/// constructor creates.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/customer/CSPCustomerAccessTokenDeleteDto", DoNotGenerateAcw=true)]
	public class CSPCustomerAccessTokenDeleteDto : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/customer/CSPCustomerAccessTokenDeleteDto", typeof (CSPCustomerAccessTokenDeleteDto));

		internal static new IntPtr class_ref {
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

		protected CSPCustomerAccessTokenDeleteDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe CSPCustomerAccessTokenDeleteDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}

	/// <summary>
	/// Result of the delete call, read through the base getters in the same way as the register
	/// result.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/customer/CSPCustomerAccessTokenDeleteResultDto", DoNotGenerateAcw=true)]
	public class CSPCustomerAccessTokenDeleteResultDto : global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/customer/CSPCustomerAccessTokenDeleteResultDto", typeof (CSPCustomerAccessTokenDeleteResultDto));

		internal static new IntPtr class_ref {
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

		protected CSPCustomerAccessTokenDeleteResultDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe CSPCustomerAccessTokenDeleteResultDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
