// Stand-in for the app's own server: auto-charge of a card. The card's payment account comes from the payment
// service (SetACCustomer gives its access token, ReceiveACInsertAccountResult the account the app registered); a
// setting, change or stop is handed to the chip as linkage data and takes effect once the app reports the chip has it
// (CheckACDownLoadResult). The request status sends the app to the card-info input (new), to the setting's write
// (account registered: first set, or an extension within a month of its end) or to the amount change (set).
using BRIVAREN.WebAPI.CheckACDownLoadResult;

namespace NorsaRaServer
{
	public partial class NorsaRaServer
	{
		class AutoChargeSetting
		{
			public string Account;
			public bool OnChip;
			public int Amount = 3000, Threshold = 1000;
			public string GoodThru;
			public (eProcessCodeType Code, int Amount, int Threshold)? Pending;
		}

		readonly Dictionary<string, AutoChargeSetting> autoCharges = new ();

		AutoChargeSetting AutoChargeOf (string idm) =>
			autoCharges.TryGetValue (idm ?? "", out var s) ? s : autoCharges [idm ?? ""] = new AutoChargeSetting ();

		// The operator's rules for auto-charge amounts (yen).
		const int AutoChargeMin = 1000, AutoChargeMax = 10000, AutoChargeUnit = 1000, StoredFareMax = 20000;

		static bool Expiring (AutoChargeSetting s) =>
			DateTime.TryParseExact (s.GoodThru, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out var end) && end < DateTime.Now.AddMonths (1);

		string Stage (AutoChargeSetting s, eProcessCodeType code, int amount, int threshold)
		{
			if (s.Account == null)
				throw new ResultError ("5501", "オートチャージのクレジットカードが登録されていません。");
			if (amount < AutoChargeMin || amount > AutoChargeMax || amount % AutoChargeUnit != 0 || threshold < AutoChargeMin || threshold > AutoChargeMax || threshold + amount > StoredFareMax)
				throw new ResultError ("5501", "オートチャージの金額が正しくありません。");
			s.Pending = (code, amount, threshold);
			return Convert.ToHexString (System.Security.Cryptography.RandomNumberGenerator.GetBytes (16));
		}

		void RegisterAutoCharge ()
		{
			On<BRIVAREN.WebAPI.CheckACRequestStatus.RequestPayload, BRIVAREN.WebAPI.CheckACRequestStatus.ResponsePayload> ("/ac/ai/checkACRequestStatus", (h, p) => {
				var s = AutoChargeOf (h.IDm);
				return new () {
					// 00 set on the card; 03 the card's account is registered and the setting waits for the card (first
					// set, or an extension once its validity ends within a month); 02 new.
					RequestStatus = s.OnChip && !Expiring (s) ? "00" : s.Account != null ? "03" : "02",
					AutoChargeInfos = new () { new () { AutoChargeAmount = s.Amount, AutoChargeExecutionAmount = s.Threshold, GoodThru = s.GoodThru } },
					ControlInfos = new () { new () { ExecJudgeAmountFrom = AutoChargeMin, ExecJudgeAmountTo = AutoChargeMax, AutoChargeAmountFrom = AutoChargeMin,
						AutoChargeAmountTo = AutoChargeMax, Unit = AutoChargeUnit, StoresFareMax = StoredFareMax } },
				};
			});
			// Auto-charge is for a member's card.
			On<BRIVAREN.WebAPI.SetACCustomer.RequestPayload, BRIVAREN.WebAPI.SetACCustomer.ResponsePayload> ("/ac/ai/setACCustomer", (h, p) =>
				CardOf (h.IDm)?.UserNumber == null ? throw new ResultError ("5501", "会員登録したカードでお申し込みください。") :
				new () { CAccessToken = CustomerToken ("ac:" + h.IDm, renew: true) });
			On<BRIVAREN.WebAPI.ReceiveACInsertAccountResult.RequestPayload, BRIVAREN.WebAPI.ReceiveACInsertAccountResult.ResponsePayload> ("/ac/ai/receiveACInsertAccountResult", (h, p) => {
				if (!string.IsNullOrEmpty (p.AccountMethod))
					AutoChargeOf (h.IDm).Account = p.AccountMethod;
				return new ();
			});
			On<BRIVAREN.WebAPI.GetACSetting.RequestPayload, BRIVAREN.WebAPI.GetACSetting.ResponsePayload> ("/ac/ai/getACSetting", (h, p) => {
				var s = AutoChargeOf (h.IDm);
				return new () { LinkageData = Stage (s, eProcessCodeType.set, s.Amount, s.Threshold) };
			});
			On<BRIVAREN.WebAPI.UpdateACSetting.RequestPayload, BRIVAREN.WebAPI.UpdateACSetting.ResponsePayload> ("/ac/ai/updateACSetting", (h, p) =>
				new () { LinkageData = Stage (AutoChargeOf (h.IDm), eProcessCodeType.changeAmount, p.AutoChargeAmount, p.AutoChargeExecutionAmount) });
			On<BRIVAREN.WebAPI.DeleteACSetting.RequestPayload, BRIVAREN.WebAPI.DeleteACSetting.ResponsePayload> ("/ac/ai/deleteACSetting", (h, p) => {
				var s = AutoChargeOf (h.IDm);
				return new () { LinkageData = Stage (s, eProcessCodeType.stop, s.Amount, s.Threshold) };
			});
			// The chip has the setting: it takes effect (a stop leaves the card with none).
			On<RequestPayload, ResponsePayload> ("/ac/ai/checkACDownLoadResult", (h, p) => {
				var s = AutoChargeOf (h.IDm);
				if (s.Pending is not { } pending || pending.Code != p.ProcessCode)
					throw new ResultError ("5501", "オートチャージの処理が見つかりません。");
				s.Pending = null;
				s.OnChip = pending.Code != eProcessCodeType.stop;
				(s.Amount, s.Threshold) = (pending.Amount, pending.Threshold);
				s.GoodThru = s.OnChip ? DateTime.Now.AddYears (1).ToString ("yyyyMMdd") : null;
				return new () { AutoChargeAmount = s.Amount, AutoChargeExecutionAmount = s.Threshold, GoodThru = s.GoodThru,
					TotalOfDayResult = eChargeResultType.notExcess, TotalOfMonthResult = eChargeResultType.notExcess };
			});
		}
	}
}
