/*
 * Holds one webhook: id, type, URL, two object-typed timestamps, a message, an href and the HTTP
 * and error fields. Type and Url are plain strings with no validation.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(Webhook.Webhook_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class Webhook  : IWebhook
    {
        public const string Webhook_CLSID = "B75847DA-503C-4F16-B413-A34AD574093A";
        public const string IWebhook_IID = "392969B3-CA61-46D7-8345-C1F2D8D4FD67";
        public int Http { get; set; }
        public int WebhookId { get; set; }
        public string Type { get; set; }
        public string Url { get; set; }
        /// <summary>
        /// Created and Updated can hold any object, including null.
        /// </summary>
        public object Created { get; set; }
        public object Updated { get; set; }
        public string Message { get; set; }
        public string HRef { get; set; }
        public int HttpStatusCode { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }

    }
}
