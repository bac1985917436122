using Zalrebex.Signable.v1.Model;
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Resources
{
    /// <summary>
    /// Template operations return result objects; check their HttpStatusCode and ErrorCode for
    /// failures. Templates are made in the web app, never through the API.
    /// </summary>
    [ComVisible(true)]
    [Guid(TemplateResource.ITemplateResource_IID)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITemplateResource
    {
        [DispId(1)]
        ITemplateList GetList([In] int offset, [In] int limit);

        [DispId(2)]
        ITemplate Get([In][MarshalAs(UnmanagedType.BStr)] string fingerprint);

        [DispId(3)]
        ITemplate Delete([In][MarshalAs(UnmanagedType.BStr)] string fingerprint);
    }
}
