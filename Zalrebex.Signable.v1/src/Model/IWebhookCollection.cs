/*
 * Declares a list of webhooks that COM can use, with a count, indexed read, add, remove by
 * reference or by position, and clear.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [Guid(WebhookCollection.IWebhookCollection_IID)]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IWebhookCollection
    {
        [DispId(1)]
        int Count { get; }

        [DispId(2)]
        IWebhook GetItem(int Index);

        [DispId(3)]
        void Add([In]IWebhook hook);

        [DispId(4)]
        bool Remove([In]IWebhook hook);

        [DispId(5)]
        void RemoveAt([In]int index);

        [DispId(6)]
        void Clear();
    }
}
