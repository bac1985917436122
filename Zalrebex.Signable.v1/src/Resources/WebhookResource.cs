/*
 * Wraps the webhook calls of the Fenvetec.Net client, reached through a SignableService, and
 * copies each result field by field into this library's own Webhook and WebhookList model objects.
 * Every method follows the same path: build an empty return object, run the request with Execute,
 * copy the fields if a result came back, and on a SignableApiException write the status code and
 * error details onto that same object instead of rethrowing. Callers therefore get an object back
 * for API errors and must inspect its error fields to tell failure from success.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Zalrebex.Signable.v1.Model;

using Fenvetec.Net.v1;
using Fenvetec.Net.v1.Common;


namespace Zalrebex.Signable.v1.Resources
{
    // Webhooks
    [ComVisible(false)]
    [Guid(WebhookResource.WebhookResource_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    public class WebhookResource : IWebhookResource
    {

        /// <summary>
        /// Set once by the constructor and shared by every method; nothing here checks it for null
        /// before use.
        /// </summary>
        private SignableService service;

        public WebhookResource(SignableService service)
        {
            // A null service would only show up when a method first dereferences it, as an
            // exception that the SignableApiException handlers do not catch.
            this.service = service;
        }

        /*
         * Insert new webhook
         */
        public IWebhook Insert(string type, string url)
        {
            // Created before the try so that the success and error paths fill and return the same
            // object; if the call returns null, an empty Webhook with no error fields set is
            // returned.
            Webhook objReturn = new Webhook();

            try
            {
                // Execute runs the create request built from type and url, and its result is the
                // source of every field copied below.
                global::Fenvetec.Net.v1.Model.Webhook dotNetObj = service.Signable.WebhookResource.Create(type, url).Execute();

                if (dotNetObj != null)
                {
                    if (dotNetObj != null)
                    {
                        objReturn.Http = dotNetObj.Http;
                        objReturn.HRef = dotNetObj.HRef;
                        objReturn.WebhookId = dotNetObj.WebhookId;
                        objReturn.Type = dotNetObj.Type;
                        objReturn.Url = dotNetObj.Url;
                        objReturn.Created = dotNetObj.Created;
                        objReturn.Updated = dotNetObj.Updated;
                        objReturn.Message = dotNetObj.Message;
                    }
                }
            }
            catch (SignableApiException ex)
            {
                // The chained assignment stores the cast status code in HttpStatusCode and then
                // the same value in Http, so a 404 reads as 404 in both; only SignableApiException
                // is caught, so other exceptions reach the caller.
                objReturn.Http = objReturn.HttpStatusCode = (int)ex.HttpStatusCode;
                // The error code and message are read from the exception's Error object.
                objReturn.ErrorCode = ex.Error.code;
                objReturn.ErrorMessage = ex.Error.Message;
            }

            return objReturn;
        }

        /*
         * Update webhook
         */
        public IWebhook Update(int hookId, string type, string url)
        {
            Webhook objReturn = new Webhook();

            try
            {
                // The hook to change is identified by hookId, while type and url carry the new
                // values; copying and error handling match Insert.
                global::Fenvetec.Net.v1.Model.Webhook dotNetObj = service.Signable.WebhookResource.Update(hookId, type, url).Execute();

                if (dotNetObj != null)
                {
                    if (dotNetObj != null)
                    {
                        objReturn.Http = dotNetObj.Http;
                        objReturn.HRef = dotNetObj.HRef;
                        objReturn.WebhookId = dotNetObj.WebhookId;
                        objReturn.Type = dotNetObj.Type;
                        objReturn.Url = dotNetObj.Url;
                        objReturn.Created = dotNetObj.Created;
                        objReturn.Updated = dotNetObj.Updated;
                        objReturn.Message = dotNetObj.Message;
                    }
                }
            }
            catch (SignableApiException ex)
            {
                objReturn.Http = objReturn.HttpStatusCode = (int)ex.HttpStatusCode;
                objReturn.ErrorCode = ex.Error.code;
                objReturn.ErrorMessage = ex.Error.Message;
            }

            return objReturn;
        }

        /*
         * Delete webhook
         */
        public IWebhook Delete(int hookId)
        {
            Webhook objReturn = new Webhook();

            try
            {
                // Whatever fields the API returns for the deleted hook are copied the same way as
                // for the other calls.
                global::Fenvetec.Net.v1.Model.Webhook dotNetObj = service.Signable.WebhookResource.Delete(hookId).Execute();

                if (dotNetObj != null)
                {
                    if (dotNetObj != null)
                    {
                        objReturn.Http = dotNetObj.Http;
                        objReturn.HRef = dotNetObj.HRef;
                        objReturn.WebhookId = dotNetObj.WebhookId;
                        objReturn.Type = dotNetObj.Type;
                        objReturn.Url = dotNetObj.Url;
                        objReturn.Created = dotNetObj.Created;
                        objReturn.Updated = dotNetObj.Updated;
                        objReturn.Message = dotNetObj.Message;
                    }
                }
            }
            catch (SignableApiException ex)
            {
                objReturn.Http = objReturn.HttpStatusCode = (int)ex.HttpStatusCode;
                objReturn.ErrorCode = ex.Error.code;
                objReturn.ErrorMessage = ex.Error.Message;
            }

            return objReturn;
        }

        /*
         * Get webhook
         */
        public IWebhook Get(int hookId)
        {
            Webhook objReturn = new Webhook();

            try
            {
                // Reads a single hook by hookId and maps it with the same field copy.
                global::Fenvetec.Net.v1.Model.Webhook dotNetObj = service.Signable.WebhookResource.Get(hookId).Execute();

                if (dotNetObj != null)
                {
                    if (dotNetObj != null)
                    {
                        objReturn.Http = dotNetObj.Http;
                        objReturn.HRef = dotNetObj.HRef;
                        objReturn.WebhookId = dotNetObj.WebhookId;
                        objReturn.Type = dotNetObj.Type;
                        objReturn.Url = dotNetObj.Url;
                        objReturn.Created = dotNetObj.Created;
                        objReturn.Updated = dotNetObj.Updated;
                        objReturn.Message = dotNetObj.Message;
                    }
                }
            }
            catch (SignableApiException ex)
            {
                objReturn.Http = objReturn.HttpStatusCode = (int)ex.HttpStatusCode;
                objReturn.ErrorCode = ex.Error.code;
                objReturn.ErrorMessage = ex.Error.Message;
            }

            return objReturn;
        }

        /*
         * List webhooks
         */
        public IWebhookList GetList(int offset, int limit)
        {
            // Built before the try so that an API error still returns a list, with Offset, Limit
            // and Webhooks left at the values a new WebhookList starts with.
            WebhookList objReturn = new WebhookList();

            try
            {
                // Offset and limit page the results; copying Next and TotalWebhooks lets callers
                // request the following page.
                global::Fenvetec.Net.v1.Model.WebhookList dotNetObj = service.Signable.WebhookResource.List(offset, limit).Execute();

                if (dotNetObj != null)
                {
                    if (dotNetObj != null)
                    {
                        objReturn.Http = dotNetObj.Http;
                        objReturn.Offset = dotNetObj.Offset;
                        objReturn.Limit = dotNetObj.Limit;
                        objReturn.Next = dotNetObj.Next;
                        objReturn.TotalWebhooks = dotNetObj.TotalWebhooks;

                        // The count check only skips the loop when the API returned no hooks,
                        // leaving objReturn.Webhooks empty.
                        if (dotNetObj.Webhooks.Count > 0)
                        {
                            foreach (var item in dotNetObj.Webhooks)
                            {
                                // Each item is built through the collection's CreateWebhook,
                                // filled, then added with Add, keeping the order the API returned.
                                Webhook objWebhook = objReturn.Webhooks.CreateWebhook();
                                objWebhook.Http = item.Http;
                                objWebhook.HRef = item.HRef;
                                objWebhook.WebhookId = item.WebhookId;
                                objWebhook.Type = item.Type;
                                objWebhook.Url = item.Url;
                                objWebhook.Created = item.Created;
                                objWebhook.Updated = item.Updated;
                                objWebhook.Message = item.Message;

                                objReturn.Webhooks.Add(objWebhook);
                            }

                        }
                    }
                }
            }
            catch (SignableApiException ex)
            {
                // The error path mirrors the single-hook methods, writing the status code to both
                // Http and HttpStatusCode.
                objReturn.Http = objReturn.HttpStatusCode = (int)ex.HttpStatusCode;
                objReturn.ErrorCode = ex.Error.code;
                objReturn.ErrorMessage = ex.Error.Message;
            }

            return objReturn;
        }

        /// <summary>
        /// Interface and class GUIDs kept as constants so the attribute at the top of the class
        /// uses the same string for the class identity.
        /// </summary>
        public const string IWebhookResource_IID = "93BA87C2-D5F5-42B1-ACB7-1DF0AE41C247";
        public const string WebhookResource_CLSID = "A83CFEED-506D-44F3-9801-E2FF4C760227";

    }

}
