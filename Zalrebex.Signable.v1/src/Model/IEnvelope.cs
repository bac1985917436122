/*
 * Exposes a full envelope to COM. It has Fingerprint, Title, a typed Status, RedirectUrl, four
 * timestamps, getter-only Documents, Parties and History collections, SignedPdf and Message. It
 * also has Http, HttpStatusCode, ErrorCode and ErrorMessage.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible( true )]
    [Guid( Envelope.IEnvelope_IID )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IEnvelope
    {
        [DispId( 1 )]
        int Http { get; set; }

        [DispId( 2 )]
        string Fingerprint { get; set; }

        [DispId( 3 )]
        string Title { get; set; }

        /// <summary>
        /// Typed as the StatusType enum, which EnumTypeHelper converts to and from lowercase words
        /// such as "signed".
        /// </summary>
        [DispId( 4 )]
        StatusType Status { get; set; }

        [DispId( 5 )]
        String RedirectUrl { get; set; }

        /// <summary>
        /// Object maps to a COM VARIANT here and in the next three properties, unlike the DateTime
        /// used for IContactEnvelope.Created.
        /// </summary>
        [DispId( 6 )]
        Object Created { get; set; }

        [DispId( 7 )]
        Object Sent { get; set; }

        [DispId( 8 )]
        Object Queued { get; set; }

        [DispId( 9 )]
        Object Processed { get; set; }

        [DispId( 10 )]
        IDocumentCollection Documents { get; }

        [DispId( 11 )]
        IPartyCollection Parties { get; }

        [DispId( 12 )]
        string SignedPdf { get; set; }

        [DispId( 13 )]
        IEnvelopeHistoryCollection History { get; }

        [DispId( 14 )]
        string Message { get; set; }


        [DispId( 15 )]
        Int32 HttpStatusCode { get; set; }

        [DispId( 16 )]
        int ErrorCode { get; set; }

        [DispId( 17 )]
        String ErrorMessage { get; set; }
    }
}
