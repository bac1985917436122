using Newtonsoft.Json;
using System.Collections.Generic;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// One page of templates.
    /// </summary>
    public class TemplateList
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
        /// Total amount of templates.
        /// </summary>
        [JsonProperty("total_templates")]
        public virtual int TotalTemplates { get; set; }
        /// <summary>
        /// URL of the next instance of this list.
        /// </summary>
        [JsonProperty("next")]
        public virtual string Next { get; set; }
        /// <summary>
        /// Lists all of the templates in the account up to $limit.
        /// </summary>
        [JsonProperty("templates")]
        public virtual IList<Template> Templates { get; set; }
    }
}
