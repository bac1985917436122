/*
 * Carries the company id, name and email that ISignableService.Ping returns, with Http, ErrorCode
 * and ErrorMessage; unlike most interfaces here, it has no HttpStatusCode property.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible( true )]
    [Guid( CompanyDetails.ICompanyDetails_IID )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface ICompanyDetails
    {
        [DispId( 1 )]
        Int32 Http { get; set; }

        [DispId( 2 )]
        String CompanyId { get; set; }

        [DispId( 3 )]
        String CompanyName { get; set; }

        [DispId( 4 )]
        String CompanyEmail { get; set; }

        [DispId( 5 )]
        Int32 ErrorCode { get; set; }


        [DispId( 6 )]
        String ErrorMessage { get; set; }
    }
}
