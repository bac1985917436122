/*
 * Holds contacts for COM with Offset, Limit and TotalContacts as integers, a Next string, and an
 * IContactCollection that callers can read but not replace, together with Http, HttpStatusCode,
 * ErrorCode and ErrorMessage.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible( true )]
    [Guid( ContactList.IContactList_IID )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IContactList
    {
        [DispId( 1 )]
        Int32 Http { get; set; }

        [DispId( 2 )]
        Int32 Offset { get; set; }

        [DispId( 3 )]
        Int32 Limit { get; set; }

        [DispId( 4 )]
        Int32 TotalContacts { get; set; }

        [DispId( 5 )]
        String Next { get; set; }

        [DispId( 6 )]
        IContactCollection Contacts { get; }

        [DispId( 7 )]
        Int32 HttpStatusCode { get; set; }

        [DispId( 8 )]
        int ErrorCode { get; set; }

        [DispId( 9 )]
        String ErrorMessage { get; set; }

    }
}
