using Zalrebex.Signable.v1.Model;
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Resources
{
    /// <summary>
    /// Contact operations return result objects; check their HttpStatusCode and ErrorCode for
    /// failures.
    /// </summary>
    [ComVisible(true)]
    [Guid(ContactResource.IContactResource_IID)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IContactResource
    {
        [DispId(1)]
        IContact Insert([In][MarshalAs(UnmanagedType.BStr)] string name, [In][MarshalAs(UnmanagedType.BStr)] string email);

        [DispId(2)]
        IContact Update([In] int contactId, [In][MarshalAs(UnmanagedType.BStr)] string name, [In][MarshalAs(UnmanagedType.BStr)] string email);

        [DispId(3)]
        IContact Delete([In] int contactId);

        [DispId(4)]
        IContact Get([In] int contactId);

        [DispId(5)]
        IContactList GetList([In] int offset, [In] int limit);

        /// <summary>
        /// The envelopes sent to this contact.
        /// </summary>
        [DispId(6)]
        IContactEnvelopeList GetContactEnvelopes([In] int contactId);
    }
}
