/*
 * Builds request objects for the envelope endpoints. Each public method of EnvelopeResource only
 * constructs a nested request class bound to the shared IClientService. Each nested class
 * describes one call by overriding MethodName, HttpMethod, RestPath, BuildUriRequest and
 * BuildRequestBody, which FenvetecClientBaseService declares. The two create requests flatten
 * their settings into key/value pairs, and they serialise documents and parties through the
 * service into bracketed, comma-joined lists. The list request puts offset and limit in the query
 * string, and the remaining requests place the envelope fingerprint in the path.
 */
using Newtonsoft.Json;
using Fenvetec.Net.v1.Common;
using Fenvetec.Net.v1.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace Fenvetec.Net.v1.Core {
	/// <summary>
	/// Factory for envelope requests. The same service instance is handed to every request it
	/// creates, and each method is virtual so a subclass can replace it.
	/// </summary>
	public class EnvelopeResource {
        /// <summary>
        /// Path shared by the create and list requests; the fingerprint requests format their own
        /// paths, which start with the same text.
        /// </summary>
        private const string Resource = "envelopes";

        private readonly IClientService service;
        public EnvelopeResource(IClientService service) {
            this.service = service;
        }
        /// <summary>
        /// Passes every argument through unchanged. Nullable options left at null are later left
        /// out of the body rather than added with an empty value.
        /// </summary>
        public virtual CreateWithTemplateRequest CreateWithTemplate(string title, DocumentWithTemplate doc, IList<Party> parties, int? userId = null, bool? passwordProtect = null, string redirectUrl = null, int? autoExpire = null, int? autoRemind = null) {
            return new CreateWithTemplateRequest(service, title, doc, parties, userId, passwordProtect, redirectUrl, autoExpire, autoRemind);
        }
        public virtual CreateWithoutTemplateRequest CreateWithoutTemplate(string title, IList<DocumentWithoutTemplate> docs, IList<Party> parties, int? userId = null, bool? passwordProtect = null, string redirectUrl = null, int? autoExpire = null, int? autoRemind = null) {
            return new CreateWithoutTemplateRequest(service, title, docs, parties, userId, passwordProtect, redirectUrl, autoExpire, autoRemind);
        }
        /// <summary>
        /// The fingerprint is stored exactly as given; GetRequest formats it into the path when
        /// RestPath is read.
        /// </summary>
        public virtual GetRequest Get(string fingerprint) {
            return new GetRequest(service, fingerprint);
        }
        /// <summary>
        /// Leaves offset and limit null. The resulting URI still names both parameters, as traced
        /// in ListRequest.BuildUriRequest.
        /// </summary>
        public virtual ListRequest List() {
            return new ListRequest(service);
        }
        public virtual ListRequest List(int? offset, int? limit) {
            return new ListRequest(service, offset, limit);
        }
        public virtual ReminderRequest Reminder(string fingerprint) {
            return new ReminderRequest(service, fingerprint);
        }
        public virtual CancelRequest Cancel(string fingerprint) {
            return new CancelRequest(service, fingerprint);
        }
        public virtual ExpireRequest Expire(string fingerprint) {
            return new ExpireRequest(service, fingerprint);
        }
        public virtual DeleteRequest Delete(string fingerprint) {
            return new DeleteRequest(service, fingerprint);
        }

        /// <summary>
        /// Create request for a single template-based document. Document and parties are serialised
        /// only when BuildRequestBody runs, so changes to the settable properties after
        /// construction are still picked up.
        /// </summary>
        public class CreateWithTemplateRequest : FenvetecClientBaseService<Envelope> {
		    public CreateWithTemplateRequest(IClientService service, string title, DocumentWithTemplate doc, IList<Party> parties, int? userId = null, bool? passwordProtect = null, string redirectUrl = null, int? autoExpire = null, int? autoRemind = null) : base(service) {
                this.Title              = title;
                this.UserId             = userId;
                this.PasswordProtected  = passwordProtect;
                this.RedirectUrl        = redirectUrl;
                this.AutoExpireInHours  = autoExpire;
                this.AutoRemindInHours  = autoRemind;
                this.Document           = doc;
                this.Parties            = parties;

            }
		    /// <summary>
		    /// The private setter means only the constructor can set the title. It is always added
		    /// to the body, even when null.
		    /// </summary>
		    public virtual string Title { get; private set; }
            public virtual int? UserId { get; set; }
            public virtual bool? PasswordProtected { get; set; }
            public virtual string RedirectUrl { get; set; }
            public virtual int? AutoExpireInHours { get; set; }
            public virtual int? AutoRemindInHours { get; set; }
            public virtual DocumentWithTemplate Document { get; set; }
            public virtual IList<Party> Parties { get; set; }
            /// <summary>
            /// Adds pairs in a fixed order: title first, then each optional setting only if
            /// present, then documents and parties last.
            /// </summary>
            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody() {
                List<KeyValuePair<string, string>> requestList = new List<KeyValuePair<string, string>>();

                requestList.Add(new KeyValuePair<string,string>("envelope_title", Title));

                // UserId has a value here, so ToString gives its digits; for example, 42 becomes
                // "42".
                if (UserId.HasValue) {
                    requestList.Add(new KeyValuePair<string, string>("user_id", UserId.ToString()));
                }

                if (PasswordProtected.HasValue) {
                    // Boolean ToString yields "True" or "False" with a capital first letter, and
                    // that text is sent as is.
                    requestList.Add(new KeyValuePair<string, string>("envelope_password_protect", PasswordProtected.ToString()));
                }

                // A null, empty or whitespace-only URL is left out entirely instead of being sent
                // blank.
                if (!string.IsNullOrWhiteSpace(RedirectUrl)) {
                    requestList.Add(new KeyValuePair<string, string>("envelope_redirect_url", RedirectUrl));
                }

                // Hours go out as plain integers with no range check here, so zero or negative
                // values are passed through unchanged.
                if (AutoExpireInHours.HasValue) {
                    requestList.Add(new KeyValuePair<string, string>("envelope_auto_expire_hours", AutoExpireInHours.Value.ToString()));
                }

                if (AutoRemindInHours.HasValue) {
                    requestList.Add(new KeyValuePair<string, string>("envelope_auto_remind_hours", AutoRemindInHours.Value.ToString()));
                }

                // There is only one template document, but the field is still written as a list:
                // its serialised text is wrapped as "[" + text + "]". This matches the array shape
                // the other create request sends.
                requestList.Add(new KeyValuePair<string, string>("envelope_documents", string.Format("[{0}]", Service.SerializeObject(Document))));

                // Parties must not be null, because foreach over a null list throws. An empty list
                // yields "[]", and two parties serialising to A and B yield "[A,B]".
                var parties = new StringBuilder("[");
                foreach (var item in Parties) {
                    // Every party after the first gets a leading comma, even when the same party
                    // appears twice.
                    if (parties.Length > 1)
                        parties.Append(",");

                    parties.Append(Service.SerializeObject(item));
                }
                parties.Append("]");

                requestList.Add(new KeyValuePair<string, string>("envelope_parties", parties.ToString()));
                return requestList;

            }

            /// <summary>
            /// There is no query string here: the URI is the resource path alone.
            /// </summary>
            public override string BuildUriRequest() {
                return RestPath;
            }

            public override string MethodName {
                get { return "create"; }
            }

            public override string RestPath {
                get { return Resource; }
            }

            /// <summary>
            /// Lower-case verb string; both create requests use post.
            /// </summary>
            public override string HttpMethod {
                get { return "post"; }
            }
        }
        /// <summary>
        /// Create request for one or more documents without a template. It matches the template
        /// variant except that Documents is a list serialised item by item.
        /// </summary>
        public class CreateWithoutTemplateRequest : FenvetecClientBaseService<Envelope> {
		    public CreateWithoutTemplateRequest(IClientService service, string title, IList<DocumentWithoutTemplate> docs, IList<Party> parties, int? userId = null, bool? passwordProtect = null, string redirectUrl = null, int? autoExpire = null, int? autoRemind = null) : base(service) {
                this.Title              = title;
                this.UserId             = userId;
                this.PasswordProtected  = passwordProtect;
                this.RedirectUrl        = redirectUrl;
                this.AutoExpireInHours  = autoExpire;
                this.AutoRemindInHours  = autoRemind;
                this.Documents           = docs;
                this.Parties            = parties;

            }
		    public virtual string Title { get; private set; }
            public virtual int? UserId { get; set; }
            public virtual bool? PasswordProtected { get; set; }
            public virtual string RedirectUrl { get; set; }
            public virtual int? AutoExpireInHours { get; set; }
            public virtual int? AutoRemindInHours { get; set; }
            public virtual IList<DocumentWithoutTemplate> Documents { get; set; }
            public virtual IList<Party> Parties { get; set; }
            /// <summary>
            /// Follows the same order and omission rules as the template variant's body; only the
            /// envelope_documents value is built differently.
            /// </summary>
            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody() {
                List<KeyValuePair<string, string>> requestList = new List<KeyValuePair<string, string>>();

                requestList.Add(new KeyValuePair<string,string>("envelope_title", Title));

                if (UserId.HasValue) {
                    requestList.Add(new KeyValuePair<string, string>("user_id", UserId.ToString()));
                }

                if (PasswordProtected.HasValue) {
                    requestList.Add(new KeyValuePair<string, string>("envelope_password_protect", PasswordProtected.ToString()));
                }

                if (!string.IsNullOrWhiteSpace(RedirectUrl)) {
                    requestList.Add(new KeyValuePair<string, string>("envelope_redirect_url", RedirectUrl));
                }

                if (AutoExpireInHours.HasValue) {
                    requestList.Add(new KeyValuePair<string, string>("envelope_auto_expire_hours", AutoExpireInHours.Value.ToString()));
                }

                if (AutoRemindInHours.HasValue) {
                    requestList.Add(new KeyValuePair<string, string>("envelope_auto_remind_hours", AutoRemindInHours.Value.ToString()));
                }

                // Whether to add a comma depends on the builder's length, not on an index. The
                // builder starts as "[" (length 1), so the first item gets no comma and each later
                // one does, as long as earlier items added text. Documents must not be null, and
                // an empty list yields "[]".
                var documents = new StringBuilder("[");
                foreach (var item in Documents) {
                    if (documents.Length > 1)
                        documents.Append(",");

                    documents.Append(Service.SerializeObject(item));
                }
                documents.Append("]");

                requestList.Add(new KeyValuePair<string, string>("envelope_documents", documents.ToString()));

                // Parties are joined the same way as documents; three parties A, B and C give
                // "[A,B,C]".
                var parties = new StringBuilder("[");
                foreach (var item in Parties) {
                    if (parties.Length > 1)
                        parties.Append(",");

                    parties.Append(Service.SerializeObject(item));
                }
                parties.Append("]");

                requestList.Add(new KeyValuePair<string, string>("envelope_parties", parties.ToString()));
                return requestList;

            }

            public override string BuildUriRequest() {
                return RestPath;
            }

            public override string MethodName {
                get { return "create"; }
            }

            public override string RestPath {
                get { return Resource; }
            }

            public override string HttpMethod {
                get { return "post"; }
            }
        }
        /// <summary>
        /// Reads one envelope by fingerprint and adds no body fields of its own.
        /// </summary>
        public class GetRequest : FenvetecClientBaseService<Envelope> {
		    public GetRequest(IClientService service, string fingerprint) : base(service) {
                this.Fingerprint = fingerprint;
            }

            public virtual string Fingerprint { get; private set; }

            /// <summary>
            /// Defers entirely to the base implementation; this request contributes nothing to the
            /// body.
            /// </summary>
            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody() {
                return base.BuildRequestBody();
            }

            public override string BuildUriRequest() {
                return RestPath;
            }

            public override string MethodName {
                get { return "get"; }
            }

            public override string RestPath {
                // The fingerprint is inserted without escaping. A null fingerprint formats as
                // empty text, which gives "envelopes/".
                get { return string.Format("envelopes/{0}", this.Fingerprint); }
            }

            public override string HttpMethod {
                get {  return "get"; }
            }
        }
        /// <summary>
        /// Paging request over envelopes; unlike the other requests here, its response type is
        /// EnvelopeList.
        /// </summary>
        public class ListRequest : FenvetecClientBaseService<EnvelopeList> {

		    /// <summary>
		    /// With this constructor Offset and Limit stay null.
		    /// </summary>
		    public ListRequest(IClientService service) : base(service) {
                
            }

            public ListRequest(IClientService service, int? offset, int? limit) : base(service) {
                this.Offset = offset;
                this.Limit = limit;
            }

            public virtual int? Offset { get; set; }
            public virtual int? Limit { get; set; }

            /// <summary>
            /// Both parameters are always added, so the Count check always passes. Nullable
            /// ToString returns an empty string when there is no value, and such pairs are written
            /// as a bare key. Offset 20 and limit 10 give "envelopes?offset=20&amp;limit=10", while
            /// null for both gives "envelopes?offset&amp;limit".
            /// </summary>
            public override string BuildUriRequest() {
                var paramList = new List<KeyValuePair<string, string>>();

                paramList.Add(new KeyValuePair<string, string>("offset", Offset.ToString()));
                paramList.Add(new KeyValuePair<string, string>("limit", Limit.ToString()));

                var url = new StringBuilder(RestPath);

                if (paramList.Count > 0)
                {
                    // RestPath here contains no "?", so "?" starts the query. The check lets a
                    // path that already carries a query be extended with "&" instead.
                    url.Append((url.ToString().Contains("?")) ? "&" : "?");
                    // Keys and values are percent-escaped with Uri.EscapeDataString before being
                    // joined with "&".
                    url.Append(string.Join("&", paramList.Select(x =>
                                            string.IsNullOrEmpty(x.Value)
                                                ? Uri.EscapeDataString(x.Key)
                                                : string.Format(
                                                    "{0}={1}",
                                                    Uri.EscapeDataString(x.Key),
                                                    Uri.EscapeDataString(x.Value))
                                    ).ToArray()));
                }



                return url.ToString();
            }

            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody() {
                return base.BuildRequestBody();
            }

            public override string MethodName {
                get { return "list"; }
            }

            public override string RestPath {
                get { return Resource; }
            }

            public override string HttpMethod {
                get { return "get"; }
            }
        }
        /// <summary>
        /// Reminder, cancel and expire are put requests on a sub-path of the envelope; fingerprint
        /// "abc" gives "envelopes/abc/remind".
        /// </summary>
        public class ReminderRequest : FenvetecClientBaseService<Envelope> {
		    public ReminderRequest(IClientService service, string fingerprint) : base(service) {
                this.Fingerprint = fingerprint;
            }

            public virtual string Fingerprint { get; private set; }

            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody() {
                return base.BuildRequestBody();
            }

            public override string BuildUriRequest() {
                return RestPath;
            }

            public override string MethodName {
                get { return "remind"; }
            }

            public override string RestPath {
                get { return string.Format("envelopes/{0}/remind", this.Fingerprint); }
            }

            public override string HttpMethod {
                get { return "put"; }
            }
        }
        /// <summary>
        /// Same shape as the reminder request; only the last path segment and the method name
        /// differ.
        /// </summary>
        public class CancelRequest : FenvetecClientBaseService<Envelope> {
		    public CancelRequest(IClientService service, string fingerprint) : base(service) {
                this.Fingerprint = fingerprint;
            }

            public virtual string Fingerprint { get; private set; }

            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody() {
                return base.BuildRequestBody();
            }

            public override string BuildUriRequest() {
                return RestPath;
            }

            public override string MethodName {
                get { return "cancel"; }
            }

            public override string RestPath {
                get { return string.Format("envelopes/{0}/cancel", this.Fingerprint); }
            }

            public override string HttpMethod {
                get { return "put"; }
            }
        }
        /// <summary>
        /// Same shape as the reminder and cancel requests, ending the path in "/expire".
        /// </summary>
        public class ExpireRequest : FenvetecClientBaseService<Envelope> {
		    public ExpireRequest(IClientService service, string fingerprint) : base(service) {
                this.Fingerprint = fingerprint;
            }

            public virtual string Fingerprint { get; private set; }

            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody() {
                return base.BuildRequestBody();
            }

            public override string BuildUriRequest() {
                return RestPath;
            }

            public override string MethodName {
                get { return "expire"; }
            }

            public override string RestPath {
                get { return string.Format("envelopes/{0}/expire", this.Fingerprint); }
            }

            public override string HttpMethod {
                get { return "put"; }
            }
        }
        /// <summary>
        /// Targets the same path as GetRequest, so only the delete verb tells the two apart.
        /// </summary>
        public class DeleteRequest : FenvetecClientBaseService<Envelope> {
		    public DeleteRequest(IClientService service, string fingerprint) : base(service) {
                this.Fingerprint = fingerprint;
            }

            public virtual string Fingerprint { get; private set; }

            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody() {
                return base.BuildRequestBody();
            }

            public override string BuildUriRequest() {
                return RestPath;
            }

            public override string MethodName {
                get { return "delete"; }
            }

            public override string RestPath {
                get { return string.Format("envelopes/{0}", this.Fingerprint); }
            }

            public override string HttpMethod {
                get {  return "delete"; }
            }
        }
    }
}
