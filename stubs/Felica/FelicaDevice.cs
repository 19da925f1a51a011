// Stand-in for the FeliCa chip of the phone and the Java side of its SDK (the Felica service of com.torvaria.mfc and
// the MFI client of com.torvaria.mfc.mfi), answered behind the JNI stand-in (JniHost): a phone with a working chip
// and a current MFI client. It registers its handlers when this assembly loads, as the SDK is there on the phone.
// - The Felica service binds: onBind gives its LocalBinder, whose getInstance is the service. Each bound service
//   keeps its own session: activated (activateFelica calls the listener's finished()), opened, the selected card.
//   A call out of order throws the FelicaException the SDK names for it (not activated / not opened / not selected).
// - The chip keeps the cards that the MFI client issues (issueCard with linkage data and a one-time password): each
//   with its IDm (assigned by the chip from its SE ID, the linkage data and the issue serial) and its CID (the issue
//   serial, then the IDm). getCardList reads them back; select by system code takes the card in the foreground (the
//   one issued last), select by CID that card. A card's access (the server's operation through the chip with its linkage data) and
//   delete (which takes it off the chip) answer the card's callback: success while the chip holds the card and the
//   linkage data is there, else the callback's error (card not exist / invalid linkage data).
// - A block read answers from the bytes the chip holds for the selected card under that service and block (a block
//   never written reads 16 zero bytes). Cyclic and random services give CyclicData / RandomData.
// - Each card keeps its stored fare as the transit IC layout has it: the attribute block (service 008B: in-station
//   flag in the top bit of byte 0, balance in bytes 11-12 little-endian), the stored-fare log (cyclic 090F, 20
//   blocks, newest first: terminal, process, date in bytes 4-5, entry and exit line/station in bytes 6-9, balance
//   after in bytes 10-11, serial in bytes 12-14) and the gate log (cyclic 108F, 3 blocks: enter flag in the top bit
//   of byte 0, line/station in bytes 2-3, date in bytes 6-7, BCD hour and minute in bytes 8-9). A new card holds
//   nothing. The world outside the phone changes them: a gate (Gate) and a charge machine (Charge); so does the
//   server's operation through the chip (access with linkage data: a charge "SFCHARGE-N-..." credits N yen; the
//   member menu's settings "SFUSE-n-..." / "BEEP-n-..." set the attribute flags balance-usable-with-a-pass (bit 5 of
//   byte 0) and low-balance gate notice (bit 4)).
// - The MFI client answers from the device: SE information (SE type "01": a phone that holds several cards, whose
//   wallet selects each by its CID, so the app reads each card's own data; this chip's SE ID), the account hash of the
//   signed-in account, identifyService 0 (no error); silentStart, stop and provisionServerOperation call the app's
//   callbacks back with success.
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using Com.Torvaria.Mfc.Mfi;

namespace Com.Torvaria.Mfc
{
	public static class FelicaDevice
	{
		const string FelicaClass = "com/torvaria/mfc/Felica";
		const string Mfi = "com/torvaria/mfc/mfi/";
		public const string OnBind = "onBind.(Landroid/content/Intent;)Landroid/os/IBinder;";
		const string MfcVersion = "7.0.0";
		const string MfiClientVersion = "4.0.0";
		const int SystemCode0003 = 0x0003;

		/// <summary>One card on the chip.</summary>
		sealed class ChipCard
		{
			public string IDm, Cid;
			public int CardPosition, CardStatus = 1, Task, Serial;
			public readonly Dictionary<(int service, int block), byte []> Blocks = new Dictionary<(int, int), byte []> ();
		}

