// Binding classes of the payment SDK that the first commit names and does not hold, written from their callers
// (CafisService, the AlnoTec results, the validators) in the style of the generated bindings beside them: every
// member calls Java through JNI (CSPBean in Dto/ICSPDto.cs).
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Charge {
	/// <summary>
	/// Base request peer: CSPChargeDto inherits the identifiers, key index, MAC and amount declared
	/// here. Each accessor reads or writes the Java object's value through CSPBean rather than a
	/// managed field, so nothing is held on the managed side.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeDtoBase", DoNotGenerateAcw=true)]
	public class CSPChargeDtoBase : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto {
		/// <summary>
		/// This table is private to each class, so the accessors declared below always resolve on
		/// the CSPChargeDtoBase Java type, even when the instance is a CSPChargeDto.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeDtoBase", typeof (CSPChargeDtoBase));

		/// <summary>
		/// The new modifier hides the inherited class_ref, so each peer exposes the handle of its
		/// own Java class rather than its parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Every subclass overrides this again, so an object reports the member table of its most
		/// derived binding. Each property still uses the _members of the class that declares it.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the same class handle as class_ref. Paired with ThresholdType below, it lets the
		/// runtime tell an instance of exactly this binding from an instance of a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ManagedPeerType is the typeof given to XAPeerMembers above, which is CSPChargeDtoBase
		/// here.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when Java hands an existing object to managed code; it only wraps the reference and
		/// runs no Java constructor. The subclass's public constructor also chains here, passing a
		/// zero handle.
		/// </summary>
		protected CSPChargeDtoBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java CSPChargeDtoBase through its no-argument constructor.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CSPChargeDtoBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java created the object first and the runtime is
			// attaching this managed peer. Returning here avoids a second Java instance.
			if (Handle != IntPtr.Zero)
				return;
			// Passing GetType() lets a managed subclass of this binding be created as its own Java
			// type instead of the base one.
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef lets the wrapper take over the local reference from
			// StartCreateInstance and keep its own reference from then on.
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java ()V constructor on the object that now has a handle, so this call must
			// follow SetHandle.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The string accessors all follow one pattern: the getter and setter pass this class's
		/// _members, the instance and the bare property name to CSPBean. The Register attribute
		/// records the Java method and signature each accessor stands for.
		/// </summary>
		public virtual unsafe string? MerchantId {
			[Register ("getMerchantId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "MerchantId"); }
			[Register ("setMerchantId", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "MerchantId", value); }
		}

		public virtual unsafe string? TerminalId {
			[Register ("getTerminalId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "TerminalId"); }
			[Register ("setTerminalId", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "TerminalId", value); }
		}

		public virtual unsafe string? MerchantTransactionId {
			[Register ("getMerchantTransactionId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "MerchantTransactionId"); }
			[Register ("setMerchantTransactionId", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "MerchantTransactionId", value); }
		}

		public virtual unsafe string? ProcessorAuthenticationKeyIndex {
			[Register ("getProcessorAuthenticationKeyIndex", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "ProcessorAuthenticationKeyIndex"); }
			[Register ("setProcessorAuthenticationKeyIndex", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "ProcessorAuthenticationKeyIndex", value); }
		}

		/// <summary>
		/// MAC travels as a plain string too; this binding computes nothing and only passes the
		/// value across.
		/// </summary>
		public virtual unsafe string? MAC {
			[Register ("getMAC", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "MAC"); }
			[Register ("setMAC", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "MAC", value); }
		}

		/// <summary>
		/// This is a boxed java.lang.Integer, so the value can be null, unlike an int. The getter
		/// gives CSPBean the full Java name "getAmount" with the CSPBean.Integer marker, while the
		/// setter gives the bare "Amount", so a rename has to change both strings.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer? Amount {
			[Register ("getAmount", "()Ljava/lang/Integer;", "")] get { return CSPBean.Get<global::Java.Lang.Integer> (_members, this, "getAmount", CSPBean.Integer); }
			[Register ("setAmount", "(Ljava/lang/Integer;)V", "")] set { CSPBean.Set (_members, this, "Amount", CSPBean.Integer, value); }
		}
	}

	/// <summary>
	/// Full request peer: it adds the fields from SettlementUnitId to BonusFreq on top of those
	/// inherited from CSPChargeDtoBase. The inherited accessors keep resolving on the base Java
	/// type.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeDto", DoNotGenerateAcw=true)]
	public class CSPChargeDto : global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPChargeDtoBase {
		/// <summary>
		/// A separate member table, so the properties declared in this class resolve on the
		/// CSPChargeDto Java type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeDto", typeof (CSPChargeDto));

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

		/// <summary>
		/// Activation path for a CSPChargeDto returned from Java; it forwards the reference and
		/// ownership straight to the base activation constructor.
		/// </summary>
		protected CSPChargeDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Chains to the base activation constructor with a zero handle, not to the base public
		/// constructor. Only this body runs, so the Java object is created once, as a CSPChargeDto
		/// or a managed subclass of it.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CSPChargeDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Uses the same CSPBean string pattern as the base class, but with this class's _members.
		/// </summary>
		public virtual unsafe string? SettlementUnitId {
			[Register ("getSettlementUnitId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "SettlementUnitId"); }
			[Register ("setSettlementUnitId", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "SettlementUnitId", value); }
		}

		public virtual unsafe string? AppId {
			[Register ("getAppId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AppId"); }
			[Register ("setAppId", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "AppId", value); }
		}

		/// <summary>
		/// AccountMethod appears on the token request, this charge request and both search result
		/// peers. Each one is bound on its own Java type through its own _members.
		/// </summary>
		public virtual unsafe string? AccountMethod {
			[Register ("getAccountMethod", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AccountMethod"); }
			[Register ("setAccountMethod", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "AccountMethod", value); }
		}

		/// <summary>
		/// This Token is read-write, unlike the getter-only Token on
		/// CSPAccountOTATokenRequestResultDto. Nothing in these bindings copies one into the other.
		/// </summary>
		public virtual unsafe string? Token {
			[Register ("getToken", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "Token"); }
			[Register ("setToken", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "Token", value); }
		}

		public virtual unsafe string? AccountType {
			[Register ("getAccountType", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AccountType"); }
			[Register ("setAccountType", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "AccountType", value); }
		}

		public virtual unsafe string? PaymentType {
			[Register ("getPaymentType", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "PaymentType"); }
			[Register ("setPaymentType", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "PaymentType", value); }
		}

		/// <summary>
		/// Month values are strings, so CSPBean receives them exactly as given; this code checks
		/// neither their length nor their format.
		/// </summary>
		public virtual unsafe string? StartPaymentMonthFrom {
			[Register ("getStartPaymentMonthFrom", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "StartPaymentMonthFrom"); }
			[Register ("setStartPaymentMonthFrom", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "StartPaymentMonthFrom", value); }
		}

		public virtual unsafe string? BonusMonth {
			[Register ("getBonusMonth", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "BonusMonth"); }
			[Register ("setBonusMonth", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "BonusMonth", value); }
		}

		/// <summary>
		/// Cvv passes through as a plain Java String by the same CSPBean path, and this binding
		/// keeps no managed field for it.
		/// </summary>
		public virtual unsafe string? Cvv {
			[Register ("getCvv", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "Cvv"); }
			[Register ("setCvv", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "Cvv", value); }
		}

		/// <summary>
		/// This is a boxed java.lang.Boolean, so it has three states: true, false and null. It
		/// follows Amount's pattern, with the CSPBean.Boolean marker, the getter name for reading
		/// and the bare name for writing.
		/// </summary>
		public virtual unsafe global::Java.Lang.Boolean? IsRequiredAttribute {
			[Register ("getIsRequiredAttribute", "()Ljava/lang/Boolean;", "")] get { return CSPBean.Get<global::Java.Lang.Boolean> (_members, this, "getIsRequiredAttribute", CSPBean.Boolean); }
			[Register ("setIsRequiredAttribute", "(Ljava/lang/Boolean;)V", "")] set { CSPBean.Set (_members, this, "IsRequiredAttribute", CSPBean.Boolean, value); }
		}

		/// <summary>
		/// The four Integer properties from here on share Amount's pattern, and each may be null
		/// because the boxed type is kept.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer? RevolvingCount {
			[Register ("getRevolvingCount", "()Ljava/lang/Integer;", "")] get { return CSPBean.Get<global::Java.Lang.Integer> (_members, this, "getRevolvingCount", CSPBean.Integer); }
			[Register ("setRevolvingCount", "(Ljava/lang/Integer;)V", "")] set { CSPBean.Set (_members, this, "RevolvingCount", CSPBean.Integer, value); }
		}

		public virtual unsafe global::Java.Lang.Integer? InitialAmount {
			[Register ("getInitialAmount", "()Ljava/lang/Integer;", "")] get { return CSPBean.Get<global::Java.Lang.Integer> (_members, this, "getInitialAmount", CSPBean.Integer); }
			[Register ("setInitialAmount", "(Ljava/lang/Integer;)V", "")] set { CSPBean.Set (_members, this, "InitialAmount", CSPBean.Integer, value); }
		}

		public virtual unsafe global::Java.Lang.Integer? AmountPerBonus {
			[Register ("getAmountPerBonus", "()Ljava/lang/Integer;", "")] get { return CSPBean.Get<global::Java.Lang.Integer> (_members, this, "getAmountPerBonus", CSPBean.Integer); }
			[Register ("setAmountPerBonus", "(Ljava/lang/Integer;)V", "")] set { CSPBean.Set (_members, this, "AmountPerBonus", CSPBean.Integer, value); }
		}

		public virtual unsafe global::Java.Lang.Integer? BonusFreq {
			[Register ("getBonusFreq", "()Ljava/lang/Integer;", "")] get { return CSPBean.Get<global::Java.Lang.Integer> (_members, this, "getBonusFreq", CSPBean.Integer); }
			[Register ("setBonusFreq", "(Ljava/lang/Integer;)V", "")] set { CSPBean.Set (_members, this, "BonusFreq", CSPBean.Integer, value); }
		}
	}

	/// <summary>
	/// Query input peer with two read-write strings. Like CSPChargeDtoBase it implements ICSPDto,
	/// which the search result peers below do not.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeQueryDetailDto", DoNotGenerateAcw=true)]
	public class CSPChargeQueryDetailDto : global::Java.Lang.Object, global::JP.Fenmevan.Sppay.Sdk.Dto.ICSPDto {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/charge/CSPChargeQueryDetailDto", typeof (CSPChargeQueryDetailDto));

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

		/// <summary>
		/// Wraps a CSPChargeQueryDetailDto that Java already holds, creating nothing.
		/// </summary>
		protected CSPChargeQueryDetailDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe CSPChargeQueryDetailDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This is the same re-entry guard as in the other constructors: a handle set during
			// activation means the Java object already exists.
			if (Handle != IntPtr.Zero)
				return;
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public virtual unsafe string? SearchMerchantTransactionId {
			[Register ("getSearchMerchantTransactionId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "SearchMerchantTransactionId"); }
			[Register ("setSearchMerchantTransactionId", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "SearchMerchantTransactionId", value); }
		}

		/// <summary>
		/// This MerchantId is a separate binding from CSPChargeDtoBase.MerchantId. The two classes
		/// share no base, so neither can stand for the other.
		/// </summary>
		public virtual unsafe string? MerchantId {
			[Register ("getMerchantId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "MerchantId"); }
			[Register ("setMerchantId", "(Ljava/lang/String;)V", "")] set { CSPBean.SetString (_members, this, "MerchantId", value); }
		}
	}

	/// <summary>
	/// Getter-only peer for a list search row. With no setters bound, every value has to be set on
	/// the Java side.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/charge/CSPSearchResultList", DoNotGenerateAcw=true)]
	public class CSPSearchResultList : global::Java.Lang.Object {
		/// <summary>
		/// Resolves on the CSPSearchResultList Java type. Its getters share names with those on
		/// CSPSearchResultDetail, but the two sets are looked up independently.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/charge/CSPSearchResultList", typeof (CSPSearchResultList));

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

		/// <summary>
		/// Wraps a reference returned from Java; no Java constructor runs.
		/// </summary>
		protected CSPSearchResultList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// A row made here runs only the Java ()V constructor, and the managed side has no way to
		/// fill it.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CSPSearchResultList () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Each string getter passes the bare property name to CSPBean, as the request peers do.
		/// </summary>
		public virtual unsafe string? MerchantUserId {
			[Register ("getMerchantUserId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "MerchantUserId"); }
		}

		public virtual unsafe string? TransactionId {
			[Register ("getTransactionId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "TransactionId"); }
		}

		public virtual unsafe string? TerminalId {
			[Register ("getTerminalId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "TerminalId"); }
		}

		public virtual unsafe string? MerchantTransactionId {
			[Register ("getMerchantTransactionId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "MerchantTransactionId"); }
		}

		public virtual unsafe string? AccountMethod {
			[Register ("getAccountMethod", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AccountMethod"); }
		}

		public virtual unsafe string? DealType {
			[Register ("getDealType", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "DealType"); }
		}

		/// <summary>
		/// Status, DealType and the dates are plain strings; this binding maps them to no enum or
		/// date type.
		/// </summary>
		public virtual unsafe string? Status {
			[Register ("getStatus", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "Status"); }
		}

		public virtual unsafe string? ProcessingDate {
			[Register ("getProcessingDate", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "ProcessingDate"); }
		}

		public virtual unsafe string? ApprovalNum {
			[Register ("getApprovalNum", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "ApprovalNum"); }
		}

		/// <summary>
		/// Read-only Amount, with the same Integer marker and "getAmount" argument as
		/// CSPChargeDtoBase.Amount.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer? Amount {
			[Register ("getAmount", "()Ljava/lang/Integer;", "")] get { return CSPBean.Get<global::Java.Lang.Integer> (_members, this, "getAmount", CSPBean.Integer); }
		}
	}

	/// <summary>
	/// Getter-only detail peer with the widest field set. Apart from the CSPBean getters, it has
	/// two list properties that call Java directly.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/dto/charge/CSPSearchResultDetail", DoNotGenerateAcw=true)]
	public class CSPSearchResultDetail : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/fenmevan/sppay/sdk/dto/charge/CSPSearchResultDetail", typeof (CSPSearchResultDetail));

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

		protected CSPSearchResultDetail (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Like CSPSearchResultList, a detail created here has no setter to fill it.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CSPSearchResultDetail () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __ptr = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ptr.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public virtual unsafe string? MerchantId {
			[Register ("getMerchantId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "MerchantId"); }
		}

		public virtual unsafe string? MerchantUserId {
			[Register ("getMerchantUserId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "MerchantUserId"); }
		}

		public virtual unsafe string? TerminalId {
			[Register ("getTerminalId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "TerminalId"); }
		}

		public virtual unsafe string? TerminalSendDate {
			[Register ("getTerminalSendDate", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "TerminalSendDate"); }
		}

		public virtual unsafe string? TerminalTransactionId {
			[Register ("getTerminalTransactionId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "TerminalTransactionId"); }
		}

		public virtual unsafe string? PayEnterpriserId {
			[Register ("getPayEnterpriserId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "PayEnterpriserId"); }
		}

		public virtual unsafe string? SettlementUnitId {
			[Register ("getSettlementUnitId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "SettlementUnitId"); }
		}

		public virtual unsafe string? AppId {
			[Register ("getAppId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AppId"); }
		}

		public virtual unsafe string? AccountMethod {
			[Register ("getAccountMethod", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AccountMethod"); }
		}

		/// <summary>
		/// AcqCode, BankCode and BranchCode are plain strings, and no code in this binding checks
		/// them.
		/// </summary>
		public virtual unsafe string? AcqCode {
			[Register ("getAcqCode", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AcqCode"); }
		}

		public virtual unsafe string? BankCode {
			[Register ("getBankCode", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "BankCode"); }
		}

		public virtual unsafe string? BranchCode {
			[Register ("getBranchCode", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "BranchCode"); }
		}

		public virtual unsafe string? AccountType {
			[Register ("getAccountType", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "AccountType"); }
		}

		public virtual unsafe string? PaymentType {
			[Register ("getPaymentType", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "PaymentType"); }
		}

		public virtual unsafe string? StartPaymentMonthFrom {
			[Register ("getStartPaymentMonthFrom", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "StartPaymentMonthFrom"); }
		}

		public virtual unsafe string? BonusMonth {
			[Register ("getBonusMonth", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "BonusMonth"); }
		}

		public virtual unsafe string? ApprovalNum {
			[Register ("getApprovalNum", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "ApprovalNum"); }
		}

		/// <summary>
		/// Date-like values such as this one and ProcessingDate stay strings, so parsing is left to
		/// the caller.
		/// </summary>
		public virtual unsafe string? FacedSystemProcessingDate {
			[Register ("getFacedSystemProcessingDate", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "FacedSystemProcessingDate"); }
		}

		public virtual unsafe string? SalesTerminalId {
			[Register ("getSalesTerminalId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "SalesTerminalId"); }
		}

		public virtual unsafe string? SalesMerchantTransactionId {
			[Register ("getSalesMerchantTransactionId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "SalesMerchantTransactionId"); }
		}

		/// <summary>
		/// PaymentTransactionId and the Sales ids are separate getters from TransactionId, and this
		/// code relates none of them to the others.
		/// </summary>
		public virtual unsafe string? PaymentTransactionId {
			[Register ("getPaymentTransactionId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "PaymentTransactionId"); }
		}

		public virtual unsafe string? DealType {
			[Register ("getDealType", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "DealType"); }
		}

		public virtual unsafe string? Status {
			[Register ("getStatus", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "Status"); }
		}

		public virtual unsafe string? ProcessingDate {
			[Register ("getProcessingDate", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "ProcessingDate"); }
		}

		public virtual unsafe string? TransactionId {
			[Register ("getTransactionId", "()Ljava/lang/String;", "")] get { return CSPBean.GetString (_members, this, "TransactionId"); }
		}

		/// <summary>
		/// The Integer getters from here down to RefundedAmount share Amount's marker and
		/// getter-name argument, so each may return null.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer? Amount {
			[Register ("getAmount", "()Ljava/lang/Integer;", "")] get { return CSPBean.Get<global::Java.Lang.Integer> (_members, this, "getAmount", CSPBean.Integer); }
		}

		public virtual unsafe global::Java.Lang.Integer? RevolvingCount {
			[Register ("getRevolvingCount", "()Ljava/lang/Integer;", "")] get { return CSPBean.Get<global::Java.Lang.Integer> (_members, this, "getRevolvingCount", CSPBean.Integer); }
		}

		public virtual unsafe global::Java.Lang.Integer? InitialAmount {
			[Register ("getInitialAmount", "()Ljava/lang/Integer;", "")] get { return CSPBean.Get<global::Java.Lang.Integer> (_members, this, "getInitialAmount", CSPBean.Integer); }
		}

		public virtual unsafe global::Java.Lang.Integer? AmountPerBonus {
			[Register ("getAmountPerBonus", "()Ljava/lang/Integer;", "")] get { return CSPBean.Get<global::Java.Lang.Integer> (_members, this, "getAmountPerBonus", CSPBean.Integer); }
		}

		public virtual unsafe global::Java.Lang.Integer? BonusFreq {
			[Register ("getBonusFreq", "()Ljava/lang/Integer;", "")] get { return CSPBean.Get<global::Java.Lang.Integer> (_members, this, "getBonusFreq", CSPBean.Integer); }
		}

		public virtual unsafe global::Java.Lang.Integer? SalesAmount {
			[Register ("getSalesAmount", "()Ljava/lang/Integer;", "")] get { return CSPBean.Get<global::Java.Lang.Integer> (_members, this, "getSalesAmount", CSPBean.Integer); }
		}

		public virtual unsafe global::Java.Lang.Integer? RefundedAmount {
			[Register ("getRefundedAmount", "()Ljava/lang/Integer;", "")] get { return CSPBean.Get<global::Java.Lang.Integer> (_members, this, "getRefundedAmount", CSPBean.Integer); }
		}

		/// <summary>
		/// RefundFlag is a boxed Boolean read with the CSPBean.Boolean marker, so null is possible
		/// beside true and false.
		/// </summary>
		public virtual unsafe global::Java.Lang.Boolean? RefundFlag {
			[Register ("getRefundFlag", "()Ljava/lang/Boolean;", "")] get { return CSPBean.Get<global::Java.Lang.Boolean> (_members, this, "getRefundFlag", CSPBean.Boolean); }
		}

		/// <summary>
		/// This property bypasses CSPBean: it invokes getRevolvingAmount with no arguments on this
		/// object and wraps the java.util.List it returns.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer>? RevolvingAmount {
			[Register ("getRevolvingAmount", "()Ljava/util/List;", "")] get {
				// The member id has the form name.signature. It must match the Java method
				// exactly, or the method lookup fails when the getter is first called.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getRevolvingAmount.()Ljava/util/List;", this, null);
				// TransferLocalRef lets the list wrapper take over the local reference from the
				// call. A null Java list gives a zero handle, and FromJniHandle then returns null,
				// which matches the nullable type.
				return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same direct-call path as RevolvingAmount, with CSPBonusInfo peers as the elements.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPBonusInfo>? BonusInfo {
			[Register ("getBonusInfo", "()Ljava/util/List;", "")] get {
				// The lookup goes through this class's _members, so the CSPSearchResultDetail Java
				// type must declare getBonusInfo with this signature.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBonusInfo.()Ljava/util/List;", this, null);
				// JavaList converts each element to CSPBonusInfo when it is read through the
				// wrapper.
				return global::Android.Runtime.JavaList<global::JP.Fenmevan.Sppay.Sdk.Dto.Charge.CSPBonusInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
