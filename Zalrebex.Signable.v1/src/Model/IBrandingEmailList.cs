/*
 * Wraps an IBrandingEmailCollection exposed with a getter only, so callers change its contents
 * through the collection's own methods, together with Http, HttpStatusCode, ErrorCode and
 * ErrorMessage.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible( true )]
    [Guid( BrandingEmailList.IBrandingEmailList_IID )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IBrandingEmailList
    {
        [DispId( 1 )]
        int Http { get; set; }

        [DispId( 2 )]
        IBrandingEmailCollection Emails { get; }

        [DispId( 3 )]
        Int32 HttpStatusCode { get; set; }

        [DispId( 4 )]
        int ErrorCode { get; set; }

        [DispId( 5 )]
        String ErrorMessage { get; set; }

    }
}
