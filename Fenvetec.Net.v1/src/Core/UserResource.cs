/*
 * Builds request objects for the users endpoint: a UserResource holds one IClientService, and Get,
 * List, Create, Update and Delete each return a new nested request bound to it without sending
 * anything. Every nested class derives from FenvetecClientBaseService<T>, with T being User or
 * UserList, and supplies its verb, method name and path. List and create use the users collection
 * path, while get, update and delete use users/{id}. Only create and update build their own body,
 * sending the name and email as user_name and user_email pairs; the rest leave the body to the
 * base class.
 */
using Fenvetec.Net.v1.Common;
using Fenvetec.Net.v1.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace Fenvetec.Net.v1.Core
{
    public class UserResource
    {
        /// <summary>
        /// Collection path used as RestPath by the list and create requests; id-based requests
        /// format their own users/{id} path instead.
        /// </summary>
        private const string Resource = "users";
        private readonly IClientService service;
        public UserResource(IClientService service)
        {
            this.service = service;
        }

        public virtual GetRequest Get(int userId)
        {
            return new GetRequest(service, userId);
        }

        public virtual ListRequest List()
        {
            return new ListRequest(service);
        }

        public virtual ListRequest List(int? offset, int? limit)
        {
            return new ListRequest(service, offset, limit);
        }

        /// <summary>
        /// Leaves Name and Email null until the caller sets them; BuildRequestBody reads them at
        /// call time, so later assignments are picked up.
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
        /// Only the id is fixed; Name and Email stay null unless set on the returned request, and
        /// BuildRequestBody sends whatever they hold at that point.
        /// </summary>
        public virtual UpdateRequest Update(int userId)
        {
            return new UpdateRequest(service, userId);
        }

        public virtual UpdateRequest Update(int userId, string name, string email)
        {
            return new UpdateRequest(service, userId, name, email);
        }

        public virtual DeleteRequest Delete(int userId)
        {
            return new DeleteRequest(service, userId);
        }

        /// <summary>
        /// Reads one user by id; the id cannot change after construction because its setter is
        /// private.
        /// </summary>
        public class GetRequest : FenvetecClientBaseService<User>
        {
            /// <summary>Constructs a new Get request.</summary>
            public GetRequest(IClientService service, int userId)
                : base(service)
            {
                this.UserId = userId;
            }

            /// <summary>
            /// User id.
            /// </summary>
            public virtual int UserId { get; private set; }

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

            public override string HttpMethod
            {
                get { return "get"; }
            }

            public override string RestPath
            {
                // The integer id is formatted into the path, so a GetRequest with userId 42
                // targets users/42.
                get { return string.Format("users/{0}", UserId.ToString()); }
            }
        }

        /// <summary>
        /// Lists users with optional paging; both values can be changed after construction through
        /// their public setters.
        /// </summary>
        public class ListRequest : FenvetecClientBaseService<UserList>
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
            /// Same query building as the template list: Offset=0, Limit=50 gives
            /// users?offset=0&amp;limit=50, and a null value leaves only its key, as in
            /// users?offset&amp;limit when both are null.
            /// </summary>
            public override string BuildUriRequest()
            {
                var parameters = new List<KeyValuePair<string, string>>();
                parameters.Add(new KeyValuePair<string, string>("offset", this.Offset.ToString()));
                parameters.Add(new KeyValuePair<string, string>("limit", this.Limit.ToString()));

                var url = new StringBuilder(this.RestPath);

                // '&' is used only if RestPath already holds a '?'; users has none, so the query
                // starts with '?'.
                if (parameters.Count > 0)
                    url.Append(url.ToString().Contains("?") ? "&" : "?");
                url.Append(string.Join("&", parameters.Select(x => string.IsNullOrEmpty(x.Value) ? Uri.EscapeDataString(x.Key) : string.Format("{0}={1}", Uri.EscapeDataString(x.Key), Uri.EscapeDataString(x.Value))).ToArray()));

                return url.ToString();
            }

            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                return base.BuildRequestBody();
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
        /// Posts a new user to the collection path; unlike UpdateRequest it carries no id.
        /// </summary>
        public class CreateRequest : FenvetecClientBaseService<User>
        {
            public CreateRequest(IClientService service) : base(service) { }
            public CreateRequest(IClientService service, string name, string email) : base(service)
            {
                this.Name = name;
                this.Email = email;
            }
            /// <summary>
            /// User name.
            /// </summary>
            public virtual string Name { get; set; }

            /// <summary>
            /// User email.
            /// </summary>
            public virtual string Email { get; set; }

            /// <summary>
            /// Returns two pairs whose keys match the JsonProperty names of the User model; a null
            /// Name or Email still appears as a pair with a null value.
            /// </summary>
            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                return new List<KeyValuePair<string, string>>(){
                    new KeyValuePair<string, string>("user_name", this.Name),
                    new KeyValuePair<string, string>("user_email", this.Email),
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
                get { return "post"; }
            }

            public override string RestPath
            {
                get { return Resource; }
            }
        }

        /// <summary>
        /// Sends a put to users/{id} with the same two body pairs as CreateRequest; the id is fixed
        /// at construction, while Name and Email remain settable.
        /// </summary>
        public class UpdateRequest : FenvetecClientBaseService<User>
        {
            public UpdateRequest(IClientService service, int userId) : base(service)
            {
                this.UserId = userId;
            }
            public UpdateRequest(IClientService service, int userId, string name, string email) : base(service)
            {
                this.UserId = userId;
                this.Name = name;
                this.Email = email;
            }
            /// <summary>
            /// User id.
            /// </summary>
            public virtual int UserId { get; private set; }

            /// <summary>
            /// User name.
            /// </summary>
            public virtual string Name { get; set; }

            /// <summary>
            /// User email.
            /// </summary>
            public virtual string Email { get; set; }

            /// <summary>
            /// Both pairs are always included; a field left null goes out with a null value rather
            /// than being omitted.
            /// </summary>
            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                return new List<KeyValuePair<string, string>>(){
                    new KeyValuePair<string, string>("user_name", this.Name),
                    new KeyValuePair<string, string>("user_email", this.Email),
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
                get { return string.Format("users/{0}", UserId.ToString()); }
            }
        }

        /// <summary>
        /// Deletes by id through users/{id}; like the other single-user requests, it is
        /// parameterized with User.
        /// </summary>
        public class DeleteRequest : FenvetecClientBaseService<User>
        {
            public DeleteRequest(IClientService service, int userId) : base(service)
            {
                this.UserId = userId;
            }
            public virtual int UserId { get; private set; }
            /// <summary>
            /// No body of its own; the id travels in the path.
            /// </summary>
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
                get { return string.Format("users/{0}", UserId.ToString()); }
            }

            public override string HttpMethod
            {
                get { return "delete"; }
            }
        }
    }
}
