/*
 * Sends JSON POST requests to paths under a base URL that is fixed when the object is built.
 * Subclasses call PostJson, which turns the object into a JSON body with Json.NET and posts it to
 * BaseUrl plus the path. The request goes through a client that carries the User-Agent and Accept
 * headers, and the raw response comes back to the caller, whatever its status.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Threading.Tasks;
using HeadMaster;

namespace Common
{
    public class ApiBase
    {
        #region Properties

        /// <summary>
        /// Only the constructor sets this, so every request from one instance goes to the same
        /// base.
        /// </summary>
        public string BaseUrl { get; private set;}

        #endregion

        public ApiBase(string baseUrl)
        {
            this.BaseUrl = baseUrl;
        }

        /// <summary>
        /// Api Client
        /// </summary>
        /// <value>The API client.</value>
        private HttpClient ApiClient
        {
            get 
            {
                // Each read of ApiClient builds a new HttpClient with these default headers, so no
                // client or header state is shared between calls.
                var httpClient = new HttpClient();
                httpClient.DefaultRequestHeaders.Add ("User-Agent", "com.brivivex.headmaster.mobile");
                httpClient.DefaultRequestHeaders.Add ("Accept", "application/json");
                return httpClient;
            }
        }

        /// <summary>
        /// Gets the JSON content.
        /// </summary>
        /// <returns>The JSON content.</returns>
        /// <param name="jsonObject">JSON object.</param>
        private HttpContent GetJsonContent(object jsonObject)
        {
            var content = new StringContent(JsonConvert.SerializeObject(jsonObject));
            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            return content;
        }

        /// <summary>
        /// Posts the json.
        /// </summary>
        /// <returns>The json.</returns>
        /// <param name="path">Path.</param>
        /// <param name="jsonObject">JSON object.</param>
        protected async Task<HttpResponseMessage> PostJson (string path, object jsonObject)
        {
            var content = GetJsonContent (jsonObject);
            // The URL is a plain concatenation, so BaseUrl and path must agree on the slash
            // between them: base "api" plus path "/login" gives "api/login".
            return await ApiClient.PostAsync(BaseUrl + path, content);
        }
    }

   
};
