using Newtonsoft.Json;
using System.Collections.Generic;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// One page of envelopes.
    /// </summary>
    public class EnvelopeList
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
        /// Total amount of envelopes.
        /// </summary>
        [JsonProperty("total_envelopes")]
        public virtual int TotalEnvelopes { get; set; }
        /// <summary>
        /// URL of the next instance of this list.
        /// </summary>
        [JsonProperty("next")]
        public virtual string Next { get; set; }
        /// <summary>
        /// Url of the endpoint.
        /// </summary>
        [JsonProperty("href")]
        public virtual string HRef { get; set; }
        /// <summary>
        /// Lists all of the envelopes in the account up to $limit.
        /// </summary>
        [JsonProperty("envelopes")]
        public virtual IList<Envelope> Envelopes { get; set; }
    }
}
