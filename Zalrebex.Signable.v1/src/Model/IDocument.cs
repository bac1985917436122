/*
 * Exposes a document to COM with Fingerprint, Title, PdfUrl and SignedPdf strings, and a PageTotal
 * held as a String rather than a number. Thumbnails and Pages are string collections and Fields is
 * an IDocumentFieldCollection; all three have getters only.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible( true )]
    [Guid( Document.IDocument_IID )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IDocument
    {
        [DispId( 1 )]
        String Fingerprint { get; set; }

        [DispId( 2 )]
        String Title { get; set; }

        [DispId( 3 )]
        String PageTotal { get; set; }

        [DispId( 4 )]
        String PdfUrl { get; set; }

        [DispId( 5 )]
        IStringCollection Thumbnails { get; }

        [DispId( 6 )]
        IStringCollection Pages { get; }

        [DispId( 7 )]
        IDocumentFieldCollection Fields { get; }

        [DispId( 8 )]
        String SignedPdf { get; set; }
    }
}
