using Newtonsoft.Json;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// A merge field of a template, with the value it takes in the envelope.
    /// </summary>
    public class MergeField
    {
        public MergeField(int fieldId, string fieldValue)
        {
            this.FieldId = fieldId;
            this.FieldValue = fieldValue;
        }

        /// <summary>
        /// Field id, from the template.
        /// </summary>
        [JsonProperty("field_id")]
        public virtual int FieldId { get; set; }
        /// <summary>
        /// Value put into the field.
        /// </summary>
        [JsonProperty("field_value")]
        public virtual string FieldValue { get; set; }
    }
}
