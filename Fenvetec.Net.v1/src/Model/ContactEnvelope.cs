using Newtonsoft.Json;
using System;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// An envelope sent to a contact.
    /// </summary>
    public class ContactEnvelope
    {
        /// <summary>
        /// API Status Code.
        /// </summary>
        [JsonProperty("http")]
        public virtual int Http { get; set; }
        /// <summary>
        /// Envelope fingerprint.
        /// </summary>
        [JsonProperty("envelope_fingerprint")]
        public virtual string Fingerprint { get; set; }
        /// <summary>
        /// Envelope title.
        /// </summary>
        [JsonProperty("envelope_title")]
        public virtual string Title { get; set; }
        /// <summary>
        /// Envelope status.
        /// </summary>
        [JsonProperty("envelope_status")]
        public virtual string Status { get; set; }
        /// <summary>
        /// A link to the signed PDF.
        /// </summary>
        [JsonProperty("envelope_signed_pdf")]
        public virtual string SignedPDF { get; set; }
        /// <summary>
        /// Envelope created timestamp.
        /// </summary>
        [JsonProperty("envelope_created")]
        public virtual DateTime Created { get; set; }
        /// <summary>
        /// Envelope sent timestamp.
        /// </summary>
        [JsonProperty("envelope_sent")]
        public virtual DateTime? Sent { get; set; }
        /// <summary>
        /// Envelope processed timestamp.
        /// </summary>
        [JsonProperty("envelope_processed")]
        public virtual DateTime? Processed { get; set; }
    }
}
