/*
 * Holds one webhook as the API returns it in JSON; Json.NET maps each snake_case key named in a
 * JsonProperty onto the property below it.
 */
using System;
using Newtonsoft.Json;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// One webhook.
    /// </summary>
    public class Webhook
    {
        [JsonProperty("http")]
        public virtual int Http { get; set; }
        [JsonProperty("webhook_id")]
        public virtual int WebhookId { get; set; }
        [JsonProperty("webhook_type")]
        public virtual string Type { get; set; }
        [JsonProperty("webhook_url")]
        public virtual string Url { get; set; }
        /// <summary>
        /// Nullable, so a missing or null timestamp stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("webhook_created")]
        public virtual DateTime? Created { get; set; }
        [JsonProperty("webhook_updated")]
        public virtual DateTime? Updated { get; set; }
        [JsonProperty("message")]
        public virtual string Message { get; set; }
        [JsonProperty("href")]
        public virtual string HRef { get; set; }
    }
}
