// Binding classes of the payment SDK that the first commit names and does not hold, written from their callers
// (CafisService, the AlnoTec results, the validators) in the style of the generated bindings beside them: every
// member calls Java through JNI (CSPBean in Dto/ICSPDto.cs).
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant {
	/// <summary>
	/// Derives from CSPAccountDto and adds the instant-account fields below to what that class
	/// binds.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantDto", DoNotGenerateAcw=true)]
	public class CSPAccountInstantDto : global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountDto {
		/// <summary>
		/// Each class in this file keeps its own static peer data, so its accessors resolve against
		/// its own Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantDto", typeof (CSPAccountInstantDto));

		/// <summary>
		/// Hides the inherited class_ref with this class's own handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's Java class and managed type to the Java.Lang.Object base, repeated
		/// in each class here.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor for an object created on the Java side.
		/// </summary>
		protected CSPAccountInstantDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creation follows the same order as in every bound class here: skip if a handle exists,
		/// allocate for GetType(), register the handle, then run the Java "()V" constructor.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CSPAccountInstantDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returning early avoids creating a second Java object when a handle is already
			// attached.
			if (Handle != IntPtr.Zero)
				return;
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The nullable boxed Boolean matches the "Ljava/lang/Boolean;" parameter and return type,
		/// so a Java null is possible in either direction.
		/// </summary>
		public virtual unsafe global::Java.Lang.Boolean? IsRequiredTransfer {
			// Follows the pattern of every Boolean property here: the getter passes the Java
			// method name, the setter passes the property name, and both pass CSPBean.Boolean.
			[Register ("getIsRequiredTransfer", "()Ljava/lang/Boolean;", "")] get { return CSPBean.Get<global::Java.Lang.Boolean> (_members, this, "getIsRequiredTransfer", CSPBean.Boolean); }
			[Register ("setIsRequiredTransfer", "(Ljava/lang/Boolean;)V", "")] set { CSPBean.Set (_members, this, "IsRequiredTransfer", CSPBean.Boolean, value); }
		}

		/// <summary>
		/// Plain string field. The getter and setter pass the property name, and the Register
		/// attributes name the Java accessors.
		/// </summary>
		public virtual unsafe string? BankCode {
			[Register ("getBankCode", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "BankCode"); }
			[Register ("setBankCode", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "BankCode", value); }
		}

		public virtual unsafe string? BranchCode {
			[Register ("getBranchCode", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "BranchCode"); }
			[Register ("setBranchCode", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "BranchCode", value); }
		}

		public virtual unsafe string? DepositType {
			[Register ("getDepositType", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "DepositType"); }
			[Register ("setDepositType", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "DepositType", value); }
		}

		/// <summary>
		/// Read-write like BankCode, BranchCode and DepositType above.
		/// </summary>
		public virtual unsafe string? AccountName {
			[Register ("getAccountName", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AccountName"); }
			[Register ("setAccountName", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "AccountName", value); }
		}

		/// <summary>
		/// Typed as the managed interface, so it can hold any Java object that implements
		/// CSPAccountInstantDelegate. The string passed to CSPBean is the type part of both
		/// registered signatures.
		/// </summary>
		public virtual unsafe global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.ICSPAccountInstantDelegate? Delegate {
			[Register ("getDelegate", "()Ljp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantDelegate;", "")] get { return CSPBean.Get<global::JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.ICSPAccountInstantDelegate> (_members, this, "getDelegate", "Ljp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantDelegate;"); }
			[Register ("setDelegate", "(Ljp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantDelegate;)V", "")] set { CSPBean.Set (_members, this, "Delegate", "Ljp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantDelegate;", value); }
		}

		/// <summary>
		/// Keeps a whole input-information result DTO inside this DTO. The string passed is again
		/// the type part of the accessors' registered signatures.
		/// </summary>
		public virtual unsafe global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant.CSPAccountInstantInputInformationQueryResultDto? InputInformationQueryResultDto {
			[Register ("getInputInformationQueryResultDto", "()Ljp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantInputInformationQueryResultDto;", "")] get { return CSPBean.Get<global::JP.Fenmevan.Sppay.Sdk.Dto.Account.Instant.CSPAccountInstantInputInformationQueryResultDto> (_members, this, "getInputInformationQueryResultDto", "Ljp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantInputInformationQueryResultDto;"); }
			[Register ("setInputInformationQueryResultDto", "(Ljp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantInputInformationQueryResultDto;)V", "")] set { CSPBean.Set (_members, this, "InputInformationQueryResultDto", "Ljp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantInputInformationQueryResultDto;", value); }
		}
	}

	/// <summary>
	/// Request-side DTO that implements ICSPDto, the managed face of the CSPDto type that getDto is
	/// declared to return, instead of deriving from a result DTO.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantInputInformationQueryDto", DoNotGenerateAcw=true)]
	public class CSPAccountInstantInputInformationQueryDto : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantInputInformationQueryDto", typeof (CSPAccountInstantInputInformationQueryDto));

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

		protected CSPAccountInstantInputInformationQueryDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Same creation steps and order as CSPAccountInstantDto's constructor.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CSPAccountInstantInputInformationQueryDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Its only field, settable and readable like the string fields above.
		/// </summary>
		public virtual unsafe string? BankCode {
			[Register ("getBankCode", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "BankCode"); }
			[Register ("setBankCode", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "BankCode", value); }
		}
	}

	/// <summary>
	/// Result-side DTO deriving from CSPAccountResultDto. Besides the members here it exposes
	/// MerchantId, AccountMethod, OptionalData1 and the other inherited getters.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantInputInformationQueryResultDto", DoNotGenerateAcw=true)]
	public class CSPAccountInstantInputInformationQueryResultDto : global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountResultDto {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantInputInformationQueryResultDto", typeof (CSPAccountInstantInputInformationQueryResultDto));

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

		protected CSPAccountInstantInputInformationQueryResultDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Same creation steps as the other bound classes.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CSPAccountInstantInputInformationQueryResultDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// BankCode is declared here, not inherited, and unlike the inherited string fields it is
		/// settable.
		/// </summary>
		public virtual unsafe string? BankCode {
			[Register ("getBankCode", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "BankCode"); }
			[Register ("setBankCode", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "BankCode", value); }
		}

		/// <summary>
		/// One of four nullable Boolean flags, each settable, whose getter and setter follow the
		/// same name split as IsRequiredTransfer.
		/// </summary>
		public virtual unsafe global::Java.Lang.Boolean? BranchCodeFlag {
			[Register ("getBranchCodeFlag", "()Ljava/lang/Boolean;", "")] get { return CSPBean.Get<global::Java.Lang.Boolean> (_members, this, "getBranchCodeFlag", CSPBean.Boolean); }
			[Register ("setBranchCodeFlag", "(Ljava/lang/Boolean;)V", "")] set { CSPBean.Set (_members, this, "BranchCodeFlag", CSPBean.Boolean, value); }
		}

		public virtual unsafe global::Java.Lang.Boolean? DepositTypeFlag {
			[Register ("getDepositTypeFlag", "()Ljava/lang/Boolean;", "")] get { return CSPBean.Get<global::Java.Lang.Boolean> (_members, this, "getDepositTypeFlag", CSPBean.Boolean); }
			[Register ("setDepositTypeFlag", "(Ljava/lang/Boolean;)V", "")] set { CSPBean.Set (_members, this, "DepositTypeFlag", CSPBean.Boolean, value); }
		}

		public virtual unsafe global::Java.Lang.Boolean? AccountNumFlag {
			[Register ("getAccountNumFlag", "()Ljava/lang/Boolean;", "")] get { return CSPBean.Get<global::Java.Lang.Boolean> (_members, this, "getAccountNumFlag", CSPBean.Boolean); }
			[Register ("setAccountNumFlag", "(Ljava/lang/Boolean;)V", "")] set { CSPBean.Set (_members, this, "AccountNumFlag", CSPBean.Boolean, value); }
		}

		public virtual unsafe global::Java.Lang.Boolean? AccountNameFlag {
			[Register ("getAccountNameFlag", "()Ljava/lang/Boolean;", "")] get { return CSPBean.Get<global::Java.Lang.Boolean> (_members, this, "getAccountNameFlag", CSPBean.Boolean); }
			[Register ("setAccountNameFlag", "(Ljava/lang/Boolean;)V", "")] set { CSPBean.Set (_members, this, "AccountNameFlag", CSPBean.Boolean, value); }
		}
	}

	/// <summary>
	/// Request-side DTO that derives from Java.Lang.Object, not CSPAccountResultDto, so
	/// AccountMethod and AccountType are declared here as its own settable members.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantBalanceQueryDto", DoNotGenerateAcw=true)]
	public class CSPAccountInstantBalanceQueryDto : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantBalanceQueryDto", typeof (CSPAccountInstantBalanceQueryDto));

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

		protected CSPAccountInstantBalanceQueryDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Same creation steps as the other bound classes.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CSPAccountInstantBalanceQueryDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public virtual unsafe string? AccountMethod {
			[Register ("getAccountMethod", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AccountMethod"); }
			[Register ("setAccountMethod", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "AccountMethod", value); }
		}

		public virtual unsafe string? AccountType {
			[Register ("getAccountType", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AccountType"); }
			[Register ("setAccountType", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "AccountType", value); }
		}

		public virtual unsafe string? TerminalId {
			[Register ("getTerminalId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "TerminalId"); }
			[Register ("setTerminalId", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "TerminalId", value); }
		}

		/// <summary>
		/// Passed to CSPBean unchanged; no formatting or checking happens here.
		/// </summary>
		public virtual unsafe string? Token {
			[Register ("getToken", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "Token"); }
			[Register ("setToken", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "Token", value); }
		}
	}

	/// <summary>
	/// Result-side DTO that inherits the account result fields and adds two read-only ones.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantBalanceQueryResultDto", DoNotGenerateAcw=true)]
	public class CSPAccountInstantBalanceQueryResultDto : global::JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountResultDto {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/account/instant/CSPAccountInstantBalanceQueryResultDto", typeof (CSPAccountInstantBalanceQueryResultDto));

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

		protected CSPAccountInstantBalanceQueryResultDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Same creation steps as the other bound classes.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CSPAccountInstantBalanceQueryResultDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Getter only, unlike TerminalId on the query DTO, which also has a setter.
		/// </summary>
		public virtual unsafe string? TerminalId {
			[Register ("getTerminalId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "TerminalId"); }
		}

		/// <summary>
		/// Balance arrives as a string and is not converted here, so numeric parsing and handling
		/// of a null value are left to the caller.
		/// </summary>
		public virtual unsafe string? Balance {
			[Register ("getBalance", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "Balance"); }
		}
	}
}
