/*
 * Wraps the app's HTTP calls to its server. Sign-in posts credentials as JSON through ApiBase,
 * while data and billing-nonce requests are GETs sent through a new HttpClient that carries the
 * session token, a timestamp and the app ID. Each call returns a small response object with the
 * HTTP status, the parsed body and, for a non-OK status, an error message taken from the body's
 * ApiError or else the reason phrase.
 */
using System;
using Common;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net;
using HeadMaster.Models;

namespace HeadMaster.Core.Services
{
	/// <summary>
	/// Session is filled from the body even when Status is not OK, so a failure shows only in
	/// Status and ErrorMessage.
	/// </summary>
	public class SignInResponse
	{
		public MobileSession Session { get; set; }

		public HttpStatusCode Status { get; set; }

		public string ErrorMessage { get; set;}
	}

	public class GetDataResponse
	{
		public MobileData Data { get; set; }

		public HttpStatusCode Status { get; set; }

		public string ErrorMessage { get; set;}
	}

	public class BillingNonceResponse
	{
		public string Nonce { get; set; }

		public HttpStatusCode Status { get; set; }

		public string ErrorMessage { get; set;}
	}

	public class Api : ApiBase
	{
		string signInPath = "/authentication/signin";
		string dataPath = "/mobile";
		string billingNoncePath = "/billingnonce";

		/// <summary>
		/// The root URI goes to ApiBase for PostJson; the GET methods build absolute URLs from
		/// Config themselves.
		/// </summary>
		public Api (): base(Config.GetApiRootUri())
		{
		}

		// Sign in onto the Api.
		// Parameters:
		// 		username - The username for the Api.
		// 		passwor - The password for the Api
		// Returns:
		// SignInResponse
		public async Task<SignInResponse> SignInAsync(string username, string password, string sitenumber)
		{
			var response = await PostJson (signInPath, new
				{
					Username = username,
					Password = password,
					SiteNumber = sitenumber,
				});

			var payload = await response.Content.ReadAsStringAsync ();

			var rsp = new SignInResponse {
				Status = response.StatusCode
			};

			// The error body is parsed as ApiError. A non-JSON body can throw here; an empty one
			// gives no err, and the status's reason phrase is the message.
			if (rsp.Status != System.Net.HttpStatusCode.OK) {
				var err = JsonConvert.DeserializeObject<ApiError>(payload);
				rsp.ErrorMessage = err?.Message ?? response.ReasonPhrase;
			}

			// On failure this maps the error JSON onto MobileSession, or gives null for an empty
			// body.
			rsp.Session = JsonConvert.DeserializeObject<MobileSession> (payload);

			return rsp;
		}

		public async Task<GetDataResponse> GetDataAsync(string token, int lastUpdatedDate)
		{
			var headMasterDataUrl = Config.GetApiRootUri () + dataPath;

			var client = CreateApiClient (token, lastUpdatedDate);

			try {
			var rsp = await client.GetAsync (headMasterDataUrl);

			var getRsp = new GetDataResponse ();

			getRsp.Status = rsp.StatusCode;

			var payload = await rsp.Content.ReadAsStringAsync ();

			// NotModified returns before any parsing, so a null Data with this Status means
			// nothing new rather than a failure.
			if (getRsp.Status == System.Net.HttpStatusCode.NotModified) {
					getRsp.Data = null;
					return getRsp;
			}

			if (getRsp.Status != System.Net.HttpStatusCode.OK) {
					var err = JsonConvert.DeserializeObject<ApiError>(payload);
					getRsp.ErrorMessage = err?.Message ?? rsp.ReasonPhrase;
			}

			getRsp.Data = JsonConvert.DeserializeObject<MobileData>(payload);

			return getRsp;
			} 
			catch (Exception e) {
				var rspa = new GetDataResponse ();
				rspa.ErrorMessage = e.ToString ();
				return rspa;
			}
		}

		public async Task<BillingNonceResponse> BillingNonce(string token)
		{
			var billingNonceUrl = Config.GetApiRootUri () + billingNoncePath;

			var client = CreateApiClient (token);

			// Unlike GetDataAsync, this method lets exceptions propagate to the caller.
			var rsp = await client.GetAsync (billingNonceUrl);

			var nonceRsp = new BillingNonceResponse ();

			nonceRsp.Status = rsp.StatusCode;

			var payload = await rsp.Content.ReadAsStringAsync ();

			if (nonceRsp.Status != System.Net.HttpStatusCode.OK) {
				var err = JsonConvert.DeserializeObject<ApiError> (payload);
				nonceRsp.ErrorMessage = err?.Message ?? rsp.ReasonPhrase;
			}

			// Every double quote is stripped from the raw body, so a JSON string body "abc"
			// becomes abc; this also runs on non-OK replies.
			nonceRsp.Nonce = payload.Replace ("\"", string.Empty);

			return nonceRsp;
		}

		/// Creates an HttpClient that is pre-configured to talk to the Api.
		// Returns:
		// 		HttpClient
		private HttpClient CreateApiClient(string token, int lastUpdatedDate = 0)
		{
			var client = new HttpClient ();

			var epoch = DateTime.UtcNow.ToUnixTimeStamp ();

			client.DefaultRequestHeaders.Add ("User-Agent", "com.brivivex.headmaster.mobile");
			client.DefaultRequestHeaders.Add ("Accept", "application/json");

			// Legacy entries for the header to support the initial public release of headmaster.
			client.DefaultRequestHeaders.Add ("Token", token);
			client.DefaultRequestHeaders.Add ("X-HM-Token", token);
			client.DefaultRequestHeaders.Add ("X-HM-Time", epoch.ToString());
			client.DefaultRequestHeaders.Add ("X-HM-App", Config.GetAppID ());

			// At the default of 0, or any value below 1, no LastUploaded headers are sent.
			if (lastUpdatedDate > 0) {
				client.DefaultRequestHeaders.Add ("LastUploaded", lastUpdatedDate.ToString());
				client.DefaultRequestHeaders.Add ("X-HM-LastUploaded", lastUpdatedDate.ToString());
			}

			return client;
		}
	}
}
