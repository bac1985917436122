/*
 * Exposes one envelope entry to COM with Fingerprint, Title, a string Status, Created as a
 * DateTime while Sent and Processed are Object values, a SignedPDF string, and Http,
 * HttpStatusCode, ErrorCode and ErrorMessage. Status here is plain text, not the StatusType that
 * IEnvelope uses.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible( true )]
    [Guid( ContactEnvelope.IContactEnvelope_IID )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IContactEnvelope
    {

        [DispId( 1 )]
        Int32 Http { get; set; }

        [DispId( 2 )]
        String Fingerprint { get; set; }

        [DispId( 3 )]
        String Title { get; set; }

        [DispId( 4 )]
        String Status { get; set; }

        [DispId( 5 )]
        DateTime Created { get; set; }

        [DispId( 6 )]
        Object Sent { get; set; }

        [DispId( 7 )]
        Object Processed { get; set; }

        [DispId( 8 )]
        String SignedPDF { get; set; }

        [DispId( 9 )]
        Int32 HttpStatusCode { get; set; }

        [DispId( 10 )]
        int ErrorCode { get; set; }

        [DispId( 11 )]
        String ErrorMessage { get; set; }

    }
}
