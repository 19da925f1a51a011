/*
 * Sends a signed GET request to a given endpoint and deserializes the JSON reply into
 * CodeManagerSecureAPIResult. RequestAsunc signs a canonical string of method, content type, empty
 * body digest, URL path and date with HMAC-SHA256 using the configured secret key. It sends the
 * Base64 signature with the unique ID in the Authorization header, plus a matching Date header.
 * HTTP status failures become ApplicationError through FromHttpServerError, and other exceptions
 * through FromConnectionLibraryError. The private helpers only format requests and responses for
 * debug logs.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BRIVAREN.Constants;
using BRIVAREN.Exceptions;
using BRIVAREN.Helper.Text;
using BRIVAREN.Interfaces;
using BRIVAREN.Util;

namespace NorsaRa.Services
{
/**
 * コードマネージャのレスポンス
 */
public class CodeManagerSecureAPIResult
{
	/// <summary>
	/// Filled from these JSON keys during deserialization. Absent keys leave null, or 0 for
	/// Remaining.
	/// </summary>
	[JsonProperty("code")]
	public string Code;

	/* 紐付け URL */
	[JsonProperty("redemption_url")]
	public string RedemptionUrl;

	[JsonProperty("remaining")]
	public int Remaining;

	[JsonProperty("end_date")]
	public string EndDate;
		
	[JsonProperty("code_id")]
	public string CodeId;
}

	/**
	 * コードマネージャ接続クラス
	 * 
	 * 下記を実現
	 * 
	 * httpbinエコーサーバー
	 * https://httpbin.org/
	 * C#のHTTP クライアント
	 * https://docs.microsoft.com/ja-jp/dotnet/api/system.net.http.httpclient?view=netframework-4.7.2
	 * Atomic Breaking Change
	 * https://github.com/dotnet/runtime/issues/23990#issuecomment-341703551
	 * C# SharedClientを作り、HttpClient使い回し
	 * https://devblogs.microsoft.com/dotnet/new-networking-primitives-in-net-5/
	 * .NET 通信関連
	 * https://learn.microsoft.com/ja-jp/dotnet/fundamentals/networking/overview
	 * 
	 * */
public class CodeManagerSecureAPIService : ICodeManagerSecureAPIService
{
		#region " パラメータ"

		// ログ出力に使用するTAG
		private const string TAG = nameof(CodeManagerSecureAPIService);

		/// <summary>
		/// Supplies the secret key and the unique ID, both read anew on each request.
		/// </summary>
		private IAPIParams APIParams_;

		#endregion

		#region " コンストラクタ "

		public CodeManagerSecureAPIService(IAPIParams apiParams)
		{
			APIParams_ = apiParams;
		}

		#endregion

		#region " メソッド"

		/**
		 * 非同期メソッドのリクエスト
		 * endpoint：エンドポイントURL
		 */
		public async Task<CodeManagerSecureAPIResult> RequestAsunc(string endpoint)
		{
			// シークレットキー
			byte[]? sign_key = null;
			// A key that cannot be encoded, such as a null one, is logged and replaced by
			// ApplicationError before any request is built.
			try
			{
				// Encoddingをバイトデータに変換する。
				sign_key = Encoding.UTF8.GetBytes(APIParams_.CodeManagerSecureAPISecretKey);
			}
			catch (Exception ex)
			{
				BRIVARENStandardLoggerUtil.Debug(TAG, ex.StackTrace);
				throw new ApplicationError(ApplicationErrorCode.TEST);
			}
			/*
			 * 署名コンポーネント作成
			 * 
			 * 署名コンポーネントの構成
			 * 署名コンポーネント = Method + “,” + Content-Type + “,” + Content-MD5 + “,” + Canonicalized-APIAuth-Resource + “,” + Date
			 * Method：HTTPリクエストメソッド
			 * Content-Type：コンテンツタイプ
			 * Content-MD5：HTTPリクエストボディのMD5値
			 * Canonicalized-APIAuth-Resource：HTTPリクエストのURLパスのうち、クエリストリング（“?”以降）を除いた値（検索条件なし）
			 * Date：HTTPリクエストの日付（例：Tue, 03 Dec 2019 07:49:26 GMT）
			 */
			string content_type = "application/json; charset=utf-8";
			// The date is taken in UTC, and the same string goes into both the signature and the
			// Date header, so they cannot differ.
			DateTimeOffset time = DateTimeOffset.Now;
			time = time.ToUniversalTime();
			string date = time.ToString("r");

			string method = "GET";
			string content_md5 = "";
			// AbsolutePath keeps only the path. For example, a path /v1/codes with query ?id=5
			// contributes just /v1/codes.
			string canonicalized_APIAuth_Resource = new System.Uri(endpoint).AbsolutePath;

			// Fields are joined with commas, and content_md5 stays empty because the GET has no
			// body. This gives, for example, GET,application/json;
			// charset=utf-8,,/v1/codes,<date>.
			string canonical_string = $"{method},{content_type},{content_md5},{canonicalized_APIAuth_Resource},{date}";
			// The 32-byte HMAC digest becomes a 44-character Base64 signature.
			string signature = Convert.ToBase64String(ToHmacSHA256_(Encoding.UTF8.GetBytes(canonical_string), sign_key));
			// 認証ヘッダ・日付ヘッダの生成
			string auth_head = "APIAuth-HMAC-SHA256 " + APIParams_.CodeManagerSecureAPIUniqueID + ":" + signature;
			BRIVARENStandardLoggerUtil.Debug(TAG,$"API_ENDPOINT:{endpoint}");
			BRIVARENStandardLoggerUtil.Debug(TAG,$"UNIQUE_ID:{APIParams_.CodeManagerSecureAPIUniqueID}");
			BRIVARENStandardLoggerUtil.Debug(TAG,$"canonicalString:{canonical_string}");
			using (var client = new HttpClient()) {
				try {
					// StringContent with UTF8 and application/json yields the header
					// application/json; charset=utf-8, which equals the signed content_type.
					var requestMessage = new HttpRequestMessage() {
						RequestUri = new System.Uri(endpoint),
						Method = HttpMethod.Get,
						Headers = {
							{ "Authorization",  auth_head},
							{ "Date",  date},
						},
						//withcontentは実際の決済時のリクエストをのぞいて、送らないらしい
						Content = new StringContent("", Encoding.UTF8, "application/json")
					};
					//デバッグログ
					RequestLog_(requestMessage);
					//送信する
					var response = await client.SendAsync(requestMessage);

					// ステータスコードのチェック
					var appErrorCode = ApplicationErrorCodeExtensions.FromHttpServerError((int)response.StatusCode);
					// Status codes that FromHttpServerError maps to an error code abort before the
					// body is read. Others fall through to deserialization.
					if (appErrorCode.HasValue) throw new ApplicationError(appErrorCode.Value);

					// デバッグログ
					await ResponseLog_(response);

					// The body is decoded by TextUtil.FromUTF8 and deserialized directly. JSON
					// keys without a matching field are ignored.
					byte[] resultBuffer = await response.Content.ReadAsByteArrayAsync();
					var CodeManagerSecureAPIResult_ = JsonConvert.DeserializeObject<CodeManagerSecureAPIResult>
						(TextUtil.FromUTF8(resultBuffer));
					return CodeManagerSecureAPIResult_;
				}
				catch (Exception ex){
					// ApplicationError from the status check is rethrown unchanged. Anything else,
					// such as a network or JSON failure, is logged and converted.
					if (ex is ApplicationError) throw;
					BRIVARENStandardLoggerUtil.Debug(TAG, ex.StackTrace);
					throw new ApplicationError(ex.FromConnectionLibraryError());
				}
			}//client Dispose時にリソースの解放
		}

