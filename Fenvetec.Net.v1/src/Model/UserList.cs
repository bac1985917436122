using Newtonsoft.Json;
using System.Collections.Generic;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// One page of users.
    /// </summary>
    public class UserList
    {
        /// <summary>
        /// API Status Code.
        /// </summary>
        [JsonProperty("http")]
        public virtual int Http { get; set; }
        /// <summary>
        /// Validation starting point.
        /// </summary>
        [JsonProperty("offset")]
        public virtual int Offset { get; set; }
        /// <summary>
        /// Requested number of objects.
        /// </summary>
        [JsonProperty("limit")]
        public virtual int Limit { get; set; }
        /// <summary>
        /// Total amount of users.
        /// </summary>
        [JsonProperty("total_users")]
        public virtual int TotalUsers { get; set; }
        /// <summary>
        /// URL of the next instance of this list.
        /// </summary>
        [JsonProperty("next")]
        public virtual string Next { get; set; }
        /// <summary>
        /// Lists all of the users in the account up to $limit.
        /// </summary>
        [JsonProperty("users")]
        public virtual IList<User> Users { get; set; }
    }
}
