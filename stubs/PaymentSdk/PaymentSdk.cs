// Stand-in for the payment SDK's Java side (jp.fenmevan.sppay.sdk), which the repo binds (AlnoTec) and does not hold,
// answered behind the Android stand-in's JNI dispatch (JniHost): a working SDK with its payment service behind it.
// - CSPApiFactory.getApi(Class) makes the API object of that interface with its request DTO and result DTO;
//   getDto / getResultDto hand them back.
// - The DTOs are beans: what a setter is given, the getter of the same name returns.
// - execute() runs the API on what its request DTO was given (PaymentSdkApis.cs) and fills the result DTO; an API
//   that no job of the app calls has no service behind it here: it returns false and leaves Result false.
// - CSPSdkMode.RELEASE is the SDK's constant of that name.
// It registers itself when its assembly loads ([ModuleInitializer]); the project's own code never does.
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace PaymentSdk
{
	public static partial class PaymentSdk
	{
		const string Sdk = "jp/fenmevan/sppay/sdk/";
		const string Dto = Sdk + "dto/";

		// Each API interface with its request and result DTO classes (the SDK's CSPApiBase<I, O>).
		static readonly (string api, string dto, string result) [] apis = {
			("api/initialize/CSPSdkInitialize", "initialize/CSPSdkInitializeDto", "initialize/CSPSdkInitializeResultDto"),
			("api/customer/CSPCustomerAccessTokenRegister", "customer/CSPCustomerAccessTokenRegisterDto", "customer/CSPCustomerAccessTokenRegisterResultDto"),
			("api/customer/CSPCustomerAccessTokenDelete", "customer/CSPCustomerAccessTokenDeleteDto", "customer/CSPCustomerAccessTokenDeleteResultDto"),
			("api/account/CSPAccountDelete", "account/CSPAccountDto", "account/CSPAccountResultDto"),
			("api/account/CSPAccountInvalidate", "account/CSPAccountDto", "account/CSPAccountResultDto"),
			("api/account/CSPAccountQueryDetail", "account/CSPAccountDto", "account/CSPAccountQueryDetailResultDto"),
			("api/account/CSPAccountQueryList", "account/CSPAccountDto", "account/CSPAccountQueryListResultDto"),
			("api/account/credit/CSPAccountCreditRegister", "account/credit/CSPAccountCreditDto", "account/CSPAccountRegisterResultDto"),
			("api/account/credit/CSPAccountCreditModify", "account/credit/CSPAccountCreditDto", "account/CSPAccountRegisterResultDto"),
			("api/account/instant/CSPAccountInstantRegister", "account/instant/CSPAccountInstantDto", "account/CSPAccountRegisterResultDto"),
			("api/account/instant/CSPAccountInstantModify", "account/instant/CSPAccountInstantDto", "account/CSPAccountRegisterResultDto"),
			("api/account/instant/CSPAccountInstantInputInformationQuery", "account/instant/CSPAccountInstantInputInformationQueryDto", "account/instant/CSPAccountInstantInputInformationQueryResultDto"),
			("api/account/instant/CSPAccountInstantBalanceQuery", "account/instant/CSPAccountInstantBalanceQueryDto", "account/instant/CSPAccountInstantBalanceQueryResultDto"),
			("api/account/token/CSPAccountOTATokenRequest", "account/token/CSPAccountOTATokenRequestDto", "account/token/CSPAccountOTATokenRequestResultDto"),
			("api/charge/CSPCharge", "charge/CSPChargeDto", "charge/CSPChargeResultDto"),
			("api/charge/CSPChargeRefund", "charge/CSPChargeRefundDto", "charge/CSPChargeRefundResultDto"),
			("api/charge/CSPChargeQueryList", "charge/CSPChargeQueryListDto", "charge/CSPChargeQueryListResultDto"),
			("api/charge/CSPChargeQueryDetail", "charge/CSPChargeQueryDetailDto", "charge/CSPChargeQueryDetailResultDto"),
		};

#pragma warning disable CA2255 // registered when the assembly loads, as the SDK is there on the phone
		[ModuleInitializer]
#pragma warning restore CA2255
		public static void Register ()
		{
			var mode = JniHost.NewObject (Sdk + "constants/CSPSdkMode", "RELEASE");
			JniHost.Lookup (JniHost.ClassHandle (Sdk + "constants/CSPSdkMode")).Fields ["RELEASE.L" + Sdk + "constants/CSPSdkMode;"] = JniHost.Lookup (mode);

			JniHost.Register (Sdk + "factory/CSPApiFactory", "getApi.(Ljava/lang/Class;)L" + Sdk + "api/CSPApi;", GetApi);
			// The API object is reached through CSPApiBase, CSPApi, its interface or its own class.
			foreach (var cls in apis.SelectMany (a => new [] { Sdk + a.api, ApiClass (Sdk + a.api) }).Append (Sdk + "api/CSPApiBase").Append (Sdk + "api/CSPApi")) {
				JniHost.Register (cls, "getDto.()L" + Dto + "CSPDto;", c => Field (c, "Dto"));
				JniHost.Register (cls, "getResultDto.()L" + Dto + "CSPResultDtoBase;", c => Field (c, "ResultDto"));
				JniHost.Register (cls, "execute.()Z", Execute);
			}
			foreach (var type in BindingTypes ())
				RegisterBean (type);
		}

		// The class of the API object: the SDK's XImpl where the bindings know it, else the interface itself, which
		// is all the stand-in's instance checks can see.
		static string ApiClass (string api) => JniHost.ManagedTypeOf (api + "Impl") != null ? api + "Impl" : api;

		static object GetApi (JniCall call)
		{
			var api = call.Arguments [0] is JniObject c ? c.Value as string : call.Arguments [0] as string;
			var entry = apis.First (a => Sdk + a.api == api);
			var handle = JniHost.NewObject (ApiClass (api));
			var o = JniHost.Lookup (handle);
			o.Fields ["Api"] = api;
			o.Fields ["Dto"] = JniHost.Lookup (JniHost.NewObject (Dto + entry.dto));
			o.Fields ["ResultDto"] = JniHost.Lookup (JniHost.NewObject (Dto + entry.result));
			return o;
		}

		static object Field (JniCall call, string name) => call.Target != null && call.Target.Fields.TryGetValue (name, out var v) ? v : null;

		static IEnumerable<Type> BindingTypes ()
		{
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ()) {
				Type [] types;
				try { types = asm.GetTypes (); } catch (ReflectionTypeLoadException e) { types = e.Types.Where (t => t != null).ToArray (); }
				foreach (var t in types)
					if (t.GetCustomAttribute<RegisterAttribute> (false)?.Name?.StartsWith (Dto) == true)
						yield return t;
			}
		}

		// getX/isX and setX of a DTO binding share one value per object.
		static void RegisterBean (Type type)
		{
			var cls = type.GetCustomAttribute<RegisterAttribute> (false).Name;
			foreach (var m in type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				var r = m.GetCustomAttribute<RegisterAttribute> (false);
				if (r?.Signature == null)
					continue;
				var member = r.Name + "." + r.Signature;
				if (r.Name.StartsWith ("set") && r.Signature.EndsWith (")V"))
					JniHost.Register (cls, member, c => { c.Target.Fields [r.Name.Substring (3)] = c.Arguments [0]; return null; });
				else if (r.Name.StartsWith ("get") && r.Signature.StartsWith ("()"))
					JniHost.Register (cls, member, c => Field (c, r.Name.Substring (3)));
				else if (r.Name.StartsWith ("is") && r.Signature.StartsWith ("()"))
					JniHost.Register (cls, member, c => Field (c, r.Name.Substring (2)));
			}
		}
	}
}
