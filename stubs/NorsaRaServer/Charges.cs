// Stand-in for the app's own server: stored-fare (SF) charge by credit card. A charge on the member's registered card
// first passes the card issuer's 3-D Secure step (the payment check opens the transaction, the issuer's page
// /creditCardPayment/threeDSecure authenticates the holder with the member's password and hands the app an auth id),
// then SFAIStoredFare.aspx takes the charge and answers a Mesia script that loads its chip step: seAccessStart
// (ADSC-101) with linkage data for the chip; once the app has run it on the chip it asks GPSEAccessFinishWait.aspx,
// which answers the charged amount and the balance after it; a card inside a station's gates gets the charge booked for
// the next day (NextDaySFComplete). Point charge: getCorporateToken gives a token for an
// operator's point page (/point/terms/{operator}), which exchanges points for stored fare; pointChargeCompleteWait
// answers once the exchange is there.
using BRIVAREN.WebAPI;
using Newtonsoft.Json;
using ThreeDS = BRIVAREN.WebAPI.ThreeDSAuthenticationPaymentCheck;

namespace NorsaRaServer
{
	public partial class NorsaRaServer
	{
		/// <summary>A 3-D Secure transaction for a charge: opened by the payment check, authenticated on the issuer's page.</summary>
		class ThreeDSecure
		{
			public string TransId, IDm, Account, AuthId;
			public int Amount;
		}

		/// <summary>A charge paid by credit card, handed to the chip as linkage data until the app reports the chip has it.</summary>
		public class Charge
		{
			public string Id, IDm, Account, LinkageData;
			public int Amount, BalanceAfter;
			/// <summary>Sent: the linkage data went to the app for the chip; OnChip: the app reported the chip has it;
			/// NextDay: the card was inside a station's gates, so the charge is booked for the next day instead.</summary>
			public bool Sent, OnChip, NextDay;
		}

		/// <summary>Points a member exchanged for stored fare on an operator's page, until the app confirms the charge.</summary>
		public class PointCharge
		{
			public string IDm, Operator;
			public int Points;
			public bool Confirmed;
		}

		/// <summary>getCorporateToken's request as it travels (BRIVAREN's payload sends the operator by a read-only name).</summary>
		class CorporateTokenRequest
		{
			[JsonProperty ("corporateCode")] public string CorporateCode;
			[JsonProperty ("balance")] public string Balance;
		}

		readonly Dictionary<string, ThreeDSecure> threeDSecures = new ();
		/// <summary>Corporate tokens handed to the operators' pages: the card, the operator, the card's balance.</summary>
		readonly Dictionary<string, (string IDm, string Operator, int Balance)> corporateTokens = new ();
		/// <summary>The point charges taken, oldest first.</summary>
		public List<PointCharge> PointCharges { get; } = new List<PointCharge> ();
		/// <summary>The SF charges taken, oldest first.</summary>
		public List<Charge> Charges { get; } = new List<Charge> ();

		/// <summary>The amounts the app's charge screens offer (yen): 500, then 1,000 steps up to 10,000 for one charge.</summary>
		static bool Offered (int amount) => amount == 500 || amount >= 1000 && amount <= 10000 && amount % 1000 == 0;

