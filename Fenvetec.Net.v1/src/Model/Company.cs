using Newtonsoft.Json;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// The company that owns the API key, as the ping reply gives it.
    /// </summary>
    public class Company
    {
        /// <summary>
        /// API Status Code.
        /// </summary>
        [JsonProperty("http")]
        public virtual int Http { get; set; }
        /// <summary>
        /// Company unique id.
        /// </summary>
        [JsonProperty("company_id")]
        public virtual string CompanyId { get; set; }
        /// <summary>
        /// Company name.
        /// </summary>
        [JsonProperty("company_name")]
        public virtual string CompanyName { get; set; }
        /// <summary>
        /// Company email.
        /// </summary>
        [JsonProperty("company_email")]
        public virtual string CompanyEmail { get; set; }
    }
}
