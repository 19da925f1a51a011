// Stand-in for the app's own server: a card's own services. The stored-fare history (getTicketInfo's usageHistory)
// is read from the log the app sends as read from the chip; bus points are those the bus operator's centre credited
// to the card (the operator's side: AwardBusPoints), handed over with linkage data for the chip; the member menu's
// stored-fare use and gate notice settings are flags on the card, written by the chip's step (seAccessStart with
// "SFUSE-n-..." / "BEEP-n-..." linkage data, then GPSEAccessFinishWait); a card is deleted from the member menu (a
// confirmation page, then the delete-complete screen ADSC-999 and deleteCard's linkage data for the chip); a media
// change (the member's card moved onto this phone) asks for the old card's number on a page and then issues the
// card for the member.

namespace NorsaRaServer
{
	public partial class NorsaRaServer
	{
		public class BusPoints
		{
			public DateTime Since;
			public int Points;
			/// <summary>When a bonus ticket was given, and what is left of it.</summary>
			public DateTime? Issued;
			public int Balance;
		}

		/// <summary>Bus points per card IDm, as the bus operator's centre credits them.</summary>
		public Dictionary<string, BusPoints> BusPointsOf { get; } = new ();

		/// <summary>The bus operator's centre credits points for the card's bus rides.</summary>
		public void AwardBusPoints (string idm, int points)
		{
			lock (gate) {
				if (!BusPointsOf.TryGetValue (idm, out var account))
					BusPointsOf [idm] = account = new BusPoints { Since = DateTime.Today };
				account.Points += points;
			}
		}

		/// <summary>Cards whose deletion the member confirmed on the member menu, waiting for deleteCard.</summary>
		readonly HashSet<string> deleting = new ();
		/// <summary>Cards whose balance may be used outside a pass's section, and cards whose gate tells of a low balance.</summary>
		readonly HashSet<string> sfUseOn = new (), gateBeepOn = new ();
		/// <summary>A setting sent to the chip, until the app reports its access done.</summary>
		(string IDm, string Flag)? settingOnChip;
		/// <summary>Cards that asked for their bus points' linkage data.</summary>
		readonly HashSet<string> busTokutenAsked = new ();

