using Newtonsoft.Json;

namespace Fenvetec.Net.v1.Model
{
    /// <summary>
    /// A document of an envelope sent without a template: a URL or a base64 file content.
    /// </summary>
    public class DocumentWithoutTemplate
    {
        /// <summary>
        /// Document title.
        /// </summary>
        [JsonProperty("document_title")]
        public virtual string Title { get; set; }
        /// <summary>
        /// Url of the document.
        /// </summary>
        [JsonProperty("document_url")]
        public virtual string Url { get; set; }
        /// <summary>
        /// Base64 content of the file.
        /// </summary>
        [JsonProperty("document_file_content")]
        public virtual string FileContent { get; set; }
        /// <summary>
        /// File name.
        /// </summary>
        [JsonProperty("document_file_name")]
        public virtual string FileName { get; set; }
    }
}
