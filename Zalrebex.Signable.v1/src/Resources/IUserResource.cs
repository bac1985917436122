/*
 * Declares the user operations that COM clients call on the dispatch interface: insert, update,
 * delete and get by integer id, plus a paged list by offset and limit. Each DispId is part of the
 * binding contract for late-bound callers.
 */
using Zalrebex.Signable.v1.Model;
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Resources
{
    /// <summary>
    /// User operations return result objects; check their HttpStatusCode and ErrorCode for
    /// failures.
    /// </summary>
    [ComVisible(true)]
    [Guid(UserResource.IUserResource_IID)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IUserResource
    {
        [DispId(1)]
        IUser Insert([In][MarshalAs(UnmanagedType.BStr)] string name, [In][MarshalAs(UnmanagedType.BStr)] string email);

        [DispId(2)]
        IUser Update([In] int userId, [In][MarshalAs(UnmanagedType.BStr)] string name, [In][MarshalAs(UnmanagedType.BStr)] string email);

        [DispId(3)]
        IUser Delete([In] int userId);

        [DispId(4)]
        IUser Get([In] int userId);

        [DispId(5)]
        IUserList GetList([In] int offset, [In] int limit);
    }
}
