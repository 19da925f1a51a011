// Invokers of the API interfaces in CSPApiInterfaces.cs that the first commit names (each interface's Register
// attribute) and does not hold: the managed face of an SDK object known only by the interface it implements.
// They share CSPApiInterfaceInvoker, which calls getDto/getResultDto/execute like ICSPApiInvoker.
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Api {
	/// <summary>
	/// Wraps a Java object that already exists. A subclass supplies only its Java interface name
	/// (through Validate and JniPeerMembers), and everything else, from the class reference to the
	/// JNI calls, lives here.
	/// </summary>
	internal abstract class CSPApiInterfaceInvoker : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi {
		/// <summary>
		/// Global reference to the object's concrete Java class, not the interface. The constructor
		/// takes it, Dispose frees it, and every method ID below is looked up against it.
		/// </summary>
		IntPtr class_ref;
		/// <summary>
		/// Method IDs start at IntPtr.Zero and are filled in on first use. The cache is per invoker
		/// instance, and the zero checks in the accessors rely on it.
		/// </summary>
		IntPtr id_getDto;
		IntPtr id_getResultDto;
		IntPtr id_execute;

		/// <summary>
		/// Each subclass calls this inside its base(...) argument, so the check runs before the
		/// base constructor takes over the handle.
		/// </summary>
		protected static IntPtr Validate (IntPtr handle, JniPeerMembers members)
		{
			// An object whose class does not implement the subclass's Java interface throws here.
			// The message gives both names in dotted form, such as
			// jp.fenmevan.sppay.sdk.api.charge.CSPCharge, because Replace turns the JNI slashes
			// into dots.
			if (!JNIEnv.IsInstanceOf (handle, members.JniPeerType.PeerReference.Handle))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), members.JniPeerType.Name.Replace ('/', '.')));
			return handle;
		}

		protected CSPApiInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current JNI
			// frame. It is promoted to a global reference that lives as long as the wrapper, and
			// the local one is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset mean a second Dispose skips DeleteGlobalRef instead of
			// freeing the same reference twice. The class reference is released before
			// base.Dispose lets go of the object handle.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Reports the concrete class held in class_ref, the same class the method IDs were
		/// resolved on.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			// Each subclass overrides JniPeerMembers, so this returns that subclass's type rather
			// than this abstract one.
			get { return JniPeerMembers.ManagedPeerType; }
		}

		public global::Java.Lang.Object? Dto {
			get {
				// Only the first call pays for GetMethodID with the JNI signature; later calls
				// reuse the cached ID.
				if (id_getDto == IntPtr.Zero)
					id_getDto = JNIEnv.GetMethodID (class_ref, "getDto", "()Ljp/fenmevan/sppay/sdk/dto/CSPDto;");
				// The local reference from CallObjectMethod passes to the returned wrapper through
				// TransferLocalRef. The result is typed only as Java.Lang.Object, even though the
				// Java return type is CSPDto.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getDto), JniHandleOwnership.TransferLocalRef);
			}
		}

		public global::Java.Lang.Object? ResultDto {
			get {
				if (id_getResultDto == IntPtr.Zero)
					id_getResultDto = JNIEnv.GetMethodID (class_ref, "getResultDto", "()Ljp/fenmevan/sppay/sdk/dto/CSPResultDtoBase;");
				// Same lazy lookup and ownership transfer as Dto, for the method declared to
				// return CSPResultDtoBase.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getResultDto), JniHandleOwnership.TransferLocalRef);
			}
		}

		public bool Execute ()
		{
			if (id_execute == IntPtr.Zero)
				id_execute = JNIEnv.GetMethodID (class_ref, "execute", "()Z");
			// The "()Z" signature means a primitive Java boolean, so unlike the two object
			// accessors there is no null case.
			return JNIEnv.CallBooleanMethod (Handle, id_execute);
		}
	}
}

namespace JP.Fenmevan.Sppay.Sdk.Api.Customer {
	/// <summary>
	/// DoNotGenerateAcw stops the build from making a Java class for this type, because it only
	/// wraps objects the SDK created. The registered name must equal the interface's own Register
	/// name.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/api/customer/CSPCustomerAccessTokenRegister", DoNotGenerateAcw=true)]
	internal class ICSPCustomerAccessTokenRegisterInvoker : global::JP.Fenmevan.Sppay.Sdk.Api.CSPApiInterfaceInvoker, ICSPCustomerAccessTokenRegister {
		/// <summary>
		/// Static peer data for this one Java interface. Validate and the JniPeerMembers override
		/// both read it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/customer/CSPCustomerAccessTokenRegister", typeof (ICSPCustomerAccessTokenRegisterInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Validate checks the handle against this class's _members before the base constructor
		/// runs.
		/// </summary>
		public ICSPCustomerAccessTokenRegisterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle, _members), transfer) {}
	}
}

