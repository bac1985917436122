/*
 * Exposes one branding email to COM with EmailType, Subject, Content and PlainContent strings, an
 * Updated value declared as Object so COM sees a VARIANT, and Message, HttpStatusCode, ErrorCode
 * and ErrorMessage.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible( true )]
    [Guid( BrandingEmail.IBrandingEmail_IID )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IBrandingEmail
    {

        [DispId( 1 )]
        String EmailType { get; set; }

        [DispId( 2 )]
        String Subject { get; set; }

        [DispId( 3 )]
        String Content { get; set; }

        [DispId( 4 )]
        String PlainContent { get; set; }

        [DispId( 5 )]
        Object Updated { get; set; }

        [DispId( 6 )]
        String Message { get; set; }

        [DispId( 7 )]
        Int32 HttpStatusCode { get; set; }

        [DispId( 8 )]
        int ErrorCode { get; set; }

        [DispId( 9 )]
        String ErrorMessage { get; set; }
    }
}
