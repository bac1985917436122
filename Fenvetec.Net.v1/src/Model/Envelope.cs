using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// One envelope with its documents, parties and history. Status is a raw string, not an enum.
    /// </summary>
    public class Envelope
    {
        /// <summary>
        /// API Status Code.
        /// </summary>
        [JsonProperty("http")]
        public virtual int Http { get; set; }
        /// <summary>
        /// Envelope unique id.
        /// </summary>
        [JsonProperty("envelope_fingerprint")]
        public virtual string Fingerprint { get; set; }
        /// <summary>
        /// Envelope title
        /// </summary>
        [JsonProperty("envelope_title")]
        public virtual string Title { get; set; }
        /// <summary>
        /// Envelope status. Options: Pending, Processing, Queued, Sent, Attention, Error, Completed.
        /// </summary>
        [JsonProperty("envelope_status")]
        public virtual string Status { get; set; }
        /// <summary>
        /// Url the user get redirected to when clicking the complete button, Optional
        /// </summary>
        [JsonProperty("envelope_redirect_url")]
        public virtual string RedirectUrl { get; set; }
        /// <summary>
        /// Envelope creation timestamp.
        /// </summary>
        [JsonProperty("envelope_created")]
        public virtual DateTime? Created { get; set; }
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
        /// <summary>
        /// Envelope queued timestamp.
        /// </summary>
        [JsonProperty("envelope_queued")]
        public virtual DateTime? Queued { get; set; }
        /// <summary>
        /// Lists all of the documents in the envelope.
        /// </summary>
        [JsonProperty("envelope_documents")]
        public virtual IList<Document> Documents { get; set; }
        /// <summary>
        /// Lists all of the parties in the envelope.
        /// </summary>
        [JsonProperty("envelope_parties")]
        public virtual IList<Party> Parties { get; set; }
        /// <summary>
        /// The signed PDF of the envelope.
        /// </summary>
        [JsonProperty("envelope_signed_pdf")]
        public virtual string SignedPdf { get; set; }
        /// <summary>
        /// Lists the envelope record.
        /// </summary>
        [JsonProperty("envelope_history")]
        public virtual IList<EnvelopeHistory> History { get; set; }
        /// <summary>
        /// Api status message.
        /// </summary>
        [JsonProperty("message")]
        public virtual string Message { get; set; }
    }
}
