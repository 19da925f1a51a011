// Bindings of the payment SDK's API interfaces that CafisService asks CSPApiFactory for, and that the first
// commit's Impl and Invoker classes implement, but does not hold. Each is a CSPApi (Dto, ResultDto, Execute)
// and adds nothing; the Java names follow the Impl/Invoker registrations beside them.
using Android.Runtime;

namespace JP.Fenmevan.Sppay.Sdk.Api.Initialize {
	/// <summary>
	/// The third Register argument names the invoker class that is built when a Java object has to
	/// be handed out as this interface. It is a type name held in a string, so renaming the invoker
	/// breaks the link only at run time.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/api/initialize/CSPSdkInitialize", "", "JP.Fenmevan.Sppay.Sdk.Api.Initialize.ICSPSdkInitializeInvoker")]
	public interface ICSPSdkInitialize : global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi { }
}

namespace JP.Fenmevan.Sppay.Sdk.Api.Customer {
	/// <summary>
	/// The Java name and invoker name here match the Register attribute on
	/// ICSPCustomerAccessTokenRegisterInvoker, so the two must change together.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/api/customer/CSPCustomerAccessTokenRegister", "", "JP.Fenmevan.Sppay.Sdk.Api.Customer.ICSPCustomerAccessTokenRegisterInvoker")]
	public interface ICSPCustomerAccessTokenRegister : global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi { }

	/// <summary>
	/// Paired the same way with ICSPCustomerAccessTokenDeleteInvoker, whose constructor checks that
	/// a wrapped object implements this Java interface.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/api/customer/CSPCustomerAccessTokenDelete", "", "JP.Fenmevan.Sppay.Sdk.Api.Customer.ICSPCustomerAccessTokenDeleteInvoker")]
	public interface ICSPCustomerAccessTokenDelete : global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi { }
}

namespace JP.Fenmevan.Sppay.Sdk.Api.Account {
	/// <summary>
	/// The account interfaces follow one naming rule: the invoker name is the interface name plus
	/// Invoker, in the same namespace.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/api/account/CSPAccountDelete", "", "JP.Fenmevan.Sppay.Sdk.Api.Account.ICSPAccountDeleteInvoker")]
	public interface ICSPAccountDelete : global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi { }

	[Register ("jp/fenmevan/sppay/sdk/api/account/CSPAccountInvalidate", "", "JP.Fenmevan.Sppay.Sdk.Api.Account.ICSPAccountInvalidateInvoker")]
	public interface ICSPAccountInvalidate : global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi { }

	[Register ("jp/fenmevan/sppay/sdk/api/account/CSPAccountQueryDetail", "", "JP.Fenmevan.Sppay.Sdk.Api.Account.ICSPAccountQueryDetailInvoker")]
	public interface ICSPAccountQueryDetail : global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi { }

	[Register ("jp/fenmevan/sppay/sdk/api/account/CSPAccountQueryList", "", "JP.Fenmevan.Sppay.Sdk.Api.Account.ICSPAccountQueryListInvoker")]
	public interface ICSPAccountQueryList : global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi { }
}

namespace JP.Fenmevan.Sppay.Sdk.Api.Account.Credit {
	/// <summary>
	/// Matches the Java name and class name registered on ICSPAccountCreditRegisterInvoker.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/api/account/credit/CSPAccountCreditRegister", "", "JP.Fenmevan.Sppay.Sdk.Api.Account.Credit.ICSPAccountCreditRegisterInvoker")]
	public interface ICSPAccountCreditRegister : global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi { }

	/// <summary>
	/// Matches ICSPAccountCreditModifyInvoker in the same way.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/api/account/credit/CSPAccountCreditModify", "", "JP.Fenmevan.Sppay.Sdk.Api.Account.Credit.ICSPAccountCreditModifyInvoker")]
	public interface ICSPAccountCreditModify : global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi { }
}

namespace JP.Fenmevan.Sppay.Sdk.Api.Account.Instant {
	/// <summary>
	/// Matches ICSPAccountInstantRegisterInvoker's registration.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantRegister", "", "JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.ICSPAccountInstantRegisterInvoker")]
	public interface ICSPAccountInstantRegister : global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi { }

	[Register ("jp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantModify", "", "JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.ICSPAccountInstantModifyInvoker")]
	public interface ICSPAccountInstantModify : global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi { }

	[Register ("jp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantInputInformationQuery", "", "JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.ICSPAccountInstantInputInformationQueryInvoker")]
	public interface ICSPAccountInstantInputInformationQuery : global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi { }

	[Register ("jp/fenmevan/sppay/sdk/api/account/instant/CSPAccountInstantBalanceQuery", "", "JP.Fenmevan.Sppay.Sdk.Api.Account.Instant.ICSPAccountInstantBalanceQueryInvoker")]
	public interface ICSPAccountInstantBalanceQuery : global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi { }
}

namespace JP.Fenmevan.Sppay.Sdk.Api.Account.Token {
	/// <summary>
	/// The Java package and the C# namespace track each other throughout, so account/token here
	/// becomes Account.Token.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/api/account/token/CSPAccountOTATokenRequest", "", "JP.Fenmevan.Sppay.Sdk.Api.Account.Token.ICSPAccountOTATokenRequestInvoker")]
	public interface ICSPAccountOTATokenRequest : global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi { }
}

namespace JP.Fenmevan.Sppay.Sdk.Api.Charge {
	/// <summary>
	/// CSPCharge, CSPChargeQueryList and CSPChargeQueryDetail are matched by invokers with
	/// identical Java names and class names.
	/// </summary>
	[Register ("jp/fenmevan/sppay/sdk/api/charge/CSPCharge", "", "JP.Fenmevan.Sppay.Sdk.Api.Charge.ICSPChargeInvoker")]
	public interface ICSPCharge : global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi { }

	[Register ("jp/fenmevan/sppay/sdk/api/charge/CSPChargeRefund", "", "JP.Fenmevan.Sppay.Sdk.Api.Charge.ICSPChargeRefundInvoker")]
	public interface ICSPChargeRefund : global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi { }

	[Register ("jp/fenmevan/sppay/sdk/api/charge/CSPChargeQueryList", "", "JP.Fenmevan.Sppay.Sdk.Api.Charge.ICSPChargeQueryListInvoker")]
	public interface ICSPChargeQueryList : global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi { }

	[Register ("jp/fenmevan/sppay/sdk/api/charge/CSPChargeQueryDetail", "", "JP.Fenmevan.Sppay.Sdk.Api.Charge.ICSPChargeQueryDetailInvoker")]
	public interface ICSPChargeQueryDetail : global::JP.Fenmevan.Sppay.Sdk.Api.ICSPApi { }
}
