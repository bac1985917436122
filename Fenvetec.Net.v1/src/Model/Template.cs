using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// A template with its pages and parties. FingerPrint is the value that Get and Delete take.
    /// </summary>
    public class Template
    {
        /// <summary>
        /// API Status Code.
        /// </summary>
        [JsonProperty("http")]
        public virtual int Http { get; set; }
        /// <summary>
        /// Template unique id.
        /// </summary>
        [JsonProperty("template_id")]
        public virtual int TemplateId { get; set; }
        /// <summary>
        /// Template fingerprint.
        /// </summary>
        [JsonProperty("template_fingerprint")]
        public virtual string FingerPrint { get; set; }
        /// <summary>
        /// Template title.
        /// </summary>
        [JsonProperty("template_title")]
        public virtual string Title { get; set; }
        /// <summary>
        /// Total pages in template document.
        /// </summary>
        [JsonProperty("template_page_total")]
        public virtual int PageTotal { get; set; }

        /// <summary>
        /// Complete template for this document.
        /// </summary>
        [JsonProperty("template_in_progress")]
        public virtual int InProgress { get; set; }
        /// <summary>
        /// Count of parties.
        /// </summary>
        [JsonProperty("template_parties_total")]
        public virtual int PartiesTotal { get; set; }
        /// <summary>
        /// Url endpoint to interrogate the widget.
        /// </summary>
        [JsonProperty("template_widget_url")]
        public virtual string WidgetUrl { get; set; }
        /// <summary>
        /// Iframe embed code for the widget.
        /// </summary>
        [JsonProperty("template_widget_embed")]
        public virtual string WidgetEmbed { get; set; }
        /// <summary>
        /// A link to the uploaded PDF.
        /// </summary>
        [JsonProperty("template_pdf_url")]
        public virtual string PdfUrl { get; set; }
        /// <summary>
        /// A list of links to thumbnails of all PDF template pages.
        /// </summary>
        [JsonProperty("template_thumbnails")]
        public virtual IList<string> Thumbnails { get; set; }

        /// <summary>
        /// A list of links to all PDF template pages.
        /// </summary>
        [JsonProperty("template_pages")]
        public virtual IList<string> Pages { get; set; }

        /// <summary>
        /// Array of parties in the template.
        /// </summary>
        [JsonProperty("template_parties")]
        public virtual IList<Party> Parties { get; set; }

        /// <summary>
        /// Template uploaded timestamp.
        /// </summary>
        [JsonProperty("template_uploaded")]
        public virtual DateTime? Uploaded { get; set; }
        /// <summary>
        /// Api status message.
        /// </summary>
        [JsonProperty("message")]
        public virtual string Message { get; set; }
    }
}
