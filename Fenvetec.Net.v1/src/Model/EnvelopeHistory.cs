using Newtonsoft.Json;
using System;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// One entry in an envelope's history.
    /// </summary>
    public class EnvelopeHistory
    {
        /// <summary>
        /// A unique action description
        /// </summary>
        [JsonProperty("history_detail")]
        public virtual string Detail { get; set; }
        /// <summary>
        /// Ip address of the event.
        /// </summary>
        [JsonProperty("history_Ip")]
        public virtual string Ip { get; set; }
        /// <summary>
        /// User browser if the action was carried out by a user.
        /// </summary>
        [JsonProperty("history_user_agent")]
        public virtual string UserAgent { get; set; }
        /// <summary>
        /// Date of event.
        /// </summary>
        [JsonProperty("history_date")]
        public virtual DateTime? Date { get; set; }
    }
}
