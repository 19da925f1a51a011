using Android.App;
using BRIVAREN.Models;
using Xunit;

namespace NorsaRa.Tests
{
	// The program's start as examples/Start runs it: the server stand-in, the settings pointing the app at it,
	// NorsaRaApplication.OnCreate, the MainLauncher activity, then typed commands.
	[Collection ("FeliCa device")]
	public class StartTests
	{
		/// <summary>Starts the app against a fresh server stand-in; the settings overlay is removed again on dispose.</summary>
		internal sealed class Run : IDisposable
		{
			public readonly NorsaRaServer.NorsaRaServer Server = new NorsaRaServer.NorsaRaServer (0).Start ();
			public readonly Start.Host Host = new Start.Host { Out = TextWriter.Null };

			public Run (Action<NorsaRaServer.NorsaRaServer> before = null)
			{
				NewProcess ();
				Android.OS.Looper.Uncaught.Clear ();
				Host.Server = Server;
				before?.Invoke (Server);
				Host.Start (Server.BaseUrl);
			}

			public void Dispose ()
			{
				// What the app threw on its main thread and nothing caught would have ended the app on a phone.
				Assert.Empty (Android.OS.Looper.Uncaught);
				Host.OnMain (AndroidHost.Reset);
				File.Delete (Path.Combine (Application.Context.FilesDir.AbsolutePath, "AppProperties.json"));
				Server.Dispose ();
				NewProcess ();
			}

			/// <summary>What a new process of the app starts from: no app state, its server clients made anew from the settings; a new payment service.</summary>
			static void NewProcess ()
			{
				foreach (var client in new [] { "ServerIF_", "WebAPI_" })
					typeof (BRIVAREN.Dependency.BRIVARENStandardDIContainer).GetProperty (client, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue (null, null);
				typeof (BRIVAREN.ViewModels.SplashViewModel).GetField ("IsAppInitializeForUpdatePnsId_", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue (null, true);
				NorsaRaApplication.AppStateInstance = null;
				// A fresh payment service beside the fresh server (the payment SDK's stand-in keeps its service's accounts in the process).
				var sdk = typeof (JP.Fenmevan.Sppay.Sdk.Factory.CSPApiFactory).Assembly.GetType ("PaymentSdk.PaymentSdk");
				((System.Collections.IList) sdk.GetField ("accounts", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue (null)).Clear ();
			}
		}

		// The splash screen runs its checks, asks the server for the initial screen, registers for
		// push and goes on to the main screen, which loads the card list and notices; the operator's pop-up notice shows.
		[Fact]
		public void Start_GoesFromSplashToTheMainScreen_WithTheServersNotices ()
		{
			using var run = new Run (server => server.Post (new NorsaRaServer.NorsaRaServer.Notice {
				Id = "n1", Title = "運休のお知らせ", Text = "本日は一部運休します。", Popup = true, Time = DateTimeOffset.Now }));

			Assert.IsType<MainActivity> (AndroidHost.CurrentActivity);
			Assert.True (AppState.GetInstance ().IsApplicationInitialized);
			Assert.Contains ("POST /frna/va/sp/brivarenRegistInfoCheck", run.Server.Requests);
			Assert.Contains ("POST /frna/va/sp/updatePnsId", run.Server.Requests);
			Assert.Contains ("POST /frna/ai/dc/getTickenInfo", run.Server.Requests);
			Assert.Contains (AndroidHost.Dialogs.OfType<AlertDialog> (), d => (d.Title + d.Message).Contains ("運休"));
		}
	
		// Flow-limit checks, typed as a user and the server's operator would: while the server limits the
		// reload flow, the reload probe gets 503 + Retry-After and the app shows the flow-limit dialog instead of
		// reloading; the app then waits out the Retry-After before it asks again, and reloads once the limit is lifted.
		[Fact]
		public void Reload_WhileTheServerLimitsItsFlow_ShowsTheFlowLimitDialog ()
		{
			using var run = new Run ();
			run.Server.Limit ("reload", TimeSpan.FromSeconds (1));
			run.Host.Command ("click reloadButton");
			Assert.Contains (AndroidHost.Dialogs.OfType<AlertDialog> (), d => (d.Title + d.Message).Contains (Application.Context.GetString (NorsaRa.Resource.String.dialog_flow_limit_message)));
			Assert.Equal ("GET /frna/reload.json", run.Server.Requests.Last ());

			run.Host.Command ("dialog positive");
			run.Server.Limit ("reload", null);
			Thread.Sleep (TimeSpan.FromSeconds (1.2));
			var before = run.Server.Requests.Count;
			run.Host.Command ("click reloadButton");
			var reload = run.Server.Requests.Skip (before).ToList ();
			Assert.Equal ("GET /frna/reload.json", reload.First ());
			Assert.Contains ("POST /frna/ai/dc/getTickenInfo", reload);
		}

		// As the server's operator causes it: while the service is stopped the splash says the app can't be used;
		// a forced version-up offers only the store page, which opens outside the app; an optional one can be put off.
		[Fact]
		public void Start_WhileTheOperatorStopsTheServiceOrAsksForAVersionUp_FollowsTheServer ()
		{
			using var run = new Run (server => server.StopService (true));
			Assert.IsType<SplashActivity> (AndroidHost.CurrentActivity);
			Assert.Contains (AndroidHost.Dialogs.OfType<AlertDialog> (), d => d.Message == Application.Context.GetString (NorsaRa.Resource.String.text_5012h));

			run.Server.StopService (false);
			run.Server.AskVersionUp ("https://store.example.org/norsara", force: true);
			run.Host.Start (run.Server.BaseUrl);
			run.Host.Command ("dialog positive");
			Assert.Equal ("https://store.example.org/norsara", AndroidHost.StartedElsewhere.Single ().Data.ToString ());

			run.Server.AskVersionUp ("https://store.example.org/norsara");
			run.Host.Start (run.Server.BaseUrl);
			run.Host.Command ("dialog negative");
			Assert.IsType<MainActivity> (AndroidHost.CurrentActivity);
		}
	}
}