		static readonly object chip = new object ();
		static readonly List<ChipCard> cards = new List<ChipCard> ();
		static readonly string seId = Convert.ToHexString (RandomNumberGenerator.GetBytes (8));
		static JniObject user;

#pragma warning disable CA2255 // registered when the assembly loads, as the SDK is there on the phone
		[ModuleInitializer]
#pragma warning restore CA2255
		public static void Register ()
		{
			JniHost.Register (FelicaClass, "isFelicaSupported.()Z", c => true);
			JniHost.Register (FelicaClass, "getMFCVersion.(Landroid/content/Context;)Ljava/lang/String;", c => MfcVersion);
			JniHost.Register (FelicaClass, "getMfiClientVersion.(Landroid/content/Context;)Ljava/lang/String;", c => MfiClientVersion);
			JniHost.Register (FelicaClass, OnBind, c => {
				var binder = JniHost.Lookup (JniHost.NewObject (FelicaClass + "$LocalBinder"));
				binder.Fields ["service"] = c.Target;
				return binder;
			});
			JniHost.Register (FelicaClass + "$LocalBinder", "getInstance.()Lcom/torvaria/mfc/Felica;", c => c.Target.Fields ["service"]);

			JniHost.Register (FelicaClass, "activateFelica.([Ljava/lang/String;Lcom/torvaria/mfc/FelicaEventListener;)V", c => {
				if (Is (c, "activated"))
					throw new FelicaException (FelicaException.IdIllegalStateError, FelicaException.TypeAlreadyActivated);
				c.Target.Fields ["activated"] = true;
				((_FelicaEventListener) c.Arguments [1]).Finished ();
				return null;
			});
			JniHost.Register (FelicaClass, "inactivateFelica.()V", c => { Clear (c, "activated", "opened", "selected"); return null; });
			JniHost.Register (FelicaClass, "open.()V", c => {
				Require (c, "activated", FelicaException.TypeNotActivated);
				c.Target.Fields ["opened"] = true;
				return null;
			});
			JniHost.Register (FelicaClass, "close.()V", c => { Clear (c, "opened", "selected"); return null; });
			JniHost.Register (FelicaClass, "select.(I)V", c => Select (c, (int) c.Arguments [0], card => card.CardPosition == 0));
			JniHost.Register (FelicaClass, "select.(ILjava/lang/String;)V", c => Select (c, (int) c.Arguments [0], card => card.Cid == (string) c.Arguments [1]));
			JniHost.Register (FelicaClass, "getIDm.()[B", c => Convert.FromHexString (Selected (c).IDm));
			JniHost.Register (FelicaClass, "read.(Lcom/torvaria/mfc/BlockList;)[Lcom/torvaria/mfc/Data;", Read);
			JniHost.Register ("com/torvaria/mfc/BlockList", "add.(Lcom/torvaria/mfc/Block;)V", c => {
				var blocks = (List<object []>) (c.Target.Value ??= new List<object []> ());
				blocks.Add (JniHost.Lookup (((Java.Lang.Object) c.Arguments [0]).Handle).ConstructorArguments);
				return null;
			});
			foreach (var data in new [] { "com/torvaria/mfc/CyclicData", "com/torvaria/mfc/RandomData" })
				JniHost.Register (data, "getBytes.()[B", c => c.Target.Value);

			JniHost.Register (FelicaClass, "getMfiClient.()Lcom/torvaria/mfc/mfi/MfiClient;",
				c => c.Target.Fields.GetOrAdd ("mfiClient", _ => JniHost.Lookup (JniHost.NewObject (Mfi + "MfiClient"))));
			RegisterMfiClient ();
			RegisterCards ();
		}

		static void RegisterMfiClient ()
		{
			const string client = Mfi + "MfiClient";
			JniHost.Register (client, "getSeInformation.()Lcom/torvaria/mfc/mfi/SeInfo;", c => JniHost.Lookup (JniHost.NewObject (Mfi + "SeInfo")));
			JniHost.Register (Mfi + "SeInfo", "getSeType.()Ljava/lang/String;", c => "01");
			JniHost.Register (Mfi + "SeInfo", "getSeId.()Ljava/lang/String;", c => seId);
			JniHost.Register (Mfi + "SeInfo", "getSepId.()Ljava/lang/String;", c => seId.Substring (0, 6));
			JniHost.Register (Mfi + "SeInfo", "getPlatformType.()Ljava/lang/String;", c => "FeliCa");
			JniHost.Register (client, "getCurrentAccountHash.()Ljava/lang/String;", c => Hex ("account", seId));
			JniHost.Register (client, "identifyService.()I", c => 0);
			JniHost.Register (client, "silentStart.(Ljava/lang/String;Ljava/lang/String;ILcom/torvaria/mfc/mfi/SilentStartEventCallback;)V", c => {
				c.Target.Fields ["started"] = true;
				lock (chip)
					user ??= JniHost.Lookup (JniHost.NewObject (Mfi + "User"));
				((_SilentStartEventCallback) c.Arguments [3]).OnSuccess ((User) JniHost.GetObject (user.Handle, typeof (User)));
				return null;
			});
			JniHost.Register (client, "stop.(ZLcom/torvaria/mfc/mfi/StopEventCallback;)V", c => {
				Clear (c, "started");
				((IStopEventCallback) c.Arguments [1]).OnSuccess ();
				return null;
			});
			JniHost.Register (client, "provisionServerOperation.(Lcom/torvaria/mfc/mfi/IServerOperationEventCallback;)V", c => {
				((IServerOperationEventCallback) c.Arguments [0]).OnSuccess ();
				return null;
			});
		}

