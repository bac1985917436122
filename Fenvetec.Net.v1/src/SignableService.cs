/*
 * Entry point for version v1 of the API. It builds one instance of each resource class, all
 * sharing this service as their IClientService, and exposes them through read-only properties. It
 * also picks the base URI, switching to another host when the API_BASE_URL environment variable is
 * set. Ping runs a GET on 'ping' and returns the result as a Company.
 */
using System;
using System.Collections.Generic;
using Fenvetec.Net.v1.Common;
using Fenvetec.Net.v1.Core;
using Fenvetec.Net.v1.Model;

namespace Fenvetec.Net.v1
{
    /// <summary>
    /// Rest Client for (v1) version.
    /// </summary>
    public class SignableService : BaseClientService
    {
        /// <summary>
        /// Used by both BaseUri and BasePath, so changing it moves every request to another version
        /// segment.
        /// </summary>
        public const string Version = "v1";
        private readonly UserResource userRes;
        private readonly ContactResource contactRes;
        private readonly BrandingResource brandingRes;
        private readonly TeamResource teamRes;
        private readonly TemplateResource templateRes;
        private readonly EnvelopeResource envelopeRes;
        private readonly WebhookResource webhookRes;

        /// <summary>
        /// A missing password becomes "x" before it reaches the base constructor. The resources are
        /// created after base construction, and each receives this same instance.
        /// </summary>
        public SignableService(string apikey, string password = null) : base(apikey, password ?? "x") {
            userRes = new UserResource(this);
            contactRes = new ContactResource(this);
            brandingRes = new BrandingResource(this);
            teamRes = new TeamResource(this);
            templateRes = new TemplateResource(this);
            envelopeRes = new EnvelopeResource(this);
            webhookRes = new WebhookResource(this);
        }

        public override string Name
        {
          get { return "signable"; }
        }

        public override string BaseUri
        {
            get
            {
                // With Version "v1" this ends in "/v1/". Request paths such as "ping" have no
                // leading slash. The environment variable API_BASE_URL, such as
                // "http://127.0.0.1:8089", points the client at another host.
                string host = Environment.GetEnvironmentVariable("API_BASE_URL");
                if (!string.IsNullOrEmpty(host))
                {
                    return string.Format("{0}/{1}/", host.TrimEnd('/'), Version);
                }
                return string.Format("https://api.signable.co.uk/{0}/", Version);
            }
        }

        public override string BasePath
        {
            get
            {
                // The path alone, '/v1/', without the host that BaseUri adds.
                return string.Format("/{0}/", Version);
            }
        }

        public virtual Company Ping()
        {
            // Each call builds and runs a new request; nothing is cached.
            return new PingRequest(this).Execute();
        }

        public virtual UserResource UserResource
        {
            get
            {
                return userRes;
            }
        }

        public virtual ContactResource ContactResource
        {
            get
            {
                return contactRes;
            }
        }

        public virtual BrandingResource BrandingResource
        {
            get
            {
                return brandingRes;
            }
        }

        public virtual TeamResource TeamResource
        {
            get
            {
                return teamRes;
            }
        }

        public virtual TemplateResource TemplateResource
        {
            get
            {
                return templateRes;
            }
        }

        public virtual EnvelopeResource EnvelopeResource
        {
            get
            {
                return envelopeRes;
            }
        }

        public virtual WebhookResource WebhookResource
        {
            get
            {
                return webhookRes;
            }
        }

        /// <summary>
        /// Request behind Ping: a GET on 'ping' with the default body and no query string.
        /// </summary>
        public class PingRequest : FenvetecClientBaseService<Company>
        {
            public PingRequest(IClientService service)
                : base(service)
            {
            }

            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                return base.BuildRequestBody();
            }

            public override string BuildUriRequest()
            {
                return RestPath;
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
                get { return "ping"; }
            }

        }
    }
}
