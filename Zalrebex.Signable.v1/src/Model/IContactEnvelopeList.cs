/*
 * Holds a getter-only IContactEnvelopeCollection, with a TotalEnvelopes count typed as String, and
 * Http, HttpStatusCode, ErrorCode and ErrorMessage.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible( true )]
    [Guid( ContactEnvelopeList.IContactEnvelopeList_IID )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IContactEnvelopeList
    {

        [DispId( 1 )]
        Int32 Http { get; set; }

        [DispId( 2 )]
        String TotalEnvelopes { get; set; }

        [DispId( 3 )]
        IContactEnvelopeCollection Envelopes { get; }

        [DispId( 4 )]
        Int32 HttpStatusCode { get; set; }

        /// <summary>
        /// Dispatch IDs jump from 4 to 10 here, so late-bound callers reach ErrorCode and
        /// ErrorMessage as 10 and 11.
        /// </summary>
        [DispId( 10 )]
        int ErrorCode { get; set; }

        [DispId( 11 )]
        String ErrorMessage { get; set; }
    }
}
