/*
 * Builds request objects for the contact endpoints: paged listing, fetch, create, update, delete
 * and listing a contact's envelopes. ContactResource holds the shared IClientService. Each factory
 * method wraps that service, with the given id and fields, in a new nested request that the caller
 * then runs, as SignableService.Ping does with Execute. Each request states its verb, path, method
 * name and form fields through overrides. Only ListRequest adds a query string. Get, Update,
 * Delete and Envelopes put the integer contact id into the path, while Create and Update send name
 * and email as form fields.
 */
using Fenvetec.Net.v1.Common;
using Fenvetec.Net.v1.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Fenvetec.Net.v1.Core
{
    public class ContactResource
    {
        /// <summary>
        /// Collection path used by ListRequest and CreateRequest; the per-contact requests write
        /// 'contacts/' into their own format strings instead.
        /// </summary>
        private const string Resource = "contacts";

        private readonly IClientService service;

        public ContactResource(IClientService service)
        {
            this.service = service;
        }

        /// <summary>
        /// Leaves Offset and Limit null, so both keys still appear in the query string, but without
        /// values.
        /// </summary>
        public virtual ListRequest List()
        {
            return new ListRequest(service);
        }

        /// <summary>
        /// A null argument gives the same bare key as the parameterless overload for that
        /// parameter.
        /// </summary>
        public virtual ListRequest List(int? offset, int? limit)
        {
            return new ListRequest(service, offset, limit);
        }

        public virtual GetRequest Get(int contactId)
        {
            return new GetRequest(service, contactId);
        }

        /// <summary>
        /// Name and Email start null and can be set on the returned request before it runs.
        /// </summary>
        public virtual CreateRequest Create()
        {
            return new CreateRequest(service);
        }

        public virtual CreateRequest Create(string name, string email)
        {
            return new CreateRequest(service, name, email);
        }

        /// <summary>
        /// ContactId is fixed here; its private setter means it cannot be changed on the returned
        /// request.
        /// </summary>
        public virtual UpdateRequest Update(int contactId)
        {
            return new UpdateRequest(service, contactId);
        }

        public virtual UpdateRequest Update(int contactId, string name, string email)
        {
            return new UpdateRequest(service, contactId, name, email);
        }

        public virtual DeleteRequest Delete(int contactId)
        {
            return new DeleteRequest(service, contactId);
        }

        /// <summary>
        /// Lists the envelopes linked to one contact, at contacts/{id}/envelopes.
        /// </summary>
        public virtual EnvelopesRequest Envelopes(int contactId)
        {
            return new EnvelopesRequest(service, contactId);
        }

        public class ListRequest : FenvetecClientBaseService<ContactList>
        {
            public ListRequest(IClientService service)
                : base(service)
            {
            }

            public ListRequest(IClientService service, int? offset, int? limit)
                : base(service)
            {
                Offset = offset;
                Limit = limit;
            }

            /// <summary>
            /// Offset
            /// </summary>
            public virtual int? Offset { get; set; }

            /// <summary>
            /// Limit
            /// </summary>
            public virtual int? Limit { get; set; }


            /// <summary>
            /// Appends offset and limit to RestPath, passing keys and values through
            /// Uri.EscapeDataString. ToString on a null int? gives an empty string, and an empty
            /// value is written as the bare key. Example: Offset 10 and Limit null give
            /// 'contacts?offset=10&amp;limit'; both null give 'contacts?offset&amp;limit'.
            /// </summary>
            public override string BuildUriRequest()
            {
                var parameters = new List<KeyValuePair<string, string>>();
                parameters.Add(new KeyValuePair<string, string>("offset", Offset.ToString()));
                parameters.Add(new KeyValuePair<string, string>("limit", Limit.ToString()));

                // Build the query
                StringBuilder builder = new StringBuilder(RestPath);
                if (parameters.Count > 0)
                {
                    // RestPath 'contacts' contains no '?', so the query begins with '?'; a path
                    // that already held a query would get '&' instead.
                    builder.Append(builder.ToString().Contains("?") ? "&" : "?");
                    builder.Append(string.Join("&",
                        parameters.Select(x => string.IsNullOrEmpty(x.Value)
                            ? Uri.EscapeDataString(x.Key)
                           : string.Format("{0}={1}", Uri.EscapeDataString(x.Key), Uri.EscapeDataString(x.Value))).ToArray()));
                }

                return builder.ToString();            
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
        /// GET of one contact; ContactId is an int, so the path needs no escaping, and 42 gives
        /// 'contacts/42'.
        /// </summary>
        public class GetRequest : FenvetecClientBaseService<Contact>
        {
            public GetRequest(IClientService service, int contactId)
                : base(service)
            {
                ContactId = contactId;
            }

            public virtual int ContactId { get; private set; }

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

            public override string RestPath
            {
                get
                {
                    return string.Format("contacts/{0}", ContactId.ToString());
                }
            }

            public override string HttpMethod
            {
                get { return "get"; }
            }
        }

        public class CreateRequest : FenvetecClientBaseService<Contact>
        {
            public CreateRequest(IClientService service)
                : base(service)
            {
            }

            public CreateRequest(IClientService service, string name, string email)
                : base(service)
            {
                Name = name;
                Email = email;
            }

            public virtual string Name { get; set; }

            public virtual string Email { get; set; }

            /// <summary>
            /// Both pairs are always present, whatever their values, unlike the branding email
            /// update, which drops empty fields.
            /// </summary>
            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                var list = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("contact_name", Name),
                    new KeyValuePair<string, string>("contact_email", Email)
                };
                return list;
            }

            public override string BuildUriRequest()
            {
                return RestPath;
            }

            public override string MethodName
            {
                get { return "create"; }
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
                get { return "post"; }
            }
        }


        /// <summary>
        /// PUT on contacts/{id}, with the same two body fields as CreateRequest.
        /// </summary>
        public class UpdateRequest : FenvetecClientBaseService<Contact>
        {
            public UpdateRequest(IClientService service, int contactId)
                : base(service)
            {
                ContactId = contactId;
            }

            public UpdateRequest(IClientService service, int contactId, string name, string email)
                : base(service)
            {
                ContactId = contactId;
                Name = name;
                Email = email;
            }

            public virtual int ContactId { get; private set; }

            public virtual string Name { get; set; }

            public virtual string Email { get; set; }

            /// <summary>
            /// Both fields are sent every time, so an update that sets only Name still sends
            /// Email's current value, which is null if it was never set.
            /// </summary>
            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                var list = new List<KeyValuePair<string, string>>()
                {
                    new KeyValuePair<string, string>("contact_name", Name),
                    new KeyValuePair<string, string>("contact_email", Email)
                };
                return list;
            }

            public override string BuildUriRequest()
            {
                return RestPath;
            }

            public override string MethodName
            {
                get { return "update"; }
            }

            public override string RestPath
            {
                get
                {
                    return string.Format("contacts/{0}", ContactId.ToString());
                }
            }

            public override string HttpMethod
            {
                get { return "put"; }
            }
        }


        /// <summary>
        /// DELETE on contacts/{id}; the response is read as a Contact and the body is the base
        /// default.
        /// </summary>
        public class DeleteRequest : FenvetecClientBaseService<Contact>
        {
            public DeleteRequest(IClientService service, int contactId)
                : base(service)
            {
                ContactId = contactId;
            }

            public virtual int ContactId { get; private set; }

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
                get { return "delete"; }
            }

            public override string RestPath
            {
                get
                {
                    return string.Format("contacts/{0}", ContactId.ToString());
                }
            }

            public override string HttpMethod
            {
                get { return "delete"; }
            }

        }

        /// <summary>
        /// GET on one contact's envelopes, read as ContactEnvelopeList; MethodName is 'list', as on
        /// the other listings.
        /// </summary>
        public class EnvelopesRequest : FenvetecClientBaseService<ContactEnvelopeList>
        {
            public EnvelopesRequest(IClientService service, int contactId)
                : base(service)
            {
                ContactId = contactId;
            }

            public virtual int ContactId { get; private set; }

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
                get { return "list"; }
            }

            public override string RestPath
            {
                get
                {
                    return string.Format("contacts/{0}/envelopes", ContactId.ToString());
                }
            }

            public override string HttpMethod
            {
                get { return "get"; }
            }

        }
    }
}
