using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// One contact. Nullable fields stay null when the key is missing from the response.
    /// </summary>
    public class Contact
    {
        /// <summary>
        /// API Status Code.
        /// </summary>
        [JsonProperty("http")]
        public virtual int Http { get; set; }
        /// <summary>
        /// Contacts unique id.
        /// </summary>
        [JsonProperty("contact_id")]
        public virtual int ContactId { get; set; }
        /// <summary>
        /// Contacts name.
        /// </summary>
        [JsonProperty("contact_name")]
        public virtual string Name { get; set; }
        /// <summary>
        /// Contacts email address.
        /// </summary>
        [JsonProperty("contact_email")]
        public virtual string Email { get; set; }
        /// <summary>
        /// Outstanding documents to be completed by the contact.
        /// </summary>
        [JsonProperty("contact_outstanding_documents")]
        public virtual int? OutstandingDocuments { get; set; }
        /// <summary>
        /// Contacts creation timestamp.
        /// </summary>
        [JsonProperty("contact_created")]
        public virtual DateTime? Created { get; set; }
        /// <summary>
        /// Contacts last updated timestamp.
        /// </summary>
        [JsonProperty("contact_updated")]
        public virtual DateTime? Updated { get; set; }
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
        /// <summary>
        /// Contact applications complete.
        /// </summary>
        [JsonProperty("contact_apps")]
        public virtual IDictionary<string, int> Apps { get; set; }
    }
}
