using Newtonsoft.Json;
using System;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// One branded email template. EmailType takes a value from the list below, as a plain string.
    /// </summary>
    public class BrandingEmail
    {
        /// <summary>
        /// API Status Code.
        /// </summary>
        [JsonProperty("http")]
        public virtual int Http { get; set; }
        /// <summary>
        /// Type of email. Options: notify, qes, qes_request, qes_renew_request, expire_warning, timeout_warning, expired, qes_expired.
        /// </summary>
        [JsonProperty("branding_email_type")]
        public virtual string EmailType { get; set; }
        /// <summary>
        ///  Email subject line.
        /// </summary>
        [JsonProperty("branding_email_subject")]
        public virtual string Subject { get; set; }
        /// <summary>
        /// HTML email body content.
        /// </summary>
        [JsonProperty("branding_email_content")]
        public virtual string Content { get; set; }
        /// <summary>
        /// Plain Text email body content.
        /// </summary>
        [JsonProperty("branding_email_content_plain")]
        public virtual string PlainContent { get; set; }
        /// <summary>
        /// Date of the branding alteration.
        /// </summary>
        [JsonProperty("branding_email_updated")]
        public virtual DateTime? Updated { get; set; }
        /// <summary>
        /// Api status message.
        /// </summary>
        [JsonProperty("message")]
        public virtual string Message { get; set; }
    }
}
