// Stand-in for the payment SDK's Java side (see PaymentSdk.cs): what execute() does for the APIs that the app's jobs
// call, with the state that the SDK and its payment service keep for the app's one customer.
// - CSPSdkInitialize succeeds when it is given a mode and the application context.
// - CSPCustomerAccessTokenRegister keeps the customer access token it is given (an empty one is refused);
//   CSPCustomerAccessTokenDelete forgets it.
// - The account APIs need a registered token: without one they answer E100001 (the customer's token has expired).
// - CSPAccountCreditRegister keeps the card under a new account method (its type, its number masked to the last
//   four digits, expiry date and label) and answers them; a number that is not 8 to 19 digits, or no expiry date,
//   is refused.
// - CSPAccountQueryList lists the kept accounts, by account method and type when given, with the expiry date when
//   asked for it.
// - CSPAccountOTATokenRequest issues a new one-time token for a kept account method and keeps it with the account.
// No 3-D Secure page is shown (the delegate is not called): there is no card issuer to authenticate with here.
using System.Globalization;
using System.Security.Cryptography;
using Java.Interop;

namespace PaymentSdk
{
	public static partial class PaymentSdk
	{
		const string TokenExpired = "E100001";

		sealed class Account
		{
			public string Method, Type, Num, Expiry, Label;
			public readonly List<string> Tokens = new List<string> ();
		}

		static readonly object service = new object ();
		static readonly List<Account> accounts = new List<Account> ();
		static string customerToken;
		static int lastAccount;

		delegate bool Api (IDictionary<string, object> dto, IDictionary<string, object> result);

		static readonly Dictionary<string, Api> services = new Dictionary<string, Api> {
			["api/initialize/CSPSdkInitialize"] = (dto, result) => dto.Get ("Mode") != null && dto.Get ("ApplicationContext") != null,
			["api/customer/CSPCustomerAccessTokenRegister"] = (dto, result) => {
				var token = dto.Text ("cAccessToken");
				if (string.IsNullOrEmpty (token))
					return false;
				customerToken = token;
				return true;
			},
			["api/customer/CSPCustomerAccessTokenDelete"] = (dto, result) => { customerToken = null; return true; },
			["api/account/credit/CSPAccountCreditRegister"] = (dto, result) => {
				var num = dto.Text ("AccountNum");
				if (!SignedIn (result) || num == null || num.Length < 8 || num.Length > 19 || !num.All (char.IsAsciiDigit) || string.IsNullOrEmpty (dto.Text ("ExpiryDate")))
					return false;
				var account = new Account {
					Method = (++lastAccount).ToString ("D10"), Type = dto.Text ("AccountType"), Num = new string ('*', num.Length - 4) + num [^4..],
					Expiry = dto.Text ("ExpiryDate"), Label = dto.Text ("AccountLabel"),
				};
				accounts.Add (account);
				result ["AccountMethod"] = account.Method;
				result ["AccountType"] = account.Type;
				result ["AccountNum"] = account.Num;
				result ["ExpiryDate"] = account.Expiry;
				result ["AccountLabel"] = account.Label;
				return true;
			},
			["api/account/CSPAccountQueryList"] = (dto, result) => {
				if (!SignedIn (result))
					return false;
				string method = dto.Text ("AccountMethod"), type = dto.Text ("AccountType");
				var expiry = (dto.Get ("ExpiryDateFlag") as Java.Lang.Boolean)?.BooleanValue () == true;
				result ["AccountMethodInfo"] = accounts.Where (a => (method == null || a.Method == method) && (type == null || a.Type == type))
					.Select (a => MethodInfo (a, expiry)).ToList ();
				return true;
			},
			["api/account/token/CSPAccountOTATokenRequest"] = (dto, result) => {
				var account = SignedIn (result) ? accounts.FirstOrDefault (a => a.Method == dto.Text ("AccountMethod")) : null;
				if (account == null)
					return false;
				var token = Convert.ToHexString (RandomNumberGenerator.GetBytes (16));
				account.Tokens.Add (token);
				result ["AccountMethod"] = account.Method;
				result ["Token"] = token;
				return true;
			},
		};

		static object Execute (JniCall call)
		{
			if (!(Field (call, "Api") is string api) || !services.TryGetValue (api.Substring (Sdk.Length), out var run))
				return false;
			var dto = ((JniObject) Field (call, "Dto")).Fields;
			var result = ((JniObject) Field (call, "ResultDto")).Fields;
			bool ok;
			lock (service)
				ok = run (dto, result);
			result ["Result"] = ok;
			result ["ProcessingDate"] = DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			result ["TransactionId"] = Guid.NewGuid ().ToString ();
			return ok;
		}

		static bool SignedIn (IDictionary<string, object> result)
		{
			if (customerToken == null)
				result ["DevelopmentMessage"] = TokenExpired;
			return customerToken != null;
		}

		static JniObject MethodInfo (Account a, bool expiry)
		{
			var info = JniHost.Lookup (JniHost.NewObject (Dto + "account/CSPAccountMethodInfo"));
			info.Fields ["AccountMethod"] = a.Method;
			info.Fields ["AccountType"] = a.Type;
			info.Fields ["AccountNum"] = a.Num;
			info.Fields ["AccountLabel"] = a.Label;
			if (expiry)
				info.Fields ["ExpiryDate"] = a.Expiry;
			info.Fields ["IsValid"] = Java.Lang.Boolean.ValueOf (true);
			return info;
		}

		static object Get (this IDictionary<string, object> bean, string name) => bean.TryGetValue (name, out var v) ? v : null;

		static string Text (this IDictionary<string, object> bean, string name) => bean.Get (name) as string;
	}
}
