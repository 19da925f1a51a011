// Stand-in for the app's own server: a pass paid by token payment, with a credit card the member types in for it.
// - getAuthInfoForTokenConv opens a token transaction for the card (IDm) and the pass it is about to buy (its priced
//   quote): the transaction's id, the merchant's id and a key for the tokenizer, and 3-D Secure for a payment of
//   30,000 yen or more;
// - the tokenizer page (the settings' paymentToken.tokenizeWebViewURL, which the app loads with ?TransID= in a hidden
//   WebView): its script reads the merchant's id, the key and the card from the app's bridge (BRIVARENToken) and submits
//   them to the page; the reply hands the bridge a token for a good card in the holder's name sent, or the error;
// - the 3-D Secure page (paymentToken.threeDSecureWebViewURL, posted TransID and the token as CardInfo): the member's
//   password authenticates the holder (as on the credit-card 3-D Secure page) and the auth id goes to the app's bridge
//   (BRIVARENThreeDSecure);
// - passPurchase paid by token: the token must be the card's, and authenticated where its transaction asked for it;
//   the pass is sold (Passes.cs) as paid with the tokenized card.
using BRIVAREN.WebAPI;
using Newtonsoft.Json;
using AuthInfo = BRIVAREN.WebAPI.GetAuthInfoForTokenConv;
using Purchase = BRIVAREN.WebAPI.PassPurchase;

namespace NorsaRaServer
{
	public partial class NorsaRaServer
	{
		/// <summary>A token transaction: opened for a card's payment, its card tokenized once, authenticated when it asks for 3-D Secure.</summary>
		class TokenTransaction
		{
			public string TransId = Guid.NewGuid ().ToString ("N"), TokenKey = Guid.NewGuid ().ToString ("N");
			public string IDm, HolderName, Token, LastDigits, AuthId;
			public long Amount;
			public bool ThreeDSecure;
		}

		readonly Dictionary<string, TokenTransaction> tokenTransactions = new ();
		const string TokenMerchantId = "NORSARA-TEIKI";
		/// <summary>The smallest payment for which the holder is asked for 3-D Secure.</summary>
		const long TokenThreeDSecureFrom = 30000;

		partial void RegisterTokenPayment ()
		{
			On<AuthInfo.RequestPayload, AuthInfo.ResponsePayload> ("/si/ai/getAuthInfoForTokenConv", (h, p) => {
				var quote = quotes.Values.LastOrDefault (q => q.Pass.IDm == h.IDm && q.Priced) ?? throw new ResultError ("5501", "購入する定期券がありません。");
				var t = new TokenTransaction { IDm = h.IDm, HolderName = p.CardholderName, Amount = quote.Pass.Fare, ThreeDSecure = quote.Pass.Fare >= TokenThreeDSecureFrom };
				tokenTransactions [t.TransId] = t;
				return new () { TokenTransId = t.TransId, MerchantId = TokenMerchantId, TokenKey = t.TokenKey, ThreeDSAuthFlag = t.ThreeDSecure ? "1" : "0" };
			});
			pages ["/paymentToken/tokenize"] = TokenizerPage;
			pages ["/paymentToken/threeDSecure"] = TokenThreeDSecurePage;

			var purchase = webApi ["/kh/tk/passPurchase"];
			webApi ["/kh/tk/passPurchase"] = json => {
				var request = ReadRequest<Purchase.RequestPayload> (json);
				var s = request.Payload?.SettlementInformation;
				if (s?.SettlementMode != Purchase.eSettlementMode.TokenPayment)
					return purchase (json);
				var t = tokenTransactions.Values.FirstOrDefault (x => x.Token != null && x.Token == s.CreditCardToken && x.IDm == request.Header.IDm);
				var error = t == null ? "お支払いのカードを確認できません。" : t.ThreeDSecure && (t.AuthId == null || t.AuthId != s.ThreeDSAuthId) ? "クレジットカードの本人認証が完了していません。" : null;
				if (error != null)
					return JsonConvert.SerializeObject (new WebAPIResponse<Purchase.ResponsePayload> { Header = { AuthTicket = request.Header.AuthTicket, ResultCode = "5504", ResultMessage = error } });
				var reply = purchase (json);
				var sale = JsonConvert.DeserializeObject<WebAPIResponse<Purchase.ResponsePayload>> (reply);
				if (sale.Header.ResultCode == "0000" && quotes.TryGetValue (sale.Payload.OperationBusinessId, out var quote)) {
					quote.PaidWith = t.LastDigits;
					tokenTransactions.Remove (t.TransId);
				}
				return reply;
			};
		}

