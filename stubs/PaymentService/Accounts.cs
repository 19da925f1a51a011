// Stand-in for the outside payment service that the payment SDK (stubs/PaymentSdk, on the phone) and the app's server
// (stubs/NorsaRaServer) both reach: its customers' accounts, kept in memory for the life of the process (examples/Start
// and the tests run the app and the server in one). The SDK registers, changes, lists and tokenises the accounts of the
// customer the app signed in with; the server deletes one when the member unregisters it.
namespace PaymentService
{
	public static class Accounts
	{
		public sealed class Account
		{
			/// <summary>The customer access token the app registered for the account's customer.</summary>
			public string Customer, Method, Type, Num, Expiry, Label;
			public readonly List<string> Tokens = new List<string> ();
		}

		/// <summary>Held while the accounts are read or changed.</summary>
		public static readonly object Gate = new object ();
		public static readonly List<Account> All = new List<Account> ();

		/// <summary>The customer's account of that method leaves the service.</summary>
		public static void Delete (string customer, string method)
		{
			lock (Gate)
				All.RemoveAll (a => a.Customer == customer && a.Method == method);
		}
	}
}
