/*
 * Declares one page of webhooks, with Offset, Limit, TotalWebhooks and a Next string. Webhooks
 * holds the entries, and the HTTP status and error fields follow.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(true)]
    [Guid(WebhookList.IWebhookList_IID)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IWebhookList
    {
        [DispId(1)]
        int Http { get; set; }
        [DispId(2)]
        int Offset { get; set; }
        [DispId(3)]
        int Limit { get; set; }
        [DispId(4)]
        int TotalWebhooks { get; set; }
        [DispId(5)]
        string Next { get; set; }
        /// <summary>
        /// Has only a getter, so the collection is changed through its own members and not
        /// replaced.
        /// </summary>
        [DispId(6)]
        IWebhookCollection Webhooks { get; }
        [DispId(7)]
        int HttpStatusCode { get; set; }
        [DispId(8)]
        int ErrorCode { get; set; }
        [DispId(9)]
        string ErrorMessage { get; set; }
    }
}
