using Zalrebex.Signable.v1.Model;
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Resources
{
    /// <summary>
    /// Branding operations return result objects; check their HttpStatusCode and ErrorCode for
    /// failures.
    /// </summary>
    [ComVisible(true)]
    [Guid(BrandingResource.IBrandingResource_IID)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBrandingResource
    {
        /// <summary>
        /// Gives the account's logo.
        /// </summary>
        [DispId(1)]
        IBranding GetList();

        [DispId(2)]
        IBranding Update([In][MarshalAs(UnmanagedType.BStr)] string logo);

        [DispId(3)]
        IBrandingEmailList GetListEmails();

        [DispId(4)]
        IBrandingEmail UpdateEmail([In][MarshalAs(UnmanagedType.BStr)] string emailType, [In][MarshalAs(UnmanagedType.BStr)] string subject, [In][MarshalAs(UnmanagedType.BStr)] string content, [In][MarshalAs(UnmanagedType.BStr)] string plainContent);
    }
}
