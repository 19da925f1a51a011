// Stand-in for the risk-collector SDK (an outside service's device-data collector), which NorsaRa's CafisBrainService
// calls (NewInstance(Context, clientChannel), then Collect(timeout) for the terminal info it posts) and which the
// repo does not hold. There is no device to fingerprint here: Collect hands back, as JSON, what the app gave it.
using Android.Content;

namespace Cafis.Brain.Wrapper
{
	public class RiskCollectorWrapper
	{
		string clientChannel;

		public void NewInstance (Context context, string clientChannel)
		{
			this.clientChannel = clientChannel;
		}

		/// <summary>The terminal info the app posts to its server.</summary>
		public string Collect (long timeout)
		{
			return System.Text.Json.JsonSerializer.Serialize (new Dictionary<string, string> { ["clientChannel"] = clientChannel });
		}
	}
}