		static void RegisterCards ()
		{
			JniHost.Register (Mfi + "User", "issueCard.(Ljava/lang/String;Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardIssueEventCallback;)V", c => {
				var linkageData = (string) c.Arguments [0];
				var otp = (string) c.Arguments [1];
				var callback = (_CardIssueEventCallback) c.Arguments [2];
				if (string.IsNullOrEmpty (linkageData))
					callback.OnError (BaseMfiEventCallback.TypeInvalidLinkageData, "linkage data is empty");
				else if (string.IsNullOrEmpty (otp))
					callback.OnError (BaseMfiEventCallback.TypeInvalidOtp, "one-time password is empty");
				else
					callback.OnSuccess (CardPeer (Issue (linkageData)));
				return null;
			});
			JniHost.Register (Mfi + "User", "getCardList.(Lcom/torvaria/mfc/mfi/CardListEventCallback;)V", c => {
				Card [] list;
				lock (chip)
					list = cards.Select (CardPeer).ToArray ();
				((_CardListEventCallback) c.Arguments [0]).OnSuccess (list);
				return null;
			});
			// The server's operation on a card (a sale written, a change) runs through the chip with the linkage data
			// the server hands out; a card the chip no longer holds, or empty linkage data, ends in the callback's error.
			JniHost.Register (Mfi + "Card", "access.(Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardAccessEventCallback;)V", c => {
				var callback = (_CardAccessEventCallback) c.Arguments [1];
				if (Operable (c, (string) c.Arguments [0], callback.OnError)) {
					Operate (Held (c), (string) c.Arguments [0]);
					callback.OnSuccess ();
				}
				return null;
			});
			JniHost.Register (Mfi + "Card", "delete.(Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardDeleteEventCallback;)V", c => {
				var callback = (_CardDeleteEventCallback) c.Arguments [1];
				if (Operable (c, (string) c.Arguments [0], callback.OnError)) {
					Delete (Held (c));
					callback.OnSuccess ();
				}
				return null;
			});
			JniHost.Register (Mfi + "Card", "delete.(Ljava/lang/String;Lcom/torvaria/mfc/mfi/CardReissuableDeleteEventCallback;)V", c => {
				var callback = (_CardReissuableDeleteEventCallback) c.Arguments [1];
				if (Operable (c, (string) c.Arguments [0], callback.OnError)) {
					Delete (Held (c));
					callback.OnSuccess (CardPeer (Held (c)));
				}
				return null;
			});
			JniHost.Register (Mfi + "Card", "getCardInfo.()Lcom/torvaria/mfc/mfi/CardInfo;", c => JniHost.Lookup (JniHost.NewObject (Mfi + "CardInfo", c.Target.Value)));
			const string info = Mfi + "CardInfo";
			JniHost.Register (info, "getCid.()Ljava/lang/String;", c => Held (c).Cid);
			JniHost.Register (info, "getCardPosition.()I", c => Held (c).CardPosition);
			JniHost.Register (info, "getCardStatus.()I", c => Held (c).CardStatus);
			JniHost.Register (info, "getTask.()I", c => Held (c).Task);
			JniHost.Register (info, "getReissuePossibility.()Z", c => false);
			JniHost.Register (info, "getWalletAppId.()Ljava/lang/String;", c => Android.App.Application.Context?.PackageName);
		}

		/// <summary>Issues a card: the new card is in the foreground (the one a reader selects), the others in the background.</summary>
		static ChipCard Issue (string linkageData)
		{
			lock (chip) {
				var serial = (cards.Count + 1).ToString ("D8");
				var idm = Hex (seId, linkageData, serial).Substring (0, 16);
				foreach (var held in cards)
					held.CardPosition = 1;
				var card = new ChipCard { IDm = idm, Cid = serial + idm, CardPosition = 0 };
				cards.Add (card);
				return card;
			}
		}

