/*
 * Stores Webhook objects in an ordered Collection<Webhook> and exposes them through
 * IWebhookCollection. Each explicit member forwards to the base list, with a range check in
 * GetItem and a null check in Add and Remove.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(WebhookCollection.WebhookCollection_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class WebhookCollection : System.Collections.ObjectModel.Collection<Webhook>,  IWebhookCollection
    {
        public const string WebhookCollection_CLSID = "D4B3CBD9-B998-4DE5-8C35-052D964E65B5";
        public const string IWebhookCollection_IID = "B89D43BF-7796-4832-A2E8-ED1E7821162C";

        /// <summary>
        /// Builds an unattached Webhook; it is not stored until Add is called.
        /// </summary>
        public Webhook CreateWebhook() => new Webhook();


        int IWebhookCollection.Count
        {
            get
            {
                return Count;
            }
        }

        IWebhook IWebhookCollection.GetItem(int Index)
        {
            Webhook item = null;

            // Index must be at least 0 and below Count; for two hooks, index 2 throws.
            if (Index < 0 || Index >= Count)
            {
                throw new ArgumentOutOfRangeException("Index is out of range");
            }

            try
            {
                item = base.Items[Index];
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return item;
        }

        void IWebhookCollection.Clear()
        {
            Clear();
        }

        void IWebhookCollection.Add(IWebhook hook)
        {
            if (hook == null)
            {
                // Null is rejected here before the base list is touched.
                throw new ArgumentNullException("hook cannot be null");
            }

            try
            {
                base.Add(hook as Webhook);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        bool IWebhookCollection.Remove(IWebhook hook)
        {
            if (hook == null)
            {
                throw new ArgumentNullException("hook cannot be null");
            }

            bool result = false;

            try
            {
                // The match is by reference, because Webhook keeps the default Equals; the result
                // is false if the hook is absent.
                result = base.Remove(hook as Webhook);
            }
            catch (Exception ex)
            {
                throw ex;

            }

            return result;
        }

        void IWebhookCollection.RemoveAt(int index)
        {
            try
            {
                // The base class throws for a bad index and otherwise moves the later hooks down
                // one slot.
                base.RemoveAt(index);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
