// Binding classes of the payment SDK that the first commit names and does not hold, written from their callers
// (CafisService, the AlnoTec results, the validators) in the style of the generated bindings beside them: every
// member calls Java through JNI (CSPBean in Dto/ICSPDto.cs).
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Account.Token {
	/// <summary>
	/// Managed peer of the Java class named in the Register string. DoNotGenerateAcw=true means the
	/// build emits no Java callable wrapper for it, so that Java class has to come from the SDK.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/account/token/CSPAccountOTATokenRequestDto", DoNotGenerateAcw=true)]
	public class CSPAccountOTATokenRequestDto : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto {
		/// <summary>
		/// Every method lookup made through _members resolves on the Java type in this string, so
		/// it must match the Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/account/token/CSPAccountOTATokenRequestDto", typeof (CSPAccountOTATokenRequestDto));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this binding was
		/// registered for. The runtime compares them with an instance's actual type when it decides
		/// how to dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists, such as one returned from a Java call,
		/// without creating a new Java object; transfer says whether the wrapper takes over that
		/// reference.
		/// </summary>
		protected CSPAccountOTATokenRequestDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe CSPAccountOTATokenRequestDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already attached, so returning here keeps
			// a second one from being created.
			if (Handle != IntPtr.Zero)
				return;
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// SetHandle has to run before FinishCreateInstance, which calls the ()V constructor on
			// this and needs the handle in place.
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public virtual unsafe string? AccountMethod {
			// Both accessors hand CSPBean this class's _members, the instance and the bare name
			// "AccountMethod".
			[Register ("getAccountMethod", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AccountMethod"); }
			[Register ("setAccountMethod", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "AccountMethod", value); }
		}
	}

	[Register ("jp/fenmevan/sppay/sdk/dto/account/token/CSPAccountOTATokenRequestResultDto", DoNotGenerateAcw=true)]
	public class CSPAccountOTATokenRequestResultDto : global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountResultDto {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/account/token/CSPAccountOTATokenRequestResultDto", typeof (CSPAccountOTATokenRequestResultDto));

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

		protected CSPAccountOTATokenRequestResultDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe CSPAccountOTATokenRequestResultDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public virtual unsafe string? Token {
			// Getter only, so managed code can read the token but never set it.
			[Register ("getToken", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "Token"); }
		}
	}
}