		partial void RegisterCharges ()
		{
			// A credit-card SF charge needs the holder's 3-D Secure authentication: the payment check (the card must
			// be the member's, WebApi.cs) opens the transaction; other payments go on as that check answers them.
			var paymentCheck = webApi ["/si/ai/threeDSAuthenticationPaymentCheck"];
			webApi ["/si/ai/threeDSAuthenticationPaymentCheck"] = json => {
				var request = JsonConvert.DeserializeObject<WebAPIRequest<ThreeDS.RequestPayload>> (json);
				var reply = paymentCheck (json);
				if (request.Payload?.PurchaseType != ThreeDS.ePurchaseType.SFCharge || request.Payload.ChargedAmount is not int amount)
					return reply;
				var response = JsonConvert.DeserializeObject<WebAPIResponse<ThreeDS.ResponsePayload>> (reply);
				if (response.Header.ResultCode != "0000")
					return reply;
				threeDSecures [response.Payload.TransId] = new ThreeDSecure {
					TransId = response.Payload.TransId, IDm = request.Header.IDm, Account = request.Payload.AccountMethod, Amount = amount };
				response.Payload.ThreeDSAuthFlag = "1";
				return JsonConvert.SerializeObject (response);
			};
			pages ["/creditCardPayment/threeDSecure"] = ThreeDSecurePage;

			forms ["/ai/sf/SFAIStoredFare.aspx"] = (form, query) => {
				switch (Field (form, "SF_ButtonID") ?? Field (query, "SF_ButtonID")) {
				case "SFCreditCharge":
					return CreditCharge (form);
				case "SFCreditChargeAccess":
					// The charge's chip step: the chip runs the linkage data for the card; a card inside a station's
					// gates (as the chip tells the script) can't take it now, so it is booked for the next day.
					var charge = Charges.FirstOrDefault (c => c.Id == Field (query, "SF_ChargeId") && !c.Sent && !c.NextDay);
					if (charge == null)
						return Message ("ES0102", "チャージ処理が見つかりません。");
					if (Field (query, "SF_InStation") == "1") {
						charge.NextDay = true;
						return Contents (("CM_ScreenID", "NextDaySFComplete"));
					}
					charge.Sent = true;
					return Contents (("CM_ScreenID", "ADSC-101"), ("KH_BusinessID", "1"), ("KH_LinkageData", charge.LinkageData));
				default:
					return null;
				}
			};

			// Point charge: a corporate token for the operator's page (the operator the app names, the card's balance),
			// the operator's page (the settings' point WebView URL per operator) exchanges points for stored fare, and
			// the app then waits until the server has the charge.
			On<CorporateTokenRequest, BRIVAREN.WebAPI.GetCorporateToken.ResponsePayload> ("/ai/pc/getCorporateToken", (h, p) => {
				if (CardOf (h.IDm) == null || !int.TryParse (p.Balance, out var balance))
					throw new ResultError ("5501", "カードが見つかりません。");
				var token = Guid.NewGuid ().ToString ("N");
				corporateTokens [token] = (h.IDm, p.CorporateCode, balance);
				return new () { CorporateToken = token };
			});
			// Each operator's page (the settings' point WebView URL) takes the tokens given for its name as BRIVAREN declares it.
			foreach (var op in Enum.GetNames<BRIVAREN.WebAPI.GetCorporateToken.eCorporateCode> ())
				pages [$"/point/terms/{op.ToLowerInvariant ()}"] = query => PointPage (op, query);
			On<BRIVAREN.WebAPI.PointChargeCompleteWait.RequestPayload, BRIVAREN.WebAPI.PointChargeCompleteWait.ResponsePayload> ("/ai/pc/pointChargeCompleteWait", (h, p) => {
				// 9000: not yet (the app asks again).
				var charge = PointCharges.FirstOrDefault (c => c.IDm == h.IDm && !c.Confirmed) ?? throw new ResultError ("9000", "ポイントチャージの完了を確認できません。");
				charge.Confirmed = true;
				return new ();
			});

			// The chip has the charge (the app asks once its access is done): the charged amount and the balance after it.
			forms.TryGetValue ("/kh/cm/GPSEAccessFinishWait.aspx", out var otherWait);
			forms ["/kh/cm/GPSEAccessFinishWait.aspx"] = (form, query) => {
				var charge = Charges.LastOrDefault (c => c.Sent && !c.OnChip);
				if (charge == null)
					return otherWait?.Invoke (form, query) ?? Message ("ES0102", "チャージ処理が見つかりません。");
				charge.OnChip = true;
				return Contents (("CM_ScreenID", "ADSC-102"), ("SF_ChargedAmount", charge.Amount.ToString ()), ("SF_BalanceAfterCharge", charge.BalanceAfter.ToString ()));
			};
		}

		/// <summary>The charge: the member's card, an amount the card can take, the holder authenticated for it.</summary>
		string CreditCharge (Dictionary<string, string> form)
		{
			var idm = Field (form, "SF_IDm");
			var account = Field (form, "SF_AccountMethod");
			var owner = CardOf (idm)?.UserNumber;
			if (!(owner != null && CreditCards.TryGetValue (owner, out var cards) && cards.Any (c => c.AccountId == account)))
				return Message ("ES0103", "お支払いのクレジットカードが登録されていません。");
			if (string.IsNullOrEmpty (Field (form, "SF_OnetimeAccountToken")))
				return Message ("ES0104", "お支払いのクレジットカードを確認できません。");
			if (!int.TryParse (Field (form, "SF_ChargedAmount"), out var amount) || !int.TryParse (Field (form, "SF_Balance"), out var balance) ||
				!Offered (amount) || balance + amount > StoredFareMax)
				return Message ("ES0105", $"チャージできない金額です（500円または1,000円単位で10,000円まで、チャージ後の残高{StoredFareMax:#,0}円まで）。");
			var auth = threeDSecures.Values.FirstOrDefault (t => t.AuthId != null && t.AuthId == Field (form, "SF_ThreeDSAuthId"));
			if (auth == null || auth.IDm != idm || auth.Account != account || auth.Amount != amount)
				return Message ("ES0106", "クレジットカードの本人認証が完了していません。");
			threeDSecures.Remove (auth.TransId);
			var charge = new Charge {
				Id = Guid.NewGuid ().ToString ("N"), IDm = idm, Account = account, Amount = amount, BalanceAfter = balance + amount,
				LinkageData = $"SFCHARGE-{amount}-{Convert.ToHexString (System.Security.Cryptography.RandomNumberGenerator.GetBytes (16))}",
			};
			Charges.Add (charge);
			// A Mesia script: the app's Mesia client asks the chip whether the card is inside a station's gates and loads
			// the chip step at once.
			return "<?xml version=\"1.0\" encoding=\"Shift_JIS\"?><script><getPunchingState name=\"SF_InStation\" type=\"local\"/>" +
				$"<submit action=\"{BaseUrl}/frms/ai/sf/SFAIStoredFare.aspx?SF_ButtonID=SFCreditChargeAccess&amp;SF_ChargeId={charge.Id}\" method=\"get\"><with-param name=\"SF_InStation\"/></submit></script>";
		}

