/*
 * Declares one page of users, with Offset, Limit, TotalUsers and a Next string. Users holds the
 * entries, and the record ends with HTTP status and error fields like the other list records.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(true)]
    [Guid(UserList.IUserList_IID)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IUserList
    {
        [DispId(1)]
        int Http { get; set; }
        [DispId(2)]
        int Offset { get; set; }
        [DispId(3)]
        int Limit { get; set; }
        [DispId(4)]
        int TotalUsers { get; set; }
        [DispId(5)]
        string Next { get; set; }
        /// <summary>
        /// Has only a getter, so callers edit the contained collection rather than assign a new
        /// one.
        /// </summary>
        [DispId(6)]
        IUserCollection Users { get; }
        [DispId(7)]
        int HttpStatusCode { get; set; }
        [DispId(8)]
        int ErrorCode { get; set; }
        [DispId(9)]
        string ErrorMessage { get; set; }
    }
}
