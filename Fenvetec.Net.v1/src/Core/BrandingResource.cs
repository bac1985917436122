/*
 * Builds request objects for the branding endpoints: reading the branding record, listing branding
 * emails, setting the logo URL and updating one branding email. BrandingResource keeps the shared
 * IClientService. Each factory method only wraps that service, with its arguments, in a new nested
 * request, which the caller then runs, as SignableService.Ping does with Execute. Every nested
 * request supplies its path, HTTP verb, method name and form fields through overrides. Every
 * BuildUriRequest here returns RestPath unchanged, so no query string is added.
 */
using Fenvetec.Net.v1.Common;
using Fenvetec.Net.v1.Model;
using System.Collections.Generic;

namespace Fenvetec.Net.v1.Core
{
    public class BrandingResource
    {
        /// <summary>
        /// Path shared by ListRequest and UpdateRequest; the two email requests spell out their own
        /// longer paths.
        /// </summary>
        private const string Resource = "branding";

        /// <summary>
        /// Passed unchanged to every request built here; the resource holds no other state.
        /// </summary>
        private readonly IClientService service;

        public BrandingResource(IClientService service)
        {
            this.service = service;
        }

        public virtual ListRequest List()
        {
            return new ListRequest(service);
        }

        public virtual ListEmailRequest ListEmails()
        {
            return new ListEmailRequest(service);
        }

        /// <summary>
        /// The logo URL is sent as given, with no empty check, unlike UpdateEmails.
        /// </summary>
        public virtual UpdateRequest Update(string logoUrl)
        {
            return new UpdateRequest(service, logoUrl);
        }

        /// <summary>
        /// emailType becomes the last path segment, while the other three arguments are body fields
        /// that are dropped when null or empty.
        /// </summary>
        public virtual UpdateEmailsRequest UpdateEmails(string emailType, string subject, string content, string plainContent)
        {
            return new UpdateEmailsRequest(service, emailType, subject, content, plainContent);
        }

        /// <summary>
        /// GET on the branding path, read as a Branding; with no parameters, the URI is just
        /// RestPath and the body is the base default.
        /// </summary>
        public class ListRequest : FenvetecClientBaseService<Branding>
        {
            public ListRequest(IClientService service)
                : base(service)
            {
            }

            public override string BuildUriRequest()
            {
                return RestPath;
            }
             
            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                return base.BuildRequestBody();
            }

            /// <summary>A short method name which is part of the URI path.</summary>
            public override string MethodName
            {
                get { return "list"; }
            }

            public override string RestPath
            {
                get
                {
                    return Resource;
                }
            }

            public override string HttpMethod
            {
                get { return "get"; }
            }
        }


        /// <summary>
        /// Same shape as ListRequest except for the path, branding/emails, and the
        /// BrandingEmailList result.
        /// </summary>
        public class ListEmailRequest : FenvetecClientBaseService<BrandingEmailList>
        {

            public ListEmailRequest(IClientService service)
                : base(service)
            {
            }

            public override string BuildUriRequest()
            {
                return RestPath;
            }

            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                return base.BuildRequestBody();
            }


            /// <summary>A short method name which is part of the URI path.</summary>
            public override string MethodName
            {
                get { return "list"; }
            }

            public override string RestPath
            {
                get
                {
                    return "branding/emails";
                }
            }

            public override string HttpMethod
            {
                get { return "get"; }
            }

        }

        /// <summary>
        /// PUT on the same path that ListRequest reads, so the response is read as the same
        /// Branding type.
        /// </summary>
        public class UpdateRequest : FenvetecClientBaseService<Branding>
        {
            public virtual string LogoUrl { get; private set; }

            public UpdateRequest(IClientService service, string logoUrl)
                : base(service)
            {
                LogoUrl = logoUrl;
            }

            public override string BuildUriRequest()
            {
                return RestPath;
            }

            /// <summary>
            /// Always a single pair, even when LogoUrl is null or empty.
            /// </summary>
            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                var list = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("branding_logo_url", LogoUrl),
                };
                return list;
            }


            /// <summary>A short method name which is part of the URI path.</summary>
            public override string MethodName
            {
                get { return "update"; }
            }

            public override string RestPath
            {
                get
                {
                    return Resource;
                }
            }

            public override string HttpMethod
            {
                get { return "put"; }
            }
        }


        /// <summary>
        /// PUT for one branding email, chosen by EmailType in the path; Subject, Content and
        /// PlainContent stay settable, so they can be changed before the request runs.
        /// </summary>
        public class UpdateEmailsRequest : FenvetecClientBaseService<BrandingEmail>
        {
            /// <summary>
            /// Leaves EmailType null, which string.Format renders as empty, giving the path
            /// 'branding/emails/'.
            /// </summary>
            public UpdateEmailsRequest(IClientService service)
                : base(service)
            {
            }

            public UpdateEmailsRequest(IClientService service, string emailType, string subject, string content, string plainContent)
                : base(service)
            {
                EmailType = emailType;
                Subject = subject;
                Content = content;
                PlainContent = plainContent;
            }

            public virtual string EmailType { get; private set; }

            public virtual string Subject { get; set; }

            public virtual string Content { get; set; }

            public virtual string PlainContent { get; set; }

            public override string BuildUriRequest()
            {
                return RestPath;
            }

            /// <summary>
            /// Builds a partial update in which each field is added only when non-empty, so a null
            /// or empty property is left out instead of sent blank. Example: Subject 'Hi', Content
            /// null and PlainContent 'Hi' give two pairs, branding_email_subject and
            /// branding_email_content_plain. With all three empty, the body is an empty list.
            /// </summary>
            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                var list = new List<KeyValuePair<string, string>>();
                if (!string.IsNullOrEmpty(Subject))
                {
                    list.Add(new KeyValuePair<string, string>("branding_email_subject", Subject));
                }

                if (!string.IsNullOrEmpty(Content))
                {
                    list.Add(new KeyValuePair<string, string>("branding_email_content", Content));
                }

                if (!string.IsNullOrEmpty(PlainContent))
                {
                    list.Add(new KeyValuePair<string, string>("branding_email_content_plain", PlainContent));
                }

                return list;

            }

            /// <summary>A short method name which is part of the URI path.</summary>
            public override string MethodName
            {
                get { return "update"; }
            }

            public override string RestPath
            {
                get
                {
                    // EmailType is inserted without escaping; for example, 'abc' gives
                    // 'branding/emails/abc'.
                    return string.Format("branding/emails/{0}", EmailType);
                }
            }

            public override string HttpMethod
            {
                get { return "put"; }
            }
        }
    }
}
