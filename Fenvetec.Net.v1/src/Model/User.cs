using Newtonsoft.Json;
using System;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// One user. A missing PasswordChanged key reads as false.
    /// </summary>
    public class User
    {
        /// <summary>
        /// API Status Code.
        /// </summary>
        [JsonProperty("http")]
        public virtual int Http { get; set; }
        /// <summary>
        /// User unique id.
        /// </summary>
        [JsonProperty("user_id")]
        public virtual int UserId { get; set; }
        /// <summary>
        /// User name.
        /// </summary>
        [JsonProperty("user_name")]
        public virtual string Name { get; set; }
        /// <summary>
        /// User email.
        /// </summary>
        [JsonProperty("user_email")]
        public virtual string Email { get; set; }
        /// <summary>
        /// If the user has changed their password.
        /// </summary>
        [JsonProperty("user_password_changed")]
        public virtual bool PasswordChanged { get; set; }
        /// <summary>
        /// User added timestamp.
        /// </summary>
        [JsonProperty("user_added")]
        public virtual DateTime? Added { get; set; }
        /// <summary>
        /// User updated timestamp.
        /// </summary>
        [JsonProperty("user_updated")]
        public virtual DateTime? Updated { get; set; }
        /// <summary>
        /// User last updated timestamp.
        /// </summary>
        [JsonProperty("user_last_updated")]
        public virtual DateTime? LastUpdated { get; set; }
        /// <summary>
        /// Api status message.
        /// </summary>
        [JsonProperty("message")]
        public virtual string Message { get; set; }
    }
}
