/*
 * Declares the COM-visible dual interface for the service entry point, taking its IID from a
 * constant on SignableService. StartService passes an API key and a password as BSTR strings. The
 * other members return one resource object per area, and Ping returns company details. Dispatch
 * IDs 1 to 9 fix the member numbers that late-bound callers use, so changing them breaks existing
 * COM clients.
 */
using Zalrebex.Signable.v1.Resources;
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1
{
    [Guid( SignableService.ISignableService_IID )]
    [ComVisible( true )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface ISignableService
    {
        [DispId( 1 )]
        void StartService( [In, MarshalAs( UnmanagedType.BStr )] String apikey, [In, MarshalAs( UnmanagedType.BStr )] String password );

        [DispId( 2 )]
        IUserResource GetUserResource();

        [DispId( 3 )]
        IContactResource GetContactResource();

        [DispId( 4 )]
        ITeamResource GetTeamResource();

        [DispId( 5 )]
        IBrandingResource GetBrandingResource();

        [DispId( 6 )]
        ITemplateResource GetTemplateResource();

        [DispId( 7 )]
        IEnvelopeResource GetEnvelopeResource();

        [DispId( 8 )]
        IWebhookResource GetWebhookResource();

        [DispId( 9 )]
        Model.ICompanyDetails Ping();
    }

}
