using Newtonsoft.Json;
using System.Collections.Generic;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// One page of teams. There is no Next link, so page by offset.
    /// </summary>
    public class TeamList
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
        /// Total amount of teams.
        /// </summary>
        [JsonProperty("total_teams")]
        public virtual int TotalTeams { get; set; }
        /// <summary>
        /// Lists all of the teams in the account up to $limit, in descending order of first creation.
        /// </summary>
        [JsonProperty("teams")]
        public virtual IList<Team> Teams { get; set; }
    }
}
