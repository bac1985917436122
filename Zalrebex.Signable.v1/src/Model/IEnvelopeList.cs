/*
 * Holds envelopes for COM. It has Offset and Limit, an Int32 TotalEnvelopes, Next and HRef
 * strings, a getter-only IEnvelopeCollection, and Http, HttpStatusCode, ErrorCode and
 * ErrorMessage. TotalEnvelopes is a number here but a String in IContactEnvelopeList.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [Guid( EnvelopeList.IEnvelopeList_IID )]
    [ComVisible( true )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IEnvelopeList
    {
        [DispId( 1 )]
        Int32 Http { get; set; }

        [DispId( 2 )]
        Int32 Offset { get; set; }

        [DispId( 3 )]
        Int32 Limit { get; set; }

        [DispId( 4 )]
        Int32 TotalEnvelopes { get; set; }

        [DispId( 5 )]
        String Next { get; set; }

        [DispId( 6 )]
        String HRef { get; set; }

        [DispId( 7 )]
        IEnvelopeCollection Envelopes { get; }

        [DispId( 8 )]
        Int32 HttpStatusCode { get; set; }

        [DispId( 9 )]
        int ErrorCode { get; set; }

        [DispId( 10 )]
        String ErrorMessage { get; set; }

    }
}
