/*
 * Builds request objects for the templates endpoint: a TemplateResource holds one IClientService,
 * and its List, Get and Delete methods each return a new nested request bound to that service
 * without sending anything. Each nested class derives from FenvetecClientBaseService<T>, with T
 * being TemplateList or Template, and overrides MethodName, HttpMethod, RestPath, BuildUriRequest
 * and BuildRequestBody. The list request puts paging values in the query string, while get and
 * delete put the fingerprint in the path. All three leave the body to the base class.
 */
using Fenvetec.Net.v1.Common;
using Fenvetec.Net.v1.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Fenvetec.Net.v1.Core
{
    public class TemplateResource
    {
        /// <summary>
        /// Relative path of the collection; the list request uses it unchanged as its RestPath.
        /// </summary>
        private const string Resource = "templates";

        /// <summary>
        /// Passed to every request this resource creates; being readonly, it is never replaced
        /// after construction.
        /// </summary>
        private readonly IClientService service;
        public TemplateResource(IClientService service)
        {
            this.service = service;
        }

        public virtual ListRequest List()
        {
            return new ListRequest(service);
        }

        /// <summary>
        /// Either argument may be null; a null value is still sent, as a bare key, as traced in
        /// BuildUriRequest.
        /// </summary>
        public virtual ListRequest List(int? offset, int? limit)
        {
            return new ListRequest(service, offset, limit);
        }

        public virtual GetRequest Get(string fingerprint)
        {
            return new GetRequest(service, fingerprint);
        }

        public virtual DeleteRequest Delete(string fingerprint)
        {
            return new DeleteRequest(service, fingerprint);
        }

        public class ListRequest: FenvetecClientBaseService<TemplateList>
        {
            public ListRequest(IClientService service) : base(service) { }
            public ListRequest(IClientService service, int? offset, int? limit) : base(service)
            {
                this.Offset = offset;
                this.Limit = limit;
            }
            /// <summary>
            /// Validation starting point. (default: 0)
            /// </summary>
            public virtual int? Offset { get; set; }

            /// <summary>
            /// Requested number of objects. (default: 50)
            /// </summary>
            public virtual int? Limit { get; set; }

            /// <summary>
            /// Appends both paging values as escaped query pairs. A null value becomes an empty
            /// string through Nullable.ToString and is written as the key alone, so Offset=10,
            /// Limit=null gives templates?offset=10&amp;limit.
            /// </summary>
            public override string BuildUriRequest()
            {
                var parameters = new List<KeyValuePair<string, string>>();
                parameters.Add(new KeyValuePair<string, string>("offset", this.Offset.ToString()));
                parameters.Add(new KeyValuePair<string, string>("limit", this.Limit.ToString()));

                var url = new StringBuilder(this.RestPath);

                // The separator is '?' unless RestPath already contains a query, in which case the
                // pairs are joined on with '&'.
                if (parameters.Count > 0)
                    url.Append(url.ToString().Contains("?") ? "&" : "?");
                url.Append(string.Join("&", parameters.Select(x => string.IsNullOrEmpty(x.Value) ? Uri.EscapeDataString(x.Key) : string.Format("{0}={1}", Uri.EscapeDataString(x.Key), Uri.EscapeDataString(x.Value))).ToArray()));

                return url.ToString();
            }

            /// <summary>
            /// No body of its own; whatever the base class builds is used.
            /// </summary>
            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                return base.BuildRequestBody();
            }

            public override string MethodName
            {
                get
                {
                    return "list";
                }
            }

            public override string RestPath
            {
                get { return Resource; }
            }

            public override string HttpMethod
            {
                get { return "get"; }
            }
        }

        /// <summary>
        /// Fetches one template by fingerprint; the fingerprint is fixed at construction because
        /// its setter is private.
        /// </summary>
        public class GetRequest : FenvetecClientBaseService<Template>
        {

            public GetRequest(IClientService service, string fingerprint) : base(service)
            {
                this.Fingerprint = fingerprint;
            }

            public virtual string Fingerprint { get; private set; }

            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                return base.BuildRequestBody();
            }

            public override string BuildUriRequest()
            {
                return this.RestPath;
            }

            public override string MethodName
            {
                get { return "get"; }
            }

            public override string RestPath
            {
                // The fingerprint is formatted into the path as given, without escaping; a null
                // fingerprint gives templates/.
                get { return string.Format("templates/{0}", Fingerprint); }
            }
            public override string HttpMethod
            {
                get { return "get"; }
            }
        }

        /// <summary>
        /// Removes one template by fingerprint; apart from MethodName and HttpMethod it builds its
        /// URI exactly as GetRequest does.
        /// </summary>
        public class DeleteRequest : FenvetecClientBaseService<Template>
        {
            public DeleteRequest(IClientService service, string fingerprint) : base(service)
            {
                this.Fingerprint = fingerprint;
            }
            public virtual string Fingerprint { get; private set; }
            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                return base.BuildRequestBody();
            }
            public override string BuildUriRequest()
            {
                return this.RestPath;
            }
            public override string MethodName
            {
                get { return "delete"; }
            }
            public override string RestPath
            {
                get { return string.Format("templates/{0}", Fingerprint); }
            }
            public override string HttpMethod
            {
                get { return "delete"; }
            }
        }
    }
}