namespace JP.Fenmevan.Sppay.Sdk.Api.Customer {
	/// <summary>
	/// Same three members as the invoker above. Only the Java name and the typeof argument change,
	/// and both must name this interface and this class.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/api/customer/CSPCustomerAccessTokenDelete", DoNotGenerateAcw=true)]
	internal class ICSPCustomerAccessTokenDeleteInvoker : global::JP.Fenmevan.Sppay.Sdk.Api.CSPApiInterfaceInvoker, ICSPCustomerAccessTokenDelete {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/customer/CSPCustomerAccessTokenDelete", typeof (ICSPCustomerAccessTokenDeleteInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		public ICSPCustomerAccessTokenDeleteInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle, _members), transfer) {}
	}
}

namespace JP.Fenmevan.Sppay.Sdk.Api.Account.Credit {
	[Register ("jp/fenmevan/sppay/sdk/api/account/credit/CSPAccountCreditRegister", DoNotGenerateAcw=true)]
	internal class ICSPAccountCreditRegisterInvoker : global::JP.Fenmevan.Sppay.Sdk.Api.CSPApiInterfaceInvoker, ICSPAccountCreditRegister {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/credit/CSPAccountCreditRegister", typeof (ICSPAccountCreditRegisterInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		public ICSPAccountCreditRegisterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle, _members), transfer) {}
	}
}

namespace JP.Fenmevan.Sppay.Sdk.Api.Account.Credit {
	[Register ("jp/fenmevan/sppay/sdk/api/account/credit/CSPAccountCreditModify", DoNotGenerateAcw=true)]
	internal class ICSPAccountCreditModifyInvoker : global::JP.Fenmevan.Sppay.Sdk.Api.CSPApiInterfaceInvoker, ICSPAccountCreditModify {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/credit/CSPAccountCreditModify", typeof (ICSPAccountCreditModifyInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		public ICSPAccountCreditModifyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle, _members), transfer) {}
	}
}

namespace JP.Fenmevan.Sppay.Sdk.Api.Account.Instant {
	[Register ("jp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantRegister", DoNotGenerateAcw=true)]
	internal class ICSPAccountInstantRegisterInvoker : global::JP.Fenmevan.Sppay.Sdk.Api.CSPApiInterfaceInvoker, ICSPAccountInstantRegister {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantRegister", typeof (ICSPAccountInstantRegisterInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		public ICSPAccountInstantRegisterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle, _members), transfer) {}
	}
}

namespace JP.Fenmevan.Sppay.Sdk.Api.Charge {
	/// <summary>
	/// Each charge invoker repeats the pattern, so adding an invoker means copying these members
	/// and changing both strings and the typeof together.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/api/charge/CSPCharge", DoNotGenerateAcw=true)]
	internal class ICSPChargeInvoker : global::JP.Fenmevan.Sppay.Sdk.Api.CSPApiInterfaceInvoker, ICSPCharge {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/charge/CSPCharge", typeof (ICSPChargeInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		public ICSPChargeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle, _members), transfer) {}
	}
}

namespace JP.Fenmevan.Sppay.Sdk.Api.Charge {
	[Register ("jp/fenmevan/sppay/sdk/api/charge/CSPChargeQueryList", DoNotGenerateAcw=true)]
	internal class ICSPChargeQueryListInvoker : global::JP.Fenmevan.Sppay.Sdk.Api.CSPApiInterfaceInvoker, ICSPChargeQueryList {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/charge/CSPChargeQueryList", typeof (ICSPChargeQueryListInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		public ICSPChargeQueryListInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle, _members), transfer) {}
	}
}

namespace JP.Fenmevan.Sppay.Sdk.Api.Charge {
	[Register ("jp/fenmevan/sppay/sdk/api/charge/CSPChargeQueryDetail", DoNotGenerateAcw=true)]
	internal class ICSPChargeQueryDetailInvoker : global::JP.Fenmevan.Sppay.Sdk.Api.CSPApiInterfaceInvoker, ICSPChargeQueryDetail {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/api/charge/CSPChargeQueryDetail", typeof (ICSPChargeQueryDetailInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		public ICSPChargeQueryDetailInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle, _members), transfer) {}
	}
}