		/// <summary>Whether the chip can run an operation on the card: it still holds it and the linkage data is there.</summary>
		static bool Operable (JniCall c, string linkageData, Action<int, string> onError)
		{
			bool held;
			lock (chip)
				held = cards.Contains (Held (c));
			if (!held)
				onError (BaseMfiEventCallback.TypeCardNotExist, "the card is not on the chip");
			else if (string.IsNullOrEmpty (linkageData))
				onError (BaseMfiEventCallback.TypeInvalidLinkageData, "linkage data is empty");
			return held && !string.IsNullOrEmpty (linkageData);
		}

		/// <summary>Takes the card off the chip; the next card, if any, comes to the foreground.</summary>
		static void Delete (ChipCard card)
		{
			lock (chip) {
				cards.Remove (card);
				card.CardStatus = 3; // deleted
				card.CardPosition = 4; // not on the chip
				if (cards.Count > 0 && !cards.Any (x => x.CardPosition == 0))
					cards [0].CardPosition = 0;
			}
		}

		const int AccessCheck = 0x008B, SfLog = 0x090F, GateLog = 0x108F;
		/// <summary>Terminal kinds (byte 0 of a stored-fare log entry).</summary>
		public const int TerminalChargeMachine = 0x07, TerminalGate = 0x16, TerminalServer = 0x1F;
		/// <summary>Process kinds (byte 1 of a stored-fare log entry).</summary>
		public const int ProcessFare = 0x01, ProcessCharge = 0x02;

		/// <summary>A gate outside the phone reads the card: entering marks it in the station; leaving takes the fare
		/// from the balance, logged with the entry and exit stations. False (the gate stays shut) when the balance is short.</summary>
		public static bool Gate (string idm, bool enter, int line, int station, int fare, DateTime when)
		{
			lock (chip) {
				var card = OnChip (idm);
				if (!enter) {
					var balance = Balance (card);
					if (balance < fare)
						return false;
					var entry = Block (card, GateLog, 0);
					LogSf (card, TerminalGate, ProcessFare, when, entry [2], entry [3], line, station, balance - fare);
				}
				var gate = new byte [16];
				gate [0] = (byte) (enter ? 0x80 : 0);
				(gate [2], gate [3]) = ((byte) line, (byte) station);
				WriteDate (gate, 6, when);
				(gate [8], gate [9]) = (Bcd (when.Hour), Bcd (when.Minute));
				Push (card, GateLog, 3, gate);
				var check = Block (card, AccessCheck, 0);
				check [0] = (byte) (enter ? check [0] | 0x80 : check [0] & 0x7F);
				card.Blocks [(AccessCheck, 0)] = check;
				return true;
			}
		}

		/// <summary>Cash charged onto the card at a charge machine outside the phone.</summary>
		public static void Charge (string idm, int amount, DateTime when)
		{
			lock (chip)
				Credit (OnChip (idm), amount, TerminalChargeMachine, when);
		}

		/// <summary>The server's operation that the linkage data carries: "SFCHARGE-N-..." credits N yen; "SFUSE-n-..." and
		/// "BEEP-n-..." set (1) or clear (0) the attribute flags balance-usable-with-a-pass and low-balance gate notice.</summary>
		static void Operate (ChipCard card, string linkageData)
		{
			var parts = linkageData.Split ('-');
			if (parts.Length != 3 || !int.TryParse (parts [1], out var value))
				return;
			lock (chip)
				if (parts [0] == "SFCHARGE")
					Credit (card, value, TerminalServer, DateTime.Now);
				else if (parts [0] is "SFUSE" or "BEEP") {
					var check = Block (card, AccessCheck, 0);
					var bit = parts [0] == "SFUSE" ? 0x20 : 0x10;
					check [0] = (byte) (value == 1 ? check [0] | bit : check [0] & ~bit);
					card.Blocks [(AccessCheck, 0)] = check;
				}
		}

		static void Credit (ChipCard card, int amount, int terminal, DateTime when) =>
			LogSf (card, terminal, ProcessCharge, when, 0, 0, 0, 0, Balance (card) + amount);

		static ChipCard OnChip (string idm) => cards.FirstOrDefault (c => c.IDm == idm) ?? throw new ArgumentException ("the card is not on the chip", nameof (idm));

		static byte [] Block (ChipCard card, int service, int block) =>
			card.Blocks.TryGetValue ((service, block), out var held) ? (byte []) held.Clone () : new byte [16];

		static int Balance (ChipCard card)
		{
			var check = Block (card, AccessCheck, 0);
			return check [11] | (check [12] << 8);
		}

