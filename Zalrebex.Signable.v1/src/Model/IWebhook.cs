/*
 * Declares the webhook record that COM clients can see: id, a type string, a target URL, two
 * timestamps, a message and an href. It also has the shared HttpStatusCode, ErrorCode and
 * ErrorMessage fields.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(true)]
    [Guid(Webhook.IWebhook_IID)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IWebhook
    {
       [DispId(1)]
        int Http { get; set; }
        [DispId(2)]
        int WebhookId { get; set; }
        [DispId(3)]
        string Type { get; set; }
        [DispId(4)]
        string Url { get; set; }
        /// <summary>
        /// Created and Updated are typed object, so they cross COM as VARIANTs.
        /// </summary>
        [DispId(5)]
        object Created { get; set; }
        [DispId(6)]
        object Updated { get; set; }
        [DispId(7)]
        string Message { get; set; }
        [DispId(8)]
        string HRef { get; set; }
        [DispId(9)]
        int HttpStatusCode { get; set; }
        [DispId(10)]
        int ErrorCode { get; set; }
        [DispId(11)]
        string ErrorMessage { get; set; }
    }
}
