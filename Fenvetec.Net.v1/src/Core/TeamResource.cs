/*
 * Builds request objects for the team endpoints. TeamResource's methods construct nested request
 * classes bound to a shared IClientService, and each class overrides MethodName, HttpMethod,
 * RestPath, BuildUriRequest and BuildRequestBody from FenvetecClientBaseService. Create and update
 * send the team name plus up to six permission flags as key/value pairs, and a flag is sent only
 * when it has a value. Get, update and delete put the numeric team id into the path "teams/{id}",
 * and list adds offset and limit to the query string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Fenvetec.Net.v1.Common;
using Fenvetec.Net.v1.Model;

namespace Fenvetec.Net.v1.Core
{
    /// <summary>
    /// Factory for team requests. The parameterless Create and Update return empty requests whose
    /// properties the caller fills in before use.
    /// </summary>
    public class TeamResource {
        private const string Resource = "team";
        private readonly IClientService service;
        public TeamResource(IClientService service) {
            this.service = service;
        }
        /// <summary>
        /// Leaves offset and limit null. The query string still names both keys, as traced in
        /// ListRequest.BuildUriRequest.
        /// </summary>
        public virtual ListRequest List() {
            return new ListRequest(service);
        }
        public virtual ListRequest List(int? offset, int? limit) {
            return new ListRequest(service, offset, limit);
        }
        public virtual GetRequest Get(int teamId) {
            return new GetRequest(service, teamId);
        }
        public virtual CreateRequest Create() {
            return new CreateRequest(service);
        }
        /// <summary>
        /// The permission defaults are false, not null. So every request made through this overload
        /// sends all six permission fields, as "False" unless set.
        /// </summary>
        public virtual CreateRequest Create(string name, bool ownPermission = false, bool usersPermission = false, bool brandingPermission = false, bool appsPermission = false, bool settingsPermission = false, bool companyPermission = false) {
            return new CreateRequest(service, name, ownPermission, usersPermission, brandingPermission, appsPermission, settingsPermission, companyPermission);
        }
        /// <summary>
        /// Returns a request with TeamId 0 and no name. TeamId has to be assigned before use, or
        /// the path becomes "teams/0".
        /// </summary>
        public virtual UpdateRequest Update() {
            return new UpdateRequest(service);
        }
        public virtual UpdateRequest Update(int teamId, string name, bool ownPermission = false, bool usersPermission = false, bool brandingPermission = false, bool appsPermission = false, bool settingsPermission = false, bool companyPermission = false) {
            return new UpdateRequest(service, teamId, name, ownPermission, usersPermission, brandingPermission, appsPermission, settingsPermission, companyPermission);
        }
        public virtual DeleteRequest Delete(int teamId) {
            return new DeleteRequest(service, teamId);
        }

        /// <summary>
        /// Paging request over teams; its response type is TeamList.
        /// </summary>
        public class ListRequest : FenvetecClientBaseService<TeamList> {

            public ListRequest(IClientService service) : base(service) { 
            
            }

            public ListRequest(IClientService service, int? offset, int? limit) : base(service) {
                Offset = offset;
                Limit = limit;
            }



            public virtual int? Offset { get; set; }
            public virtual int? Limit { get; set; }


            /// <summary>
            /// Builds the query the same way as the envelope list: both keys are always added, and
            /// an absent value becomes a bare key. Offset 0 and limit 50 give
            /// "teams?offset=0&amp;limit=50", while nulls give "teams?offset&amp;limit".
            /// </summary>
            public override string BuildUriRequest() {
                var paramList = new List<KeyValuePair<string, string>>();

                paramList.Add(new KeyValuePair<string, string>("offset", Offset.ToString()));
                paramList.Add(new KeyValuePair<string, string>("limit", Limit.ToString()));

                var url = new StringBuilder(RestPath);

                if (paramList.Count > 0)
                {
                    url.Append((url.ToString().Contains("?")) ? "&" : "?");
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
                get { return "teams"; }
            }

            public override string HttpMethod {
                get { return "get"; }
            }
        }
        /// <summary>
        /// The team id is an int, so the path needs no escaping; id 7 gives "teams/7".
        /// </summary>
        public class GetRequest : FenvetecClientBaseService<Team> {
            public GetRequest(IClientService service, int teamId) : base(service) {
                TeamId = teamId;
            }

            public virtual int TeamId { get; private set; }

            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                return base.BuildRequestBody();
            }

            public override string BuildUriRequest() {
                return RestPath;
            }

            public override string MethodName {
                get { return "get"; }
            }

            public override string RestPath {
                get { return string.Format("teams/{0}", TeamId.ToString()); }
            }

            public override string HttpMethod {
                get { return "get"; }
            }
        }
        /// <summary>
        /// The flags are nullable, so any flag left null is omitted from the body instead of being
        /// sent.
        /// </summary>
        public class CreateRequest : FenvetecClientBaseService<Team> {
            /// <summary>
            /// Leaves Name and every permission null. Until properties are set, BuildRequestBody
            /// adds only a team_name pair with a null value.
            /// </summary>
            public CreateRequest(IClientService service) : base(service) {
                
            }
            /// <summary>
            /// The bool parameters become non-null values, so every flag set through this
            /// constructor is sent.
            /// </summary>
            public CreateRequest(IClientService service, string name, bool ownPermission = false, bool usersPermission = false, bool brandingPermission = false, bool appsPermission = false, bool settingsPermission = false, bool companyPermission = false) :base(service){
                Name = name;
                OwnPermission = ownPermission;
                UsersPermission = usersPermission;
                BrandingPermission = brandingPermission;
                AppsPermission = appsPermission;
                SettingsPermission = settingsPermission;
                CompanyPermission = companyPermission;
            }
            /// <summary>
            /// Name has a public setter, so it can be filled in after the empty constructor.
            /// </summary>
            public virtual string Name { get; set; }
            public virtual bool? OwnPermission { get; set; }
            public virtual bool? UsersPermission { get; set; }
            public virtual bool? BrandingPermission { get; set; }
            public virtual bool? AppsPermission { get; set; }
            public virtual bool? SettingsPermission { get; set; }
            public virtual bool? CompanyPermission { get; set; }

            /// <summary>
            /// team_name is always added, even when Name is null, and each permission is added as
            /// "True" or "False" only when it has a value. With the empty constructor and only Name
            /// set to "Ops", the body is a single team_name pair.
            /// </summary>
            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                List<KeyValuePair<string, string>> requestList = new List<KeyValuePair<string, string>>();

                requestList.Add(new KeyValuePair<string, string>("team_name", Name));

                if (OwnPermission.HasValue)
                {
                    requestList.Add(new KeyValuePair<string, string>("team_permission_own", OwnPermission.Value.ToString()));

                }
                if (UsersPermission.HasValue)
                {
                    requestList.Add(new KeyValuePair<string, string>("team_permission_users", UsersPermission.Value.ToString()));
                }
                if (BrandingPermission.HasValue)
                {
                    requestList.Add(new KeyValuePair<string, string>("team_permission_branding", BrandingPermission.Value.ToString()));
                }
                if (AppsPermission.HasValue)
                {
                    requestList.Add(new KeyValuePair<string, string>("team_permission_apps", AppsPermission.Value.ToString()));
                }
                if (SettingsPermission.HasValue)
                {
                    requestList.Add(new KeyValuePair<string, string>("team_permission_settings", SettingsPermission.Value.ToString()));
                }

                if (CompanyPermission.HasValue)
                {
                    requestList.Add(new KeyValuePair<string, string>("team_permission_company", CompanyPermission.Value.ToString()));
                }

                return requestList;
            }

            public override string BuildUriRequest()
            {
                return RestPath;
            }

            public override string MethodName {
                get { return "create"; }
            }

            public override string RestPath {
                get { return "teams"; }
            }

            public override string HttpMethod {
                get { return "post"; }
            }
        }
        /// <summary>
        /// Builds the same body as CreateRequest but sends it with put to the team's own path.
        /// </summary>
        public class UpdateRequest : FenvetecClientBaseService<Team> {
            public UpdateRequest(IClientService service)
                : base(service) {

            }
            /// <summary>
            /// As with create, the false defaults mean every flag is sent, so an unspecified
            /// permission goes out as "False" rather than being omitted.
            /// </summary>
            public UpdateRequest(IClientService service, int teamId, string name, bool ownPermission = false, bool usersPermission = false, bool brandingPermission = false, bool appsPermission = false, bool settingsPermission = false, bool companyPermission = false) : base(service) {
                TeamId = teamId;
                Name = name;
                OwnPermission = ownPermission;
                UsersPermission = usersPermission;
                BrandingPermission = brandingPermission;
                AppsPermission = appsPermission;
                SettingsPermission = settingsPermission;
                CompanyPermission = companyPermission;
            }
            /// <summary>
            /// Unlike in GetRequest and DeleteRequest, TeamId is settable here, so the empty
            /// constructor can be followed by assignment. Left at 0, the path is "teams/0".
            /// </summary>
            public virtual int TeamId { get; set; }
            public virtual string Name { get; set; }
            public virtual bool? OwnPermission { get; set; }
            public virtual bool? UsersPermission { get; set; }
            public virtual bool? BrandingPermission { get; set; }
            public virtual bool? AppsPermission { get; set; }
            public virtual bool? SettingsPermission { get; set; }
            public virtual bool? CompanyPermission { get; set; }

            /// <summary>
            /// Field names and omission rules match CreateRequest.BuildRequestBody. TeamId goes in
            /// the path, not in the body.
            /// </summary>
            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                List<KeyValuePair<string, string>> requestList = new List<KeyValuePair<string, string>>();

                requestList.Add(new KeyValuePair<string, string>("team_name", Name));

                if (OwnPermission.HasValue)
                {
                    requestList.Add(new KeyValuePair<string, string>("team_permission_own", OwnPermission.Value.ToString()));

                }
                if (UsersPermission.HasValue)
                {
                    requestList.Add(new KeyValuePair<string, string>("team_permission_users", UsersPermission.Value.ToString()));
                }
                if (BrandingPermission.HasValue)
                {
                    requestList.Add(new KeyValuePair<string, string>("team_permission_branding", BrandingPermission.Value.ToString()));
                }
                if (AppsPermission.HasValue)
                {
                    requestList.Add(new KeyValuePair<string, string>("team_permission_apps", AppsPermission.Value.ToString()));
                }
                if (SettingsPermission.HasValue)
                {
                    requestList.Add(new KeyValuePair<string, string>("team_permission_settings", SettingsPermission.Value.ToString()));
                }

                if (CompanyPermission.HasValue)
                {
                    requestList.Add(new KeyValuePair<string, string>("team_permission_company", CompanyPermission.Value.ToString()));
                }

                return requestList;
            }

            public override string BuildUriRequest()
            {
                return RestPath;
            }

            public override string MethodName {
                get { return "update"; }
            }

            public override string RestPath {
                get { return string.Format("teams/{0}", TeamId.ToString()); }
            }

            public override string HttpMethod {
                get { return "put"; }
            }
        }
        /// <summary>
        /// Deletes by numeric id on the same path as get and update, and adds no body fields of its
        /// own.
        /// </summary>
        public class DeleteRequest : FenvetecClientBaseService<Team> {
            public DeleteRequest(IClientService service, int teamId) : base(service) {
                TeamId = teamId;
            }

            public virtual int TeamId { get; private set; }

            public override IEnumerable<KeyValuePair<string, string>> BuildRequestBody()
            {
                return base.BuildRequestBody();
            }

            public override string BuildUriRequest() {
                return RestPath;
            }

            public override string MethodName {
                get { return "delete"; }
            }

            public override string RestPath {
                get { return string.Format("teams/{0}", TeamId.ToString()); }
            }

            public override string HttpMethod {
                get { return "delete"; }
            }
        }
    }
}
