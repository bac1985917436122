using Newtonsoft.Json;
using System.Collections.Generic;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// One page of webhooks.
    /// </summary>
    public class WebhookList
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
        /// URL of the next instance of this list.
        /// </summary>
        [JsonProperty("next")]
        public virtual string Next { get; set; }
        /// <summary>
        /// Total amount of webhooks.
        /// </summary>
        [JsonProperty("total_webhooks")]
        public virtual int TotalWebhooks { get; set; }
        /// <summary>
        /// Lists the webhooks up to $limit.
        /// </summary>
        [JsonProperty("webhooks")]
        public virtual IList<Webhook> Webhooks { get; set; }
    }
}
