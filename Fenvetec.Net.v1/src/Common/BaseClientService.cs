/*
 * Holds the one HttpClient that request classes send through. It is preset with the service's base
 * address and a Basic header built from the API key and password, and reply bodies are turned into
 * objects with the shared JSON serializer. The client stays open until Dispose.
 */
using Fenvetec.Net.v1.Serializer;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace Fenvetec.Net.v1.Common
{
    /// <summary>
    /// Holds the HttpClient, which is based on BaseUri and sends the API key and password as basic
    /// authentication, and the JSON serializer that every reply goes through.
    /// </summary>
    public abstract class BaseClientService : IClientService
    {
        private readonly string apiKey;
        private readonly string clientPassword;
        private readonly HttpClient httpClient;

        protected BaseClientService(string apikey, string password)
        {
            this.apiKey = apikey;
            this.clientPassword = password;
            this.httpClient = new HttpClient();
            // BaseUri is read during base construction, before any derived constructor body runs,
            // so an override must not rely on state set there. It must also give an absolute URI,
            // or new Uri throws.
            this.httpClient.BaseAddress = new Uri(this.BaseUri);
            // The header value is the base64 of UTF-8 "key:password"; for key k and password p
            // that is "k:p", which gives "azpw".
            this.httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic",
                Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}:{1}", apikey, password))));
        }

        public abstract string Name { get; }

        public abstract string BaseUri { get; }

        public abstract string BasePath { get; }

        public string ApiKey
        {
            get { return this.apiKey; }
        }

        public string ClientPassword
        {
            get { return this.clientPassword; }
        }

        public HttpClient HttpClient
        {
            get { return this.httpClient; }
        }

        public ISerializer Serializer
        {
            get { return NewtonsoftJsonSerializer.Instance; }
        }

        public string SerializeObject(object data)
        {
            return this.Serializer.Serialize(data);
        }

        public async Task<T> DeserializeResponse<T>(HttpResponseMessage response)
        {
            string text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            return this.Serializer.Deserialize<T>(text);
        }

        /// <summary>
        /// Error bodies are read exactly like successful ones, only into the error type.
        /// </summary>
        public Task<T> DeserializeError<T>(HttpResponseMessage response)
        {
            return this.DeserializeResponse<T>(response);
        }

        public void Dispose()
        {
            this.httpClient.Dispose();
        }
    }
}