		partial void RegisterCards ()
		{
			On<BRIVAREN.WebAPI.GetBusTokuten.RequestPayload, BRIVAREN.WebAPI.GetBusTokuten.ResponsePayload> ("/ai/bt/getBusTokuten", (h, p) => new () {
				CardInfos = p.CardInfos.Select (c => {
					if (Known (c.IDm, c.Cid) == null)
						throw new ResultError ("3001", "カード情報が見つかりません。");
					busTokutenAsked.Add (c.IDm);
					return new BRIVAREN.WebAPI.GetBusTokuten.ResponseCardInfo { IDm = c.IDm, Cid = c.Cid, LinkageData = Convert.ToHexString (System.Security.Cryptography.RandomNumberGenerator.GetBytes (16)) };
				}).ToList (),
			});
			// A card with no points has no busPoint (the app says so). No date is 1900-01-01.
			On<BRIVAREN.WebAPI.GetBusTokutenComplete.RequestPayload, BRIVAREN.WebAPI.GetBusTokutenComplete.ResponsePayload> ("/ai/bt/getBusTokutenComplete", (h, p) => new () {
				CardInfos = p.CardInfos.Select (c => {
					if (!busTokutenAsked.Remove (c.IDm))
						throw new ResultError ("3001", "バス特典の照会が開始されていません。");
					return new BRIVAREN.WebAPI.GetBusTokutenComplete.ResponseCardInfo {
						IDm = c.IDm, Cid = c.Cid,
						BusPoint = BusPointsOf.TryGetValue (c.IDm, out var b) ? new BRIVAREN.WebAPI.GetBusTokutenComplete.BusPoint {
							StartDate = b.Since, Point = b.Points, IssuedDate = b.Issued ?? new DateTime (1900, 1, 1), Balance = b.Balance } : null,
					};
				}).ToList (),
			});

			// The card the member confirmed for deletion: linkage data for the chip to take it off; the server forgets it.
			On<BRIVAREN.WebAPI.DeleteCard.RequestPayload, BRIVAREN.WebAPI.DeleteCard.ResponsePayload> ("/va/sp/deleteCard", (h, p) => {
				if (!deleting.Remove (h.IDm ?? ""))
					throw new ResultError ("3003", "カード削除の手続きがありません。");
				Cards.RemoveAll (c => c.IDm == h.IDm);
				return new () { LinkageData = Convert.ToHexString (System.Security.Cryptography.RandomNumberGenerator.GetBytes (16)) };
			});

			// Member menu: card deletion (a page to confirm, then the delete-complete screen); the other entries as before.
			var menu = forms ["/ai/mm/MMAIMemberManage.aspx"];
			forms ["/ai/mm/MMAIMemberManage.aspx"] = (form, query) => {
				var card = CardOf (Field (form, "MM_IDm"));
				if (card?.UserNumber == null)
					return menu (form, query);
				switch (Field (form, "MM_ButtonID")) {
				case "MMDeleteCard":
					return Page ("カードの削除", $"<p>「{E (card.Name)}」をこの携帯電話から削除し、デポジットを払い戻します。</p>" +
						$"<form action=\"/frms/ai/mm/MMAIMemberManage.aspx\" method=\"post\"><input type=\"hidden\" name=\"MM_IDm\" value=\"{card.IDm}\"/>" +
						"<input type=\"hidden\" name=\"MM_ButtonID\" value=\"MMDeleteCardConfirm\"/><input type=\"submit\" value=\"削除する\"/></form>");
				case "MMDeleteCardConfirm":
					deleting.Add (card.IDm);
					return Contents (("CM_ScreenID", "ADSC-999"));
				case "MMSfUseSettings":
				case "MMGateBeepSettings":
					var sfUse = Field (form, "MM_ButtonID") == "MMSfUseSettings";
					var on = (sfUse ? sfUseOn : gateBeepOn).Contains (card.IDm);
					return Page (sfUse ? "定期券区間外の残額利用" : "残額不足の改札通知", $"<p>現在の設定: {(on ? "する" : "しない")}</p>" +
						$"<form action=\"/frms/ai/mm/MMAIMemberManage.aspx\" method=\"post\"><input type=\"hidden\" name=\"MM_IDm\" value=\"{card.IDm}\"/>" +
						$"<input type=\"hidden\" name=\"MM_ButtonID\" value=\"{Field (form, "MM_ButtonID")}Update\"/>" +
						"<select name=\"Setting\"><option value=\"1\">する</option><option value=\"0\">しない</option></select><input type=\"submit\" value=\"設定する\"/></form>");
				case "MMSfUseSettingsUpdate":
				case "MMGateBeepSettingsUpdate":
					// The setting is the card's own (a flag on the chip): the chip's step carries it, kept here once done.
					var flag = $"{(Field (form, "MM_ButtonID") == "MMSfUseSettingsUpdate" ? "SFUSE" : "BEEP")}-{(Field (form, "Setting") == "1" ? 1 : 0)}";
					settingOnChip = (card.IDm, flag);
					return Contents (("CM_ScreenID", "ADSC-101"), ("KH_BusinessID", "2"),
						("KH_LinkageData", $"{flag}-{Convert.ToHexString (System.Security.Cryptography.RandomNumberGenerator.GetBytes (16))}"));
				default:
					return menu (form, query);
				}
			};

			// The chip has the setting (the app asks once its access is done): kept for the card, back to the app's screen.
			forms ["/kh/cm/GPSEAccessFinishWait.aspx"] = (form, query) => {
				if (settingOnChip is not (string idm, string flag))
					return Message ("ES0006", "処理が見つかりません。");
				settingOnChip = null;
				var set = flag.StartsWith ("SFUSE") ? sfUseOn : gateBeepOn;
				if (flag.EndsWith ("-1"))
					set.Add (idm);
				else
					set.Remove (idm);
				return Contents (("CM_ScreenID", "CNR006_Back"));
			};

			// Media change: the page asks for the member's old card; once given, the member's user number for the card
			// the app then issues on this phone.
			forms ["/va/me/MEUserCardInfoInput.aspx"] = (form, query) => {
				var session = Field (query, "Session") ?? "";
				var member = sessions.TryGetValue (session, out var n) && n != null ? n : null;
				if (member == null)
					return Message ("ES0005", "会員登録の手続きからやり直してください。");
				if (!string.IsNullOrWhiteSpace (Field (form, "ME_CardNumber")))
					return Contents (("CM_ScreenID", "MEUserCardInfoGetFromFobNoticeOnDisplay"), ("VA_UserNumber", member));
				return Page ("お手持ちのカード", (form.ContainsKey ("ME_CardNumber") ? "<p>カード番号を入力してください。</p>" : "") +
					$"<form action=\"/frms/va/me/MEUserCardInfoInput.aspx?Session={session}\" method=\"post\"><p>お手持ちのカードの番号</p>" +
					"<input type=\"text\" name=\"ME_CardNumber\" value=\"\"/><input type=\"submit\" value=\"次へ\"/></form>");
			};
		}

