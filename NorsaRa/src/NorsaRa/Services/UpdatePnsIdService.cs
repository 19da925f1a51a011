/*
 * Registers the device's Firebase push token with the server together with the list of card IDms,
 * and avoids repeat sends when the list has not changed. Callers use JudgeNeedUpdatePnsId to
 * decide and UpdatePnsIdAsync to send. Both go through an injected IIdmListHolderForUpdatePnsId,
 * which keeps the last list sent successfully, in sorted order. Sending fetches the token, builds
 * the request with empty header fields and records the list only after the server call returns.
 */
using Android.Gms.Extensions;
using Firebase.Messaging;
using BRIVAREN.Interfaces;
using BRIVAREN.Repositorys;
using BRIVAREN.Util;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.UpdatePnsId;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace NorsaRa.Services
{
	/// <summary>
	/// アプリ固有Push通知用リクエスト送信IDを管理するクラス
	/// </summary>
	public class IdmListHolderForUpdatePnsId : IIdmListHolderForUpdatePnsId
	{
		/// <summary>
		/// 送信したIDmリスト
		/// </summary>
		public List<string> LastIdmListForUpdatePnsId { get; set; } = new List<string>();
	}

	/// <summary>
	/// アプリ固有Push通知用リクエスト送信IDをサーバに委譲して通知するサービスクラス
	/// </summary>
	public class UpdatePnsIdService : IUpdatePnsIdService
	{
		/// <summary>
		/// サーバ通信
		/// </summary>
		private IWebAPI_Repository WebAPI_ { get; }

		/// <summary>
		/// 保持するための内部クラスのインスタンスを取得
		/// </summary>
		private IIdmListHolderForUpdatePnsId IdmListHolder_ { get; }

		private IAppPropertiesProvider AppPropertiesProvider_ { get; }

		/// <summary>
		/// Reads the provider's AppProps on each access instead of keeping a copy.
		/// </summary>
		private AppProperties AppProps_ => AppPropertiesProvider_.AppProps;

		private string TAG = "UpdatePnsIdService";

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UpdatePnsIdService(IWebAPI_Repository webAPI_Repository, IIdmListHolderForUpdatePnsId idmListHolder, IAppPropertiesProvider appPropertiesProvider)
		{
			WebAPI_ = webAPI_Repository;
			IdmListHolder_ = idmListHolder;
			AppPropertiesProvider_ = appPropertiesProvider;
		}

		/// <summary>
		/// 送信したIDmリストを更新
		/// </summary>
		/// <param name="idmList"></param>
		private void SetIdmListForUpdatePnsId(List<string> idmList)
		{
			BRIVARENStandardLoggerUtil.Debug(TAG, "SetIdmListForUpdatePnsId() Start()");
			// Replaces the stored list with the one passed in, which callers in this class have
			// already sorted.
			IdmListHolder_.LastIdmListForUpdatePnsId = idmList;
			BRIVARENStandardLoggerUtil.Debug(TAG, "SetIdmListForUpdatePnsId() End()");
		}

		/// <summary>
		/// 引数のリストに入っているIdmとすでに送信済みのリストから、アプリケーション固有通知IDの更新が必要か？不要か判断する
		/// </summary>
		/// <param name="isAppInitialize">isAppInitializeがTrue⇒必ず送信する	Falseの場合は、idmListが前回の値と変わっていた場合のみ送信する</param>
		/// <param name="newIdmList">カード登録順</param>
		public bool JudgeNeedUpdatePnsId(bool isAppInitialize, List<string> newIdmList)
		{
			BRIVARENStandardLoggerUtil.Debug(TAG, "JudgeNeedUpdatePnsId() Start()");
			BRIVARENStandardLoggerUtil.Debug(TAG, $"isAppInitialize: {isAppInitialize}");

			// 呼び出し元がアプリ起動時の場合は、無条件で必ず送信する
			if (isAppInitialize)
			{
				BRIVARENStandardLoggerUtil.Debug(TAG, $"JudgeNeedUpdatePnsId return : {true}");
				// On app start, the stored list is ignored and left unchanged.
				return true;
			}

			// Sorting makes the comparison ignore card order, while duplicates still count. With
			// [A,B] stored, [B,A] gives false and [A,B,B] gives true, and with the holder's
			// initial empty list any non-empty list gives true.
			var newIdmListOrderByIdm = newIdmList.Order().ToList();

			BRIVARENStandardLoggerUtil.Debug(TAG, "IdmListHolder_.LastIdmListForUpdatePnsId: " + string.Join(",", IdmListHolder_.LastIdmListForUpdatePnsId));
			BRIVARENStandardLoggerUtil.Debug(TAG, "newIdmList: " + string.Join(",", newIdmListOrderByIdm));

			var isNeedUpdate = !IdmListHolder_.LastIdmListForUpdatePnsId.SequenceEqual(newIdmListOrderByIdm); // 送信済みのリストと今から送ろうとするリストの比較

			BRIVARENStandardLoggerUtil.Debug(TAG, $"JudgeNeedUpdatePnsId return : {isNeedUpdate}");
			return isNeedUpdate;
		}

		/// <summary>
		/// 引数のIdmリストでUpdatePnsId要求電文を送信する
		/// 要求電文送信後 送信したIdmリストを保持するように値をセットする
		/// </summary>
		public async Task UpdatePnsIdAsync(List<string> idmList)
		{
			BRIVARENStandardLoggerUtil.Debug(TAG, "UpdatePnsIdAsync() Start()");

			try
			{
				BRIVARENStandardLoggerUtil.Debug(TAG, "Call FirebaseMessaging.Instance.GetToken()");
				string token = string.Empty;
				// A null token result becomes an empty string, which the check below treats as
				// nothing to send.
				token = (await FirebaseMessaging.Instance.GetToken())?.ToString() ?? string.Empty;
				BRIVARENStandardLoggerUtil.Debug(TAG, $"token: {token}");

				if (string.IsNullOrEmpty(token))
				{
					BRIVARENStandardLoggerUtil.Debug(TAG, $"skip Call UpdatePnsId(Server API).");
					// Returning here leaves the stored list unchanged, so a later check still
					// reports that an update is needed.
					return;
				}

				// The same sorted order is both sent to the server and stored, matching how
				// JudgeNeedUpdatePnsId compares lists.
				var idmListOrderByIdm = idmList.Order().ToList();

				var cardInfo = idmListOrderByIdm.Select(card => new CardInfo { IDm = card }).ToList();
				var deviceInfo = new DeviceInfo() { PnsId = token };

				WebAPIRequest<RequestPayload> request = new WebAPIRequest<RequestPayload>();
				// The header fields are sent as empty strings rather than as the current card's
				// values.
				request.Header = new WebAPIRequestHeader
				{
					IDm = "",
					TimeStamp = "",
					AuthTicket = "",
				};
				request.Payload = new RequestPayload()
				{
					CardList = cardInfo,
					DeviceInfo = deviceInfo
				};
				
				// 要求電文用呼び出し
				await WebAPI_.UpdatePnsId(request);

				// 送信済みのリストのみを保持する
				SetIdmListForUpdatePnsId(idmListOrderByIdm);

			}
			catch (System.Exception ex)
			{
				// Errors from the token fetch or the server call are logged and not rethrown.
				// Because the list is stored only after the call returns, a failed send leaves the
				// old list in place, and the next check asks to send again.
				BRIVARENStandardLoggerUtil.Debug(TAG, $"{ex.Message}");
				BRIVARENStandardLoggerUtil.Debug(TAG, $"{ex.StackTrace}");
			}

			BRIVARENStandardLoggerUtil.Debug(TAG, "UpdatePnsIdAsync() End()");
		}
	}
}
