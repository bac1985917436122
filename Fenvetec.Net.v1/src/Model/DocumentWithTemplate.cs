using Newtonsoft.Json;
using System.Collections.Generic;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// The document of an envelope sent from a template.
    /// </summary>
    public class DocumentWithTemplate
    {
        /// <summary>
        /// Document title.
        /// </summary>
        [JsonProperty("document_title")]
        public virtual string Title { get; set; }
        /// <summary>
        /// Fingerprint of the template.
        /// </summary>
        [JsonProperty("document_template_fingerprint")]
        public virtual string Fingerprint { get; set; }
        /// <summary>
        /// Merge field values.
        /// </summary>
        [JsonProperty("document_merge_fields")]
        public virtual IList<MergeField> MergeFields { get; set; }
    }
}
