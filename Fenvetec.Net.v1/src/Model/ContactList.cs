using Newtonsoft.Json;
using System.Collections.Generic;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// One page of contacts. Use Offset, Limit and Next to fetch further pages.
    /// </summary>
    public class ContactList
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
        /// Total amount of contacts.
        /// </summary>
        [JsonProperty("total_contacts")]
        public virtual int TotalContacts { get; set; }
        /// <summary>
        /// URL of the next instance of this list.
        /// </summary>
        [JsonProperty("next")]
        public virtual string Next { get; set; }
        /// <summary>
        /// Lists all of the contacts in the account up to $limit.
        /// </summary>
        [JsonProperty("contacts")]
        public virtual IList<Contact> Contacts { get; set; }
    }
}