		/// <summary>A stored-fare log entry, and the balance after it in the attribute block.</summary>
		static void LogSf (ChipCard card, int terminal, int process, DateTime when, int inLine, int inStation, int outLine, int outStation, int balance)
		{
			var log = new byte [16];
			(log [0], log [1]) = ((byte) terminal, (byte) process);
			WriteDate (log, 4, when);
			(log [6], log [7], log [8], log [9]) = ((byte) inLine, (byte) inStation, (byte) outLine, (byte) outStation);
			(log [10], log [11]) = ((byte) balance, (byte) (balance >> 8));
			var serial = ++card.Serial;
			(log [12], log [13], log [14]) = ((byte) (serial >> 16), (byte) (serial >> 8), (byte) serial);
			Push (card, SfLog, 20, log);
			var check = Block (card, AccessCheck, 0);
			(check [11], check [12]) = ((byte) balance, (byte) (balance >> 8));
			card.Blocks [(AccessCheck, 0)] = check;
		}

		/// <summary>A cyclic service: the new entry is block 0, older ones move down, the oldest falls off.</summary>
		static void Push (ChipCard card, int service, int blocks, byte [] entry)
		{
			for (var i = blocks - 1; i > 0; i--)
				if (card.Blocks.TryGetValue ((service, i - 1), out var older))
					card.Blocks [(service, i)] = older;
			card.Blocks [(service, 0)] = entry;
		}

		/// <summary>A date as the card keeps it: 7 bits of year from 2000, 4 of month, 5 of day, high bit first.</summary>
		static void WriteDate (byte [] block, int at, DateTime date)
		{
			var bits = ((date.Year - 2000) << 9) | (date.Month << 5) | date.Day;
			(block [at], block [at + 1]) = ((byte) (bits >> 8), (byte) bits);
		}

		static byte Bcd (int value) => (byte) (((value / 10) << 4) | (value % 10));

		static Card CardPeer (ChipCard card) => (Card) JniHost.GetObject (JniHost.NewObject (Mfi + "Card", card), typeof (Card));

		static ChipCard Held (JniCall c) => (ChipCard) c.Target.Value;

		static object Select (JniCall c, int systemCode, Func<ChipCard, bool> which)
		{
			Require (c, "opened", FelicaException.TypeNotOpened);
			ChipCard card;
			lock (chip)
				card = systemCode == SystemCode0003 ? cards.FirstOrDefault (which) : null;
			if (card == null)
				throw new FelicaException (FelicaException.IdIoError, FelicaException.TypeSelectFailed);
			c.Target.Fields ["selected"] = card;
			return null;
		}

		static ChipCard Selected (JniCall c)
		{
			Require (c, "opened", FelicaException.TypeNotOpened);
			Require (c, "selected", FelicaException.TypeNotSelected);
			return (ChipCard) c.Target.Fields ["selected"];
		}

		// A block of a cyclic service (attribute 0x0C-0x0F) or a random one (0x08-0x0B), from what the card holds.
		static object Read (JniCall c)
		{
			var card = Selected (c);
			var blocks = JniHost.Lookup (((Java.Lang.Object) c.Arguments [0]).Handle).Value as List<object []> ?? new List<object []> ();
			var result = new List<JniObject> ();
			foreach (var b in blocks) {
				int service = (int) b [0], block = (int) b [1];
				byte [] bytes;
				lock (chip)
					bytes = card.Blocks.TryGetValue ((service, block), out var held) ? (byte []) held.Clone () : new byte [16];
				var cls = (service & 0x3F) >= 0x0C ? "com/torvaria/mfc/CyclicData" : "com/torvaria/mfc/RandomData";
				result.Add (JniHost.Lookup (JniHost.NewObject (cls, bytes)));
			}
			return result.ToArray ();
		}

		static bool Is (JniCall c, string state) => c.Target.Fields.TryGetValue (state, out var v) && v != null && !(v is false);

		static void Require (JniCall c, string state, int type)
		{
			if (!Is (c, state))
				throw new FelicaException (FelicaException.IdIllegalStateError, type);
		}

		static void Clear (JniCall c, params string [] states)
		{
			foreach (var s in states)
				c.Target.Fields.TryRemove (s, out _);
		}

		static string Hex (params string [] parts) => Convert.ToHexString (SHA256.HashData (Encoding.UTF8.GetBytes (string.Join ("\n", parts))));
	}
}