		/// <summary>The number printed on a card, from its CID: 17 characters.</summary>
		static string CardNumberOf (string cid) => cid == null || cid.Length < 15 ? "" : "PB" + cid.Substring (cid.Length - 15);

		/// <summary>The stored-fare history the app read from the chip (the 090F log blocks as hex, newest first), as
		/// display rows: date, terminal and process, stations, balance after and the change from the entry before.</summary>
		static List<BRIVAREN.WebAPI.getTicketInfo.UsageHistory> UsageHistoryOf (string historyData)
		{
			var history = new BRIVAREN.WebAPI.getTicketInfo.UsageHistory { RirekihyojiData = new () };
			if (string.IsNullOrEmpty (historyData) || historyData.Length % 32 != 0) {
				history.ErrorMessage = "カードの利用履歴を読み取れませんでした。";
				return new () { history };
			}
			var blocks = Convert.FromHexString (historyData).Chunk (16).Where (b => b.Any (x => x != 0)).ToList ();
			for (var i = 0; i < blocks.Count; i++) {
				var b = blocks [i];
				var bits = (b [4] << 8) | b [5];
				int balance = b [10] | (b [11] << 8);
				var before = i + 1 < blocks.Count ? blocks [i + 1] [10] | (blocks [i + 1] [11] << 8) : (int?) null;
				history.RirekihyojiData.Add (new BRIVAREN.WebAPI.getTicketInfo.RirekihyojiDatum {
					Tsukihi = $"{2000 + (bits >> 9)}/{(bits >> 5) & 0x0F:D2}/{bits & 0x1F:D2}",
					Syubetsu1 = b [0] switch { 0x07 => "券売機", 0x16 => "改札機", 0x1F => "モバイル", _ => $"端末{b [0]:X2}" },
					Syubetsu2 = b [1] switch { 0x01 => "運賃支払", 0x02 => "チャージ", _ => $"処理{b [1]:X2}" },
					Ekimei1 = Station (b [6], b [7]), Ekimei2 = Station (b [8], b [9]),
					Zangaku = $"&yen;{balance:#,0}", Sagaku = before is int was ? $"{balance - was:+#,0;-#,0;0}" : "",
				});
			}
			history.SfHistoryCount = history.RirekihyojiData.Count;
			return new () { history };
		}

		/// <summary>The operator's stations by line and station code (line 1: the operator's railway).</summary>
		static string Station (int line, int station) => (line, station) switch {
			(0, 0) => "",
			(1, >= 1 and <= 6) => new [] { "中央", "港町", "北町", "南町", "東町", "西町" } [station - 1],
			_ => $"{line:X2}-{station:X2}",
		};
	}
}
