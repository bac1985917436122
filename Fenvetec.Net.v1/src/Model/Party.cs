using Newtonsoft.Json;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// A party of an envelope or template. A null PartyId is left out of a request.
    /// </summary>
    public class Party
    {
        /// <summary>
        /// Party id, from the template.
        /// </summary>
        [JsonProperty("party_id")]
        public virtual int? PartyId { get; set; }
        /// <summary>
        /// Party title.
        /// </summary>
        [JsonProperty("party_title")]
        public virtual string Title { get; set; }
        /// <summary>
        /// Party name.
        /// </summary>
        [JsonProperty("party_name")]
        public virtual string Name { get; set; }
        /// <summary>
        /// Party email.
        /// </summary>
        [JsonProperty("party_email")]
        public virtual string Email { get; set; }
        /// <summary>
        /// Party role, for documents sent without a template.
        /// </summary>
        [JsonProperty("party_role")]
        public virtual string Role { get; set; }
        /// <summary>
        /// Message to the party.
        /// </summary>
        [JsonProperty("party_message")]
        public virtual string Message { get; set; }
    }
}