		/**
		 * HMAC-SHA256で署名し、ダイジェスト化（認証タグ）する
		 */
		private byte[] ToHmacSHA256_(byte[] data, byte[] key)
		{
			// The key is the UTF-8 bytes of the secret, and the digest covers the UTF-8 canonical
			// string.
			using(var hmac256 = new System.Security.Cryptography.HMACSHA256(key))
			{
				/* データから改ざんを検出するためのハッシュ ダイジェスト */
				return hmac256.ComputeHash(data);
			}
		}
		/**
         * ヘッダの構造を分かりやすく整形して文字列化
         */ 
		private string FormattingHeaders_(HttpHeaders headers)
		{
            // Linqらしいやり方を模索。３重ループをバラしてLinqのSubselectで関数チェイン化してみる。
			return string.Join("\r\n", headers.SelectMany(x => x.Value.Select(y => x.Key + ":" + y)));
		}

		/**
		 * レスポンスのボディを文字列化
		 * 返し値はstringをラップしたTask
		 */
		private static async Task<string> ReadContentAsUtf8StringAsync(HttpContent content)
		{
			// エンコードが分からないのでとりあえずUTF8で出してみる
			Encoding encoding = Encoding.UTF8;
			// エンコード列を取得する
			var bytes = await content.ReadAsByteArrayAsync();
			// 文字列化して出す
			return Regex.Unescape(encoding.GetString(bytes));
		}

        /**
         * APIリクエストログを出力する
         */
		private void RequestLog_(HttpRequestMessage request)
		{
			//送信したリクエストをデバッグプリント
			var message = 
				$" -----------------------------------------\r\nrequest:\r\nmethod: {request.Method}" +
				$"\r\nURL:{request.RequestUri}\r\n{FormattingHeaders_(request.Headers)}" +
				$"\r\nContent-Type:{request.Content.Headers.ContentType}" +
				$"\r\n-----------------------------------------";
			// Only the request's own headers are listed; Content-Type is read from the content
			// headers, where HttpClient keeps it.
			BRIVARENStandardLoggerUtil.Debug(TAG,message);
		}

		/**
         *  APIレスポンスログを出力する
         */
		private async Task ResponseLog_(HttpResponseMessage response)
		{
			//受信したレスポンスをデバッグプリント
			var message =
				$" -----------------------------------------\r\nresponse:" +
				$"\r\nStatusCode:{(int)response.StatusCode} {response.StatusCode}\r\n" +
				$"{FormattingHeaders_(response.Headers)}\r\nContent-Type" +
				$":{response.Content.Headers.ContentType}" +
				$"\r\nBody:" +
				$"\r\n{await ReadContentAsUtf8StringAsync(response.Content)}\r\n" +
				$"-----------------------------------------";
			BRIVARENStandardLoggerUtil.Debug(TAG,message);
		}
		#endregion

	}
}
