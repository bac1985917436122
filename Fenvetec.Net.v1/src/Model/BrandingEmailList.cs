using Newtonsoft.Json;
using System.Collections.Generic;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// Wraps the list of branded email messages. Emails is null if the key is missing.
    /// </summary>
    public class BrandingEmailList
    {
        /// <summary>
        /// API Status Code.
        /// </summary>
        [JsonProperty("http")]
        public virtual int Http { get; set; }
        /// <summary>
        /// Lists all of the different branded email messages.
        /// </summary>
        [JsonProperty("branding_emails")]
        public virtual IList<BrandingEmail> Emails { get; set; }
    }
}
