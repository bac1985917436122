/*
 * Builds webhook requests for get, list, create, update and delete. Each factory method copies its
 * arguments into a request object that shares the given service. That object's RestPath,
 * HttpMethod, BuildUriRequest and BuildRequestBody supply the pieces that the base request turns
 * into an HTTP message. Get, update and delete address one webhook as webhooks/{id}; list adds
 * offset and limit to the query string; create and update send type and url as form fields.
 * Properties with public setters are read only when the message is built, so they can still be
 * changed before the request runs.
 */
using Fenvetec.Net.v1.Common;
using Fenvetec.Net.v1.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace Fenvetec.Net.v1.Core
{
    /// <summary>
    /// Entry point for webhook requests. Each method only builds a request object; nothing is sent
    /// until the caller runs it.
    /// </summary>
    public class WebhookResource
    {
        /// <summary>
        /// Path of the collection, used by list and create. The single-webhook paths write the same
        /// prefix out in their own format strings, so changing this alone leaves them on webhooks/.
        /// </summary>
        private const string Resource = "webhooks";
        /// <summary>
        /// This one service is handed to every request made here, so all of them share its
        /// HttpClient, credentials and serializer.
        /// </summary>
        private readonly IClientService service;
        public WebhookResource(IClientService service)
        {
            this.service = service;
        }

        public virtual GetRequest Get(int webhookId)
        {
            return new GetRequest(service, webhookId);
        }

        public virtual ListRequest List(int? offset, int? limit)
        {
            return new ListRequest(service, offset, limit);
        }

        public virtual CreateRequest Create(string type, string url)
        {
            return new CreateRequest(service, type, url);
        }

        public virtual UpdateRequest Update(int webhookId, string type, string url)
        {
            return new UpdateRequest(service, webhookId, type, url);
        }

        public virtual DeleteRequest Delete(int webhookId)
        {
            return new DeleteRequest(service, webhookId);
        }

        /// <summary>
        /// Fetches one webhook by id.
        /// </summary>
        public class GetRequest : FenvetecClientBaseService<Webhook>
        {
            public GetRequest(IClientService service, int webhookId) : base(service)
            {
                this.WebhookId = webhookId;
            }
            public virtual int WebhookId { get; private set; }

            public override string BuildUriRequest()
            {
                return this.RestPath;
            }

            public override string MethodName
            {
                get { return "get"; }
            }

            public override string HttpMethod
            {
                get { return "get"; }
            }

            public override string RestPath
            {
                // Id 42 gives "webhooks/42", which CreateRequest resolves against the service's
                // BaseUri.
                get { return string.Format("webhooks/{0}", WebhookId.ToString()); }
            }
        }

        /// <summary>
        /// Lists webhooks one page at a time. A null Offset or Limit is sent as a bare key.
        /// </summary>
        public class ListRequest : FenvetecClientBaseService<WebhookList>
        {
            public ListRequest(IClientService service, int? offset, int? limit) : base(service)
            {
                this.Offset = offset;
                this.Limit = limit;
            }
            /// <summary>
            /// Read each time BuildUriRequest runs, not at construction, so a caller can page by
            /// changing Offset on the same request before it is built again.
            /// </summary>
            public virtual int? Offset { get; set; }

            public virtual int? Limit { get; set; }

            public override string BuildUriRequest()
            {
                var parameters = new List<KeyValuePair<string, string>>();
                // ToString of a null int? is an empty string, which the join below turns into a
                // bare key with no "=" and no value.
                parameters.Add(new KeyValuePair<string, string>("offset", this.Offset.ToString()));
                parameters.Add(new KeyValuePair<string, string>("limit", this.Limit.ToString()));

                var url = new StringBuilder(this.RestPath);
                // RestPath here is the constant collection path with no query, so this always adds
                // "?"; the check lets a path that already carries a query take further pairs after
                // "&".
                url.Append(url.ToString().Contains("?") ? "&" : "?");
                // Offset 20 and limit null give "webhooks?offset=20&limit"; both keys and values
                // go through Uri.EscapeDataString.
                url.Append(string.Join("&", parameters.Select(x => string.IsNullOrEmpty(x.Value) ? Uri.EscapeDataString(x.Key) : string.Format("{0}={1}", Uri.EscapeDataString(x.Key), Uri.EscapeDataString(x.Value))).ToArray()));

                return url.ToString();
            }

            public override string MethodName
            {
                get { return "list"; }
            }

            public override string HttpMethod
            {
                get { return "get"; }
            }

            public override string RestPath
            {
                get { return Resource; }
            }
        }

        /// <summary>
        /// Creates a webhook from its type and url, sent as form fields in a POST.
        /// </summary>
        public class CreateRequest : FenvetecClientBaseService<Webhook>
        {
            public CreateRequest(IClientService service, string type, string url) : base(service)
            {
                this.Type = type;
                this.Url = url;
            }
            public virtual string Type { get; set; }

            public virtual string Url { get; set; }

            /// <summary>
            /// The list always has two entries, so the base request always attaches a form body to
            /// this POST, and a null Type or Url still appears, with no value.
            /// </summary>
            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                return new List<KeyValuePair<string, string>>(){
                    new KeyValuePair<string, string>("webhook_type", this.Type),
                    new KeyValuePair<string, string>("webhook_url", this.Url),
                };
            }

            public override string BuildUriRequest()
            {
                return this.RestPath;
            }

            public override string MethodName
            {
                get { return "create"; }
            }

            public override string HttpMethod
            {
                // Lower case is fine here, because CreateRequest upper-cases the method name
                // before building the HttpMethod.
                get { return "post"; }
            }

            public override string RestPath
            {
                get { return Resource; }
            }
        }

        /// <summary>
        /// Sends the type and url with PUT, under the same field names as create.
        /// </summary>
        public class UpdateRequest : FenvetecClientBaseService<Webhook>
        {
            public UpdateRequest(IClientService service, int webhookId, string type, string url) : base(service)
            {
                this.WebhookId = webhookId;
                this.Type = type;
                this.Url = url;
            }
            public virtual int WebhookId { get; private set; }

            public virtual string Type { get; set; }

            public virtual string Url { get; set; }

            /// <summary>
            /// These are the same two fields as create, both always sent, so a null Type or Url
            /// goes out as an empty value rather than being left out.
            /// </summary>
            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                return new List<KeyValuePair<string, string>>(){
                    new KeyValuePair<string, string>("webhook_type", this.Type),
                    new KeyValuePair<string, string>("webhook_url", this.Url),
                };
            }

            public override string BuildUriRequest()
            {
                return this.RestPath;
            }

            public override string MethodName
            {
                get { return "update"; }
            }

            public override string HttpMethod
            {
                get { return "put"; }
            }

            public override string RestPath
            {
                // This is the same id path as get and delete; the id fixed at construction chooses
                // which webhook the PUT is sent to.
                get { return string.Format("webhooks/{0}", WebhookId.ToString()); }
            }
        }

        /// <summary>
        /// Deletes a webhook by id. The response is typed as Webhook.
        /// </summary>
        public class DeleteRequest : FenvetecClientBaseService<Webhook>
        {
            public DeleteRequest(IClientService service, int webhookId) : base(service)
            {
                this.WebhookId = webhookId;
            }
            public virtual int WebhookId { get; private set; }

            /// <summary>
            /// No body is built, so the DELETE carries no content; the reply body is still parsed
            /// as a Webhook.
            /// </summary>
            public override string BuildUriRequest()
            {
                return this.RestPath;
            }

            public override string MethodName
            {
                get { return "delete"; }
            }

            public override string HttpMethod
            {
                get { return "delete"; }
            }

            public override string RestPath
            {
                get { return string.Format("webhooks/{0}", WebhookId.ToString()); }
            }
        }
    }
}
