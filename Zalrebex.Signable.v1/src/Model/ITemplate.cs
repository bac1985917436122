/*
 * Declares the template record that COM clients can see: id, fingerprint, title, page, party and
 * in-progress counts, widget and PDF strings, and an upload timestamp. It also holds three nested
 * collections and the shared HTTP and error fields.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(true)]
    [Guid(Template.ITemplate_IID)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITemplate
    {
        [DispId(1)]
        int Http { get; set; }
        [DispId(2)]
        int TemplateId { get; set; }
        [DispId(3)]
        string FingerPrint { get; set; }
        [DispId(4)]
        string Title { get; set; }
        [DispId(5)]
        int PageTotal { get; set; }
        [DispId(6)]
        int InProgress { get; set; }
        [DispId(7)]
        int PartiesTotal { get; set; }
        [DispId(8)]
        string WidgetUrl { get; set; }
        [DispId(9)]
        string WidgetEmbed { get; set; }
        [DispId(10)]
        string PdfUrl { get; set; }
        /// <summary>
        /// Thumbnails, Pages and Parties have only getters, so callers fill these collections in
        /// place through their own members rather than assigning new ones.
        /// </summary>
        [DispId(11)]
        IStringCollection Thumbnails { get; }
        [DispId(12)]
        IStringCollection Pages { get; }
        [DispId(13)]
        IPartyCollection Parties { get; }
        /// <summary>
        /// Typed object, so it crosses COM as a VARIANT.
        /// </summary>
        [DispId(14)]
        object Uploaded { get; set; }
        [DispId(15)]
        string Message { get; set; }
        [DispId(16)]
        int HttpStatusCode { get; set; }
        [DispId(17)]
        int ErrorCode { get; set; }
        [DispId(18)]
        string ErrorMessage { get; set; }
    }
}
