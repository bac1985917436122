using Newtonsoft.Json;
using System.Collections.Generic;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// A document of an envelope, as a reply gives it.
    /// </summary>
    public class Document
    {
        /// <summary>
        /// Document fingerprint.
        /// </summary>
        [JsonProperty("document_fingerprint")]
        public virtual string Fingerprint { get; set; }
        /// <summary>
        /// Document title.
        /// </summary>
        [JsonProperty("document_title")]
        public virtual string Title { get; set; }
        /// <summary>
        /// Total pages in the document.
        /// </summary>
        [JsonProperty("document_page_total")]
        public virtual string PageTotal { get; set; }
        /// <summary>
        /// A link to the PDF.
        /// </summary>
        [JsonProperty("document_pdf_url")]
        public virtual string PdfUrl { get; set; }
        /// <summary>
        /// A link to the signed PDF.
        /// </summary>
        [JsonProperty("document_signed_pdf")]
        public virtual string SignedPdf { get; set; }
        /// <summary>
        /// Links to thumbnails of the pages.
        /// </summary>
        [JsonProperty("document_thumbnails")]
        public virtual IList<string> Thumbnails { get; set; }
        /// <summary>
        /// Links to the pages.
        /// </summary>
        [JsonProperty("document_pages")]
        public virtual IList<string> Pages { get; set; }
        /// <summary>
        /// Fields of the document.
        /// </summary>
        [JsonProperty("document_fields")]
        public virtual IList<DocumentField> Fields { get; set; }
    }
}
