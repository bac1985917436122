/*
 * Declares the webhook calls that COM clients reach through a dual interface, early-bound by the
 * GUID constant kept on WebhookResource or late-bound by dispatch ids 1 to 5, with strings passed
 * as BSTRs.
 */
using Zalrebex.Signable.v1.Model;
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Resources
{
    /// <summary>
    /// Webhook operations return result objects; check their HttpStatusCode and ErrorCode for
    /// failures.
    /// </summary>
    [ComVisible(true)]
    [Guid(WebhookResource.IWebhookResource_IID)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IWebhookResource
    {
        /// <summary>
        /// Late-bound callers bind to these ids, so renumbering one breaks existing scripts.
        /// </summary>
        [DispId(1)]
        IWebhook Insert([In][MarshalAs(UnmanagedType.BStr)] string type, [In][MarshalAs(UnmanagedType.BStr)] string url);

        [DispId(2)]
        IWebhook Update([In] int hookId, [In][MarshalAs(UnmanagedType.BStr)] string type, [In][MarshalAs(UnmanagedType.BStr)] string url);

        [DispId(3)]
        IWebhook Delete([In] int hookId);

        [DispId(4)]
        IWebhook Get([In] int hookId);

        [DispId(5)]
        IWebhookList GetList([In] int offset, [In] int limit);
    }
}
