using Zalrebex.Signable.v1.Model;
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Resources
{
    /// <summary>
    /// Envelope operations return result objects; check their HttpStatusCode and ErrorCode for
    /// failures. The Create* factories give the empty objects that a COM caller fills before it
    /// sends an envelope.
    /// </summary>
    [ComVisible(true)]
    [Guid(EnvelopeResource.IEnvelopeResource_IID)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IEnvelopeResource
    {
        [DispId(1)]
        IDocumentWithTemplate CreateDocumentWithTemplate();

        [DispId(2)]
        IDocumentWithoutTemplateCollection CreateDocumentWithoutTemplateCollection();

        [DispId(3)]
        IPartyCollection CreatePartyCollection();

        /// <summary>
        /// -1 for userId, autoExpire or autoRemind means "not given".
        /// </summary>
        [DispId(4)]
        IEnvelope CreateWithTemplate([In][MarshalAs(UnmanagedType.BStr)] string title, [In] IDocumentWithTemplate doc, [In] IPartyCollection parties, [In] int userId, [In] bool passwordProtect, [In][MarshalAs(UnmanagedType.BStr)] string redirectUrl, [In] int autoExpire, [In] int autoRemind);

        [DispId(5)]
        IEnvelope CreateWithoutTemplate([In][MarshalAs(UnmanagedType.BStr)] string title, [In] IDocumentWithoutTemplateCollection docs, [In] IPartyCollection parties, [In] int userId, [In] bool passwordProtect, [In][MarshalAs(UnmanagedType.BStr)] string redirectUrl, [In] int autoExpire, [In] int autoRemind);

        [DispId(6)]
        IEnvelope Get([In][MarshalAs(UnmanagedType.BStr)] string fingerprint);

        [DispId(7)]
        IEnvelopeList GetList([In] int offset, [In] int limit);

        [DispId(8)]
        IEnvelope Reminder([In][MarshalAs(UnmanagedType.BStr)] string fingerprint);

        [DispId(9)]
        IEnvelope Cancel([In][MarshalAs(UnmanagedType.BStr)] string fingerprint);

        [DispId(10)]
        IEnvelope Expire([In][MarshalAs(UnmanagedType.BStr)] string fingerprint);

        [DispId(11)]
        IEnvelope Delete([In][MarshalAs(UnmanagedType.BStr)] string fingerprint);
    }
}
