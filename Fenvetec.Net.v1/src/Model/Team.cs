using Newtonsoft.Json;
using System;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// A team and its permission flags. A missing bool key reads as false.
    /// </summary>
    public class Team
    {
        /// <summary>
        /// API Status Code.
        /// </summary>
        [JsonProperty("http")]
        public virtual int Http { get; set; }
        /// <summary>
        /// Team unique id.
        /// </summary>
        [JsonProperty("team_id")]
        public virtual int TeamId { get; set; }
        /// <summary>
        /// Name of team.
        /// </summary>
        [JsonProperty("team_name")]
        public virtual string Name { get; set; }
        /// <summary>
        /// All of the userids assigned to this team seperated by a comma.
        /// </summary>
        [JsonProperty("team_users")]
        public virtual string Users { get; set; }
        /// <summary>
        /// Does this team has own permission.
        /// </summary>
        [JsonProperty("team_permission_own")]
        public virtual bool OwnPermission { get; set; }
        /// <summary>
        /// Does this team has users permission.
        /// </summary>
        [JsonProperty("team_permission_users")]
        public virtual bool UsersPermission { get; set; }
        /// <summary>
        /// Does this team has branding permission.
        /// </summary>
        [JsonProperty("team_permission_branding")]
        public virtual bool BrandingPermission { get; set; }
        /// <summary>
        /// Does this team has apps permission.
        /// </summary>
        [JsonProperty("team_permission_apps")]
        public virtual bool AppsPermission { get; set; }
        /// <summary>
        /// Does this team has settings permission.
        /// </summary>
        [JsonProperty("team_permission_settings")]
        public virtual bool SettingsPermission { get; set; }
        /// <summary>
        /// Does this team has company permission.
        /// </summary>
        [JsonProperty("team_permission_company")]
        public virtual bool CompanyPermission { get; set; }

        /// <summary>
        /// Team created timestamp.
        /// </summary>
        [JsonProperty("team_created")]
        public virtual DateTime? Created { get; set; }
        /// <summary>
        /// Team last updated timestamp.
        /// </summary>
        [JsonProperty("team_updated")]
        public virtual DateTime? Updated { get; set; }
        /// <summary>
        /// Team removed timestamp.
        /// </summary>
        [JsonProperty("team_removed")]
        public virtual DateTime? Removed { get; set; }
        /// <summary>
        /// Api status message.
        /// </summary>
        [JsonProperty("message")]
        public virtual string Message { get; set; }
        /// <summary>
        /// Url of the endpoint.
        /// </summary>
        [JsonProperty("href")]
        public virtual string HRef { get; set; }
    }
}