		/// <summary>
		/// An operator's point-charge page: its terms with no token; for the corporate token the app posts, a form for the
		/// points to exchange (1 point = 1 yen, up to what the card can take); the exchange is handed to the app's bridge.
		/// </summary>
		string PointPage (string op, Dictionary<string, string> query)
		{
			const string bridge = "BRIVARENPoint";
			var token = Field (query, "corporateToken");
			if (token == null)
				return "<html><body><h1>ポイントチャージ規約</h1><p>交換したポイントは1ポイント1円としてカードのチャージ残高になります。</p></body></html>";
			if (!corporateTokens.TryGetValue (token, out var t) || t.Operator != op)
				return $"<html><body><p>手続きを確認できません。</p><script>{bridge}.error(\"手続きを確認できません。\")</script></body></html>";
			var room = StoredFareMax - t.Balance;
			var points = Field (query, "points");
			if (points == null)
				return $"<html><body><h1>ポイントチャージ</h1><p>チャージできる上限 {room:#,0}円</p><form method=\"post\">" +
					$"<input type=\"hidden\" name=\"corporateToken\" value=\"{E (token)}\"/><input type=\"text\" name=\"points\"/><input type=\"submit\" value=\"交換する\"/></form></body></html>";
			if (!int.TryParse (points, out var p) || p < 1 || p > room)
				return $"<html><body><p>交換するポイントが正しくありません。</p><script>{bridge}.error(\"交換するポイントが正しくありません。\")</script></body></html>";
			corporateTokens.Remove (token);
			PointCharges.Add (new PointCharge { IDm = t.IDm, Operator = op, Points = p });
			return $"<html><body><p>{p:#,0}ポイントを交換しました。</p><script>{bridge}.success()</script></body></html>";
		}

		/// <summary>
		/// The card issuer's 3-D Secure page: for the transaction the app names, a form for the holder's password; the
		/// member's password authenticates (the script hands the auth id to the app's bridge), a wrong one can be retried.
		/// </summary>
		string ThreeDSecurePage (Dictionary<string, string> query)
		{
			const string bridge = "BRIVARENCreditThreeDSecure";
			var id = Field (query, "TransID");
			if (id == null || !threeDSecures.TryGetValue (id, out var t) || t.AuthId != null || Field (query, "AccountMethod") != t.Account)
				return $"<html><body><p>取引が見つかりません。</p><script>{bridge}.unrecoverableError(\"取引が見つかりません。\")</script></body></html>";
			var password = Field (query, "password");
			if (password == null)
				return $"<html><body><h1>本人認証</h1><p>ご利用金額 {t.Amount:#,0}円</p><form method=\"get\">" +
					$"<input type=\"hidden\" name=\"TransID\" value=\"{E (t.TransId)}\"/><input type=\"hidden\" name=\"AccountMethod\" value=\"{E (t.Account)}\"/>" +
					"<input type=\"password\" name=\"password\"/><input type=\"submit\" value=\"認証する\"/></form></body></html>";
			var member = Members.FirstOrDefault (m => m.UserNumber == CardOf (t.IDm)?.UserNumber);
			if (member == null || member.Password != password)
				return $"<html><body><p>パスワードが正しくありません。</p><script>{bridge}.recoverableError(\"パスワードが正しくありません。\")</script></body></html>";
			t.AuthId = Guid.NewGuid ().ToString ("N");
			return $"<html><body><p>本人認証が完了しました。</p><script>{bridge}.success(\"{t.AuthId}\")</script></body></html>";
		}
	}
}
