using Newtonsoft.Json;
using System.Linq;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// Branding response. Http and Message carry the API status along with the data.
    /// </summary>
    public class Branding
    {
        /// <summary>
        /// API Status Code.
        /// </summary>
        [JsonProperty("http")]
        public virtual int Http { get; set; }
        /// <summary>
        /// Api status message.
        /// </summary>
        [JsonProperty("message")]
        public virtual string Message { get; set; }

        /// <summary>
        /// The branding Logo. Max size: 560 x 65. The logo will be fetched from the specified URL, the URL must be publicly accessible if it requires login credentials the logo will not be fetched.
        /// </summary>
        [JsonProperty("branding_logo")]
        public virtual string Logo { get; set; }
    }
}
