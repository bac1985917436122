/*
 * Exposes branding to COM as a dual interface: a Logo string and a Message, with Http,
 * HttpStatusCode, ErrorCode and ErrorMessage; its IID is the constant IBranding_IID on Branding.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible( true )]
    [Guid( Branding.IBranding_IID )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IBranding
    {
        [DispId( 1 )]
        Int32 Http { get; set; }

        [DispId( 2 )]
        String Message { get; set; }

        [DispId( 3 )]
        String Logo { get; set; }

        [DispId( 4 )]
        Int32 HttpStatusCode { get; set; }

        [DispId( 5 )]
        int ErrorCode { get; set; }

        [DispId( 6 )]
        String ErrorMessage { get; set; }
    }
}
