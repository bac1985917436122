using Newtonsoft.Json;
using System.Collections.Generic;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// The envelopes sent to one contact.
    /// </summary>
    public class ContactEnvelopeList
    {
        /// <summary>
        /// API Status Code.
        /// </summary>
        [JsonProperty("http")]
        public virtual int Http { get; set; }
        /// <summary>
        /// Total amount of envelopes.
        /// </summary>
        [JsonProperty("total_envelopes")]
        public virtual string TotalEnvelopes { get; set; }
        /// <summary>
        /// The envelopes sent to the contact.
        /// </summary>
        [JsonProperty("envelopes")]
        public virtual IList<ContactEnvelope> Envelopes { get; set; }
    }
}
