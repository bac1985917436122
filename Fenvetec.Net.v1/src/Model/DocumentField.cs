using Newtonsoft.Json;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// A field of a document.
    /// </summary>
    public class DocumentField
    {
        /// <summary>
        /// Field id.
        /// </summary>
        [JsonProperty("field_id")]
        public virtual string FieldId { get; set; }
        /// <summary>
        /// Field title.
        /// </summary>
        [JsonProperty("field_title")]
        public virtual string Title { get; set; }
        /// <summary>
        /// Field type.
        /// </summary>
        [JsonProperty("field_type")]
        public virtual string Type { get; set; }
        /// <summary>
        /// Field value.
        /// </summary>
        [JsonProperty("field_value")]
        public virtual string Value { get; set; }
        /// <summary>
        /// Id of the party that fills the field.
        /// </summary>
        [JsonProperty("field_party_id")]
        public virtual string PartyId { get; set; }
        /// <summary>
        /// Whether the field is a merge field.
        /// </summary>
        [JsonProperty("field_merge")]
        public virtual string FieldMerge { get; set; }
    }
}
