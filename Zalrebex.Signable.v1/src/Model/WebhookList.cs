/*
 * Wraps a WebhookCollection with offset, limit, total-count and next-link fields and the HTTP and
 * error fields. The collection exists from construction, and the Webhooks property and the
 * IWebhookList property both return that instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(WebhookList.WebhookList_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class WebhookList  : IWebhookList
    {
        public const string WebhookList_CLSID = "0AA9126B-4E62-46B4-8E5E-B67BBCAF840B";
        public const string IWebhookList_IID = "977C7645-694C-43C5-A07A-96BA73CB1845";
        /// <summary>
        /// Never reassigned, so Webhooks is never null and callers edit its contents in place.
        /// </summary>
        WebhookCollection hooks = new WebhookCollection();

        public int Http { get; set; }
        public int Offset { get; set; }
        public int Limit { get; set; }
        /// <summary>
        /// A separate stored count; nothing here keeps it equal to Webhooks.Count.
        /// </summary>
        public int TotalWebhooks { get; set; }
        public string Next { get; set; }

        [ComVisible(false)]
        public WebhookCollection Webhooks
        {
            get { return hooks; }
        }

        IWebhookCollection IWebhookList.Webhooks
        {
            get
            {
                return Webhooks;
            }
        }
        public int HttpStatusCode { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }

    }
}