		/// <summary>A page whose script hands the app's bridge one call.</summary>
		static string BridgeCall (string text, string bridge, string method, string arg) =>
			$"<html><body><p>{E (text)}</p><script>{bridge}.{method}(\"{E (arg)}\")</script></body></html>";

		/// <summary>The tokenizer: for the transaction named, a form its script fills from the app's bridge; the card posted, a token or the error.</summary>
		string TokenizerPage (Dictionary<string, string> query)
		{
			const string bridge = "BRIVARENToken";
			if (!tokenTransactions.TryGetValue (Field (query, "TransID") ?? "", out var t) || t.Token != null)
				return BridgeCall ("取引が見つかりません。", bridge, "unrecoverableError", "取引が見つかりません。");
			if (Field (query, "card") is not string json)
				return "<html><body><form method=\"post\"><input type=\"hidden\" name=\"merchantId\"/><input type=\"hidden\" name=\"tokenKey\"/><input type=\"hidden\" name=\"card\"/></form>" +
					$"<script>var f = document.forms[0]; f.merchantId.value = {bridge}.getMerchantId(); f.tokenKey.value = {bridge}.getTokenKey(); " +
					$"f.card.value = {bridge}.getCardObject(); f.submit();</script></body></html>";
			if (Field (query, "merchantId") != TokenMerchantId || Field (query, "tokenKey") != t.TokenKey)
				return BridgeCall ("加盟店を確認できません。", bridge, "unrecoverableError", "加盟店を確認できません。");
			var card = JsonConvert.DeserializeObject<Dictionary<string, string>> (json) ?? new ();
			var number = card.GetValueOrDefault ("card_number") ?? "";
			var expiry = int.TryParse (card.GetValueOrDefault ("expire_month"), out var month) && month is >= 1 and <= 12 && int.TryParse (card.GetValueOrDefault ("expire_year"), out var year)
				? new DateTime (2000 + year % 100, month, 1).AddMonths (1) : DateTime.MinValue;
			var error = number.Length is < 14 or > 16 || !number.All (char.IsDigit) || !Luhn (number) ? "カード番号が正しくありません。"
				: expiry <= DateTime.Today ? "有効期限が正しくないか、切れています。"
				: card.GetValueOrDefault ("cvc") is not { Length: 3 or 4 } cvc || !cvc.All (char.IsDigit) ? "セキュリティコードが正しくありません。"
				: string.IsNullOrWhiteSpace (card.GetValueOrDefault ("name")) || card ["name"] != t.HolderName ? "カード名義が正しくありません。" : null;
			if (error != null)
				return BridgeCall (error, bridge, "recoverableError", error);
			(t.Token, t.LastDigits) = (Guid.NewGuid ().ToString ("N"), number.Substring (number.Length - 4));
			return BridgeCall ("カード情報を確認しました。", bridge, "success", t.Token);
		}

		/// <summary>The card number's check digit (Luhn).</summary>
		static bool Luhn (string number) =>
			number.Reverse ().Select ((c, i) => (c - '0') * (i % 2 + 1)).Sum (d => d / 10 + d % 10) % 10 == 0;

		/// <summary>The 3-D Secure page of a token transaction: a form for the holder's password; the member's password authenticates, a wrong one can be retried.</summary>
		string TokenThreeDSecurePage (Dictionary<string, string> query)
		{
			const string bridge = "BRIVARENThreeDSecure";
			if (!tokenTransactions.TryGetValue (Field (query, "TransID") ?? "", out var t) || !t.ThreeDSecure || t.Token == null || t.Token != Field (query, "CardInfo") || t.AuthId != null)
				return BridgeCall ("取引が見つかりません。", bridge, "unrecoverableError", "取引が見つかりません。");
			var password = Field (query, "password");
			if (password == null)
				return $"<html><body><h1>本人認証</h1><p>カード ****{E (t.LastDigits)} ご利用金額 {t.Amount:#,0}円</p><form method=\"post\">" +
					"<input type=\"password\" name=\"password\"/><input type=\"submit\" value=\"認証する\"/></form></body></html>";
			if (Members.FirstOrDefault (m => m.UserNumber == CardOf (t.IDm)?.UserNumber)?.Password != password)
				return BridgeCall ("パスワードが正しくありません。", bridge, "recoverableError", "パスワードが正しくありません。");
			t.AuthId = Guid.NewGuid ().ToString ("N");
			return BridgeCall ("本人認証が完了しました。", bridge, "success", t.AuthId);
		}
	}
}
