using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Fenvetec.Net.v1.Common
{
    /// <summary>
    /// The base of every request class. It turns the request's method, path and body into an HTTP
    /// message, sends it through the service's HttpClient and reads the reply into TResponse.
    /// </summary>
    public abstract class FenvetecClientBaseService<TResponse> : IClientServiceRequest<TResponse>
    {
        private readonly IClientService service;

        protected FenvetecClientBaseService(IClientService service)
        {
            this.service = service;
        }

        public abstract string MethodName { get; }

        public abstract string HttpMethod { get; }

        public abstract string RestPath { get; }

        public IClientService Service
        {
            get { return this.service; }
        }

        public abstract string BuildUriRequest();

        /// <summary>
        /// The default body has no fields.
        /// </summary>
        public virtual IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
        {
            return new List<KeyValuePair<string, string>>();
        }

        /// <summary>
        /// The path is relative to the service's BaseUri. The body fields, when there are any, go
        /// form-url-encoded; a null value is sent as an empty one.
        /// </summary>
        public virtual HttpRequestMessage CreateRequest()
        {
            var request = new HttpRequestMessage(new System.Net.Http.HttpMethod(this.HttpMethod.ToUpperInvariant()), new Uri(new Uri(this.Service.BaseUri), this.BuildUriRequest()));
            var body = this.BuildRequestBody().ToList();
            if (body.Count > 0)
            {
                string form = string.Join("&", body.Select(x => string.Format("{0}={1}", WebUtility.UrlEncode(x.Key), WebUtility.UrlEncode(x.Value ?? string.Empty))));
                request.Content = new StringContent(form, Encoding.UTF8, "application/x-www-form-urlencoded");
            }
            return request;
        }

        /// <summary>
        /// Sends the request and waits for the reply. A status other than success throws
        /// SignableApiException with the API's error reply.
        /// </summary>
        public virtual TResponse Execute()
        {
            return this.ExecuteAsync().GetAwaiter().GetResult();
        }

        private async Task<TResponse> ExecuteAsync()
        {
            using (HttpRequestMessage request = this.CreateRequest())
            using (HttpResponseMessage response = await this.Service.HttpClient.SendAsync(request).ConfigureAwait(false))
            {
                if (!response.IsSuccessStatusCode)
                {
                    ApiError error = await this.Service.DeserializeError<ApiError>(response).ConfigureAwait(false);
                    throw new SignableApiException(response.StatusCode, error);
                }
                return await this.Service.DeserializeResponse<TResponse>(response).ConfigureAwait(false);
            }
        }
    }
}
