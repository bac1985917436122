/*
 * Holds one template: id, FingerPrint, title, counts, widget and PDF fields, plus two string
 * collections for thumbnails and pages and a party collection. Each collection is built with the
 * object and reached through a concrete property and an explicit ITemplate property that return
 * the same instance. The HTTP and error fields sit beside the data.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// The Guid must match the Template_CLSID constant.
    /// </summary>
    [ComVisible(false), Guid(Template.Template_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class Template : ITemplate
    {
        public const string Template_CLSID = "B71F57E2-3645-438F-ABA4-E03424519120";
        public const string ITemplate_IID = "00314858-4636-4558-AEA9-9A45BD992670";

        /// <summary>
        /// Thumbnails and pages are two separate StringCollection instances; adding to one does not
        /// affect the other.
        /// </summary>
        StringCollection thumbnails = new StringCollection();
        StringCollection pages = new StringCollection();
        PartyCollection parties = new PartyCollection();

        public int Http { get; set; }
        public int TemplateId { get; set; }
        public string FingerPrint { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// PageTotal and PartiesTotal are stored values; nothing ties them to Pages.Count or
        /// Parties.Count, so a caller that fills one must keep the other in step.
        /// </summary>
        public int PageTotal { get; set; }
        public int InProgress { get; set; }
        public int PartiesTotal { get; set; }

        public string WidgetUrl { get; set; }
        public string WidgetEmbed { get; set; }
        public string PdfUrl { get; set; }

        [ComVisible(false)]
        public StringCollection Thumbnails
        {
            get { return thumbnails; }
        }

        IStringCollection ITemplate.Thumbnails
        {
            get
            {
                return Thumbnails;
            }
        }

        [ComVisible(false)]
        public StringCollection Pages
        {
            get { return pages; }
        }

        IStringCollection ITemplate.Pages
        {
            get
            {
                return Pages;
            }
        }

        [ComVisible(false)]
        public PartyCollection Parties
        {
            get
            {
                return parties;
            }
        }

        /// <summary>
        /// Gives the same PartyCollection as Parties, so parties added through ITemplate show up in
        /// both views.
        /// </summary>
        IPartyCollection ITemplate.Parties
        {
            get
            {
                return Parties;
            }
        }
        /// <summary>
        /// Typed as object, so any value or null may be stored here.
        /// </summary>
        public object Uploaded { get; set; }
        public string Message { get; set; }
        public int HttpStatusCode { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }
}
