// Binding classes of the payment SDK that the first commit names and does not hold, written from their callers
// (CafisService, the AlnoTec results, the validators) in the style of the generated bindings beside them: every
// member calls Java through JNI (CSPBean in Dto/ICSPDto.cs).
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Account {
	/// <summary>
	/// The Java class already exists in the SDK, so DoNotGenerateAcw is set. The binding only wraps
	/// it, or creates one through its no-argument constructor.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/account/CSPAccountResultDto", DoNotGenerateAcw=true)]
	public class CSPAccountResultDto : global::JP.Fenmevan.Sppay.Sdk.Dto.CSPResultDtoBase {
		/// <summary>
		/// Peer data for this exact Java class. Every accessor passes it to CSPBean, so calls
		/// resolve against this class and not the base.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/account/CSPAccountResultDto", typeof (CSPAccountResultDto));

		/// <summary>
		/// The new modifier hides the base class's class_ref, so this type reports its own Java
		/// class handle, resolved by name through JniPeerType.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's Java class and managed type, as
		/// each bound class below does for itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped; transfer decides whether this wrapper
		/// takes over the given reference.
		/// </summary>
		protected CSPAccountResultDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Passing IntPtr.Zero with DoNotTransfer keeps the base from attaching any Java object,
		/// which leaves creation to this body.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CSPAccountResultDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, and creating a second one
			// would leave it orphaned.
			if (Handle != IntPtr.Zero)
				return;
			// GetType() rather than typeof lets a managed subclass create its own Java peer class
			// instead of this one.
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is registered before FinishCreateInstance runs the Java "()V"
			// constructor, so by then the new object is already tied to this wrapper.
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Read-write. The getter and setter each pass the property name to CSPBean, while the
		/// Register attributes carry the Java accessor names and JNI signatures.
		/// </summary>
		public virtual unsafe string? MerchantId {
			[Register ("getMerchantId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "MerchantId"); }
			[Register ("setMerchantId", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "MerchantId", value); }
		}

		public virtual unsafe string? MerchantUserId {
			[Register ("getMerchantUserId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "MerchantUserId"); }
			[Register ("setMerchantUserId", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "MerchantUserId", value); }
		}

		public virtual unsafe string? AccountMethod {
			[Register ("getAccountMethod", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AccountMethod"); }
			[Register ("setAccountMethod", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "AccountMethod", value); }
		}

		public virtual unsafe string? AccountType {
			[Register ("getAccountType", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AccountType"); }
			[Register ("setAccountType", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "AccountType", value); }
		}

		/// <summary>
		/// OptionalData1 to OptionalData5 register only a getter, so managed code can read these
		/// fields but not set them.
		/// </summary>
		public virtual unsafe string? OptionalData1 {
			[Register ("getOptionalData1", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "OptionalData1"); }
		}

		public virtual unsafe string? OptionalData2 {
			[Register ("getOptionalData2", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "OptionalData2"); }
		}

		public virtual unsafe string? OptionalData3 {
			[Register ("getOptionalData3", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "OptionalData3"); }
		}

		public virtual unsafe string? OptionalData4 {
			[Register ("getOptionalData4", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "OptionalData4"); }
		}

		public virtual unsafe string? OptionalData5 {
			[Register ("getOptionalData5", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "OptionalData5"); }
		}
	}

	/// <summary>
	/// Derives from Java.Lang.Object, not from a result DTO, and every property has only a getter,
	/// so managed code reads it but never sets it.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/account/CSPAccountMethodInfo", DoNotGenerateAcw=true)]
	public class CSPAccountMethodInfo : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/account/CSPAccountMethodInfo", typeof (CSPAccountMethodInfo));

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

		protected CSPAccountMethodInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe CSPAccountMethodInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// String fields come back as they are. Values such as ExpiryDate or AccountNum are not
		/// parsed or checked here.
		/// </summary>
		public virtual unsafe string? AccountMethod {
			[Register ("getAccountMethod", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AccountMethod"); }
		}

		public virtual unsafe string? AccountType {
			[Register ("getAccountType", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AccountType"); }
		}

		public virtual unsafe string? AccountNum {
			[Register ("getAccountNum", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AccountNum"); }
		}

		public virtual unsafe string? BankCode {
			[Register ("getBankCode", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "BankCode"); }
		}

		public virtual unsafe string? BranchCode {
			[Register ("getBranchCode", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "BranchCode"); }
		}

		public virtual unsafe string? DepositType {
			[Register ("getDepositType", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "DepositType"); }
		}

		public virtual unsafe string? AccountLabel {
			[Register ("getAccountLabel", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AccountLabel"); }
		}

		public virtual unsafe string? ExpiryDate {
			[Register ("getExpiryDate", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "ExpiryDate"); }
		}

		public virtual unsafe string? CardCompanyId {
			[Register ("getCardCompanyId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "CardCompanyId"); }
		}

		public virtual unsafe string? CardCompanyName {
			[Register ("getCardCompanyName", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "CardCompanyName"); }
		}

		public virtual unsafe string? CardAttributeCode {
			[Register ("getCardAttributeCode", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "CardAttributeCode"); }
		}

		public virtual unsafe string? CardAttributeLabel {
			[Register ("getCardAttributeLabel", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "CardAttributeLabel"); }
		}

		public virtual unsafe string? AllianceCode {
			[Register ("getAllianceCode", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AllianceCode"); }
		}

		/// <summary>
		/// Typed as a boxed java.lang.Boolean, per the "Ljava/lang/Boolean;" signature, so there
		/// are three states: true, false or a Java null. Check for null before reading the value.
		/// </summary>
		public virtual unsafe global::Java.Lang.Boolean? IsValid {
			// Unlike the string getters, this passes the Java getter name plus CSPBean.Boolean.
			// CSPBean.Boolean sits in the slot where object-typed properties elsewhere pass a JNI
			// type signature.
			[Register ("getIsValid", "()Ljava/lang/Boolean;", "")] get { return CSPBean.Get<global::Java.Lang.Boolean> (_members, this, "getIsValid", CSPBean.Boolean); }
		}

		/// <summary>
		/// Same three-state rule as IsValid.
		/// </summary>
		public virtual unsafe global::Java.Lang.Boolean? BalanceReferFlag {
			[Register ("getBalanceReferFlag", "()Ljava/lang/Boolean;", "")] get { return CSPBean.Get<global::Java.Lang.Boolean> (_members, this, "getBalanceReferFlag", CSPBean.Boolean); }
		}
	}
}
