// Stand-in for the payment SDK's Java side (see PaymentSdk.cs): what execute() does for the APIs that the app's jobs
// call, with the state that the SDK and its payment service keep: each customer's accounts (in the payment service,
// stubs/PaymentService, which the app's server reaches too), under the customer access token the app registered for that customer.
// - CSPSdkInitialize succeeds when it is given a mode and the application context.
// - CSPCustomerAccessTokenRegister keeps the customer access token it is given (an empty one is refused);
//   CSPCustomerAccessTokenDelete forgets it.
// - The account APIs need a registered token: without one they answer E100001 (the customer's token has expired).
// - CSPAccountCreditRegister keeps the card under a new account method (its type, its number masked to the last
//   four digits, expiry date and label) and answers them; a number that is not 8 to 19 digits, or no expiry date,
//   is refused.
// - CSPAccountCreditModify changes a kept account of the customer (by its account method) as Register checks and keeps
//   a card, and answers it the same way.
// - CSPAccountQueryList lists the customer's accounts, by account method and type when given, with the expiry date
//   when asked for it.
// - CSPAccountOTATokenRequest issues a new one-time token for a kept account method and keeps it with the account.
// No 3-D Secure page is shown (the delegate is not called): there is no card issuer to authenticate with here.
using System.Globalization;
using System.Security.Cryptography;
using Java.Interop;
using Account = PaymentService.Accounts.Account;

namespace PaymentSdk
{
	public static partial class PaymentSdk
	{
		const string TokenExpired = "E100001";

		static readonly object service = PaymentService.Accounts.Gate;
		static readonly List<Account> accounts = PaymentService.Accounts.All;
		static string customerToken;

		/// <summary>The signed-in customer's accounts.</summary>
		static IEnumerable<Account> Mine => accounts.Where (a => a.Customer == customerToken);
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
				if (!SignedIn (result) || !Card (dto))
					return false;
				var account = new Account { Customer = customerToken, Method = (++lastAccount).ToString ("D10") };
				accounts.Add (account);
				return Keep (account, dto, result);
			},
			["api/account/credit/CSPAccountCreditModify"] = (dto, result) => {
				var account = SignedIn (result) ? Mine.FirstOrDefault (a => a.Method == dto.Text ("AccountMethod")) : null;
				return account != null && Card (dto) && Keep (account, dto, result);
			},
			["api/account/CSPAccountQueryList"] = (dto, result) => {
				if (!SignedIn (result))
					return false;
				string method = dto.Text ("AccountMethod"), type = dto.Text ("AccountType");
				var expiry = (dto.Get ("ExpiryDateFlag") as Java.Lang.Boolean)?.BooleanValue () == true;
				result ["AccountMethodInfo"] = Mine.Where (a => (method == null || a.Method == method) && (type == null || a.Type == type))
					.Select (a => MethodInfo (a, expiry)).ToList ();
				return true;
			},
			["api/account/token/CSPAccountOTATokenRequest"] = (dto, result) => {
				var account = SignedIn (result) ? Mine.FirstOrDefault (a => a.Method == dto.Text ("AccountMethod")) : null;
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

		/// <summary>A card number of 8 to 19 digits and an expiry date.</summary>
		static bool Card (IDictionary<string, object> dto)
		{
			var num = dto.Text ("AccountNum");
			return num != null && num.Length >= 8 && num.Length <= 19 && num.All (char.IsAsciiDigit) && !string.IsNullOrEmpty (dto.Text ("ExpiryDate"));
		}

		/// <summary>Keeps the card on the account (its type, its number masked to the last four digits, expiry, label) and answers them.</summary>
		static bool Keep (Account account, IDictionary<string, object> dto, IDictionary<string, object> result)
		{
			var num = dto.Text ("AccountNum");
			(account.Type, account.Num, account.Expiry, account.Label) = (dto.Text ("AccountType"), new string ('*', num.Length - 4) + num [^4..], dto.Text ("ExpiryDate"), dto.Text ("AccountLabel"));
			result ["AccountMethod"] = account.Method;
			result ["AccountType"] = account.Type;
			result ["AccountNum"] = account.Num;
			result ["ExpiryDate"] = account.Expiry;
			result ["AccountLabel"] = account.Label;
			return true;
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
