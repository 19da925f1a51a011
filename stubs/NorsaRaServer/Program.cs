// Stand-in for the app's own server, run alone: `dotnet run --project stubs/NorsaRaServer [port]` (default 8080, the
// port of the app's settings).
namespace NorsaRaServer
{
	static class Program
	{
		static void Main (string [] args)
		{
			using var server = new NorsaRaServer (args.Length > 0 ? int.Parse (args [0]) : 8080);
			server.Logged += Console.WriteLine;
			server.Start ();
			Console.WriteLine ($"NorsaRa server stand-in on {server.BaseUrl}; Enter stops it.");
			Console.ReadLine ();
		}
	}
}
