/*
 * Wraps the Fenvetec.Net.v1 template calls for listing, fetching and deleting templates, and
 * copies each response into the Zalrebex model types returned through ITemplateResource. Each
 * method first builds an empty result object. It then runs the request through the stored service
 * and copies the scalar fields, thumbnails, pages and parties into that object. On
 * SignableApiException it writes the status, error code and message onto the same object instead
 * of rethrowing. Get and Delete map a single template the same way, and GetList applies that
 * mapping to each template in the response.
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
    // Templates
    [ComVisible(false)]
    [Guid(TemplateResource.TemplateResource_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    public class TemplateResource : ITemplateResource
    {

        /// <summary>
        /// Shared service client, owned by the caller that constructed this resource.
        /// </summary>
        private SignableService service;

        /// <summary>
        /// The service is stored without a null check. A null service only shows up as a
        /// NullReferenceException on the first call, and the methods do not catch that exception.
        /// </summary>
        public TemplateResource(SignableService service)
        {
            this.service = service;
        }

        /*
         * Get list of templates
         */
        public ITemplateList GetList(int offset, int limit)
        {
            // The result is created before the try, so the caller always gets this same object
            // back: filled on success, empty on a null response, or carrying error fields after an
            // API failure.
            TemplateList objReturn = new TemplateList();

            try
            {
                // Execute runs the request synchronously, using the offset and limit exactly as
                // given.
                global::Fenvetec.Net.v1.Model.TemplateList dotNetObj = service.Signable.TemplateResource.List(offset, limit).Execute();

                // A null response returns an empty TemplateList with no error fields set.
                if (dotNetObj != null)
                {
                    if (dotNetObj != null)
                    {
                        // On success Http takes the response's value. On the error path Http is
                        // overwritten with the exception's status code instead.
                        objReturn.Http = dotNetObj.Http;
                        // Offset and Limit are copied from the response, not from the arguments,
                        // so the caller sees what the service reports for a call such as offset
                        // 20, limit 10.
                        objReturn.Offset = dotNetObj.Offset;
                        objReturn.Limit = dotNetObj.Limit;
                        objReturn.Next = dotNetObj.Next;
                        objReturn.TotalTemplates = dotNetObj.TotalTemplates;

                        // Templates is dereferenced directly, so a null collection from the
                        // service would raise NullReferenceException, which is not caught here.
                        if (dotNetObj.Templates.Count > 0) {

                            // Each service template becomes one new Template with the same field
                            // mapping that Get and Delete use.
                            foreach (var item in dotNetObj.Templates) {
                                // Created by the collection's factory; it only enters the list
                                // through the Add at the end of this item's parties loop.
                                Template objTemplate = objReturn.Templates.CreateTemplate();
                                
                                // Scalar fields are copied one to one with no conversion or
                                // defaulting, so nulls from the service stay null here.
                                objTemplate.TemplateId = item.TemplateId;
                                objTemplate.FingerPrint = item.FingerPrint;
                                objTemplate.Title = item.Title;
                                objTemplate.PageTotal = item.PageTotal;
                                objTemplate.InProgress = item.InProgress;
                                objTemplate.PartiesTotal = item.PartiesTotal;
                                objTemplate.WidgetUrl = item.WidgetUrl;
                                objTemplate.WidgetEmbed = item.WidgetEmbed;
                                objTemplate.PdfUrl = item.PdfUrl;
                                objTemplate.Message = item.Message;

                                // Thumbnail and page strings are appended in service order. Each
                                // item's Thumbnails, Pages and Parties must be non-null, because
                                // they are iterated without a check.
                                foreach (string thumbnail in item.Thumbnails)
                                {
                                    objTemplate.Thumbnails.Add(thumbnail);
                                }

                                foreach (string page in item.Pages)
                                {
                                    objTemplate.Pages.Add(page);
                                }

                                // The Count guard only skips the loop. A template with no parties
                                // keeps an empty Parties collection.
                                if (item.Parties.Count > 0) {
                                    foreach (global::Fenvetec.Net.v1.Model.Party party in item.Parties)
                                    {
                                        // The party is created from the template's own Parties
                                        // collection and fully populated before the Add at the end
                                        // of this loop body.
                                        Party objParty = objTemplate.Parties.CreateParty();

                                        // A party with no id from the service becomes 0, so a
                                        // PartyId of 0 means the id was absent.
                                        objParty.PartyId = ( party.PartyId.HasValue ? party.PartyId.Value : 0 );
                                        // Title, Name, Email, Role and Message are copied
                                        // unchanged. Only PartyId gets a default.
                                        objParty.Title = party.Title;
                                        objParty.Name = party.Name;
                                        objParty.Email = party.Email;
                                        objParty.Role = party.Role;
                                        objParty.Message = party.Message;

                                        objTemplate.Parties.Add(objParty);
                                    }
                                }

                                // A template is appended only after its thumbnails, pages and
                                // parties are copied. Three service templates therefore yield
                                // three entries in the same order.
                                objReturn.Templates.Add(objTemplate);
                            }
                        }
                    }
                }
            }
            catch (SignableApiException ex)
            {
                // Only SignableApiException is mapped. The Templates collection may hold entries
                // copied before the failure.
                objReturn.Http = objReturn.HttpStatusCode = (int)ex.HttpStatusCode;
                // Error details come from the exception's Error object. Together with the status
                // above, they are the only sign of failure, because the method still returns
                // normally.
                objReturn.ErrorCode = ex.Error.code;
                objReturn.ErrorMessage = ex.Error.Message;
            }

            // Callers must check the error fields to tell an API failure from a successful or
            // empty result.
            return objReturn;
        }

        /*
         * Get template
         */
        public ITemplate Get(string fingerprint)
        {
            // The fingerprint is passed to the service unchanged. No validation of null or empty
            // values happens in this method.
            Template objReturn = new Template();

            try
            {
                global::Fenvetec.Net.v1.Model.Template dotNetObj = service.Signable.TemplateResource.Get(fingerprint).Execute();

                if (dotNetObj != null)
                {
                    if (dotNetObj != null)
                    {
                        // Unlike GetList, no paging values exist here. Http is the only
                        // response-level value copied.
                        objReturn.Http = dotNetObj.Http;
                        objReturn.TemplateId = dotNetObj.TemplateId;
                        objReturn.FingerPrint = dotNetObj.FingerPrint;
                        objReturn.Title = dotNetObj.Title;
                        objReturn.PageTotal = dotNetObj.PageTotal;
                        objReturn.InProgress = dotNetObj.InProgress;
                        objReturn.PartiesTotal = dotNetObj.PartiesTotal;
                        objReturn.WidgetUrl = dotNetObj.WidgetUrl;
                        objReturn.WidgetEmbed = dotNetObj.WidgetEmbed;
                        objReturn.PdfUrl = dotNetObj.PdfUrl;
                        objReturn.Message = dotNetObj.Message;

                        // Thumbnails and Pages are iterated without a null check and appended in
                        // service order, as in GetList.
                        foreach (string thumbnail in dotNetObj.Thumbnails)
                        {
                            objReturn.Thumbnails.Add(thumbnail);
                        }

                        foreach (string page in dotNetObj.Pages)
                        {
                            objReturn.Pages.Add(page);
                        }

                        // The Count guard only skips the loop. An empty Parties list leaves
                        // objReturn.Parties empty.
                        if (dotNetObj.Parties.Count > 0)
                        {
                            foreach (global::Fenvetec.Net.v1.Model.Party party in dotNetObj.Parties)
                            {
                                // Parties are created from the result's own collection, filled,
                                // then added, matching the per-template steps in GetList.
                                Party objParty = objReturn.Parties.CreateParty();

                                // Same rule as in the list: a missing PartyId is stored as 0.
                                objParty.PartyId = (party.PartyId.HasValue ? party.PartyId.Value : 0);
                                objParty.Title = party.Title;
                                objParty.Name = party.Name;
                                objParty.Email = party.Email;
                                objParty.Role = party.Role;
                                objParty.Message = party.Message;

                                objReturn.Parties.Add(objParty);
                            }
                        }
                    }
                }
            }
            catch (SignableApiException ex)
            {
                // HttpStatusCode is written only on this error path, never on success, while Http
                // is written on both paths.
                objReturn.Http = objReturn.HttpStatusCode = (int)ex.HttpStatusCode;
                objReturn.ErrorCode = ex.Error.code;
                objReturn.ErrorMessage = ex.Error.Message;
            }

            // The same Template instance is returned whether it was filled, left empty by a null
            // response, or marked with an error.
            return objReturn;
        }

        /*
         * Delete template
         */
        public ITemplate Delete(string fingerprint)
        {
            // Delete returns a Template built from the delete call's response body, mapped field
            // by field exactly as in Get.
            Template objReturn = new Template();

            try
            {
                // Because the mapping copies whatever the delete response contains, a response
                // without template data leaves those fields at their defaults.
                global::Fenvetec.Net.v1.Model.Template dotNetObj = service.Signable.TemplateResource.Delete(fingerprint).Execute();

                if (dotNetObj != null)
                {
                    if (dotNetObj != null)
                    {
                        // The copy steps here are identical to Get. A change to the field mapping
                        // must be made in all three methods to keep results consistent.
                        objReturn.Http = dotNetObj.Http;
                        objReturn.TemplateId = dotNetObj.TemplateId;
                        objReturn.FingerPrint = dotNetObj.FingerPrint;
                        objReturn.Title = dotNetObj.Title;
                        objReturn.PageTotal = dotNetObj.PageTotal;
                        objReturn.InProgress = dotNetObj.InProgress;
                        objReturn.PartiesTotal = dotNetObj.PartiesTotal;
                        objReturn.WidgetUrl = dotNetObj.WidgetUrl;
                        objReturn.WidgetEmbed = dotNetObj.WidgetEmbed;
                        objReturn.PdfUrl = dotNetObj.PdfUrl;
                        objReturn.Message = dotNetObj.Message;

                        foreach (string thumbnail in dotNetObj.Thumbnails)
                        {
                            objReturn.Thumbnails.Add(thumbnail);
                        }

                        foreach (string page in dotNetObj.Pages)
                        {
                            objReturn.Pages.Add(page);
                        }

                        if (dotNetObj.Parties.Count > 0)
                        {
                            foreach (global::Fenvetec.Net.v1.Model.Party party in dotNetObj.Parties)
                            {
                                Party objParty = objReturn.Parties.CreateParty();

                                // For example, a party with PartyId 42 keeps 42, while one whose
                                // PartyId has no value is stored as 0.
                                objParty.PartyId = (party.PartyId.HasValue ? party.PartyId.Value : 0);
                                objParty.Title = party.Title;
                                objParty.Name = party.Name;
                                objParty.Email = party.Email;
                                objParty.Role = party.Role;
                                objParty.Message = party.Message;

                                // Each party is added after all six of its fields are set, in the
                                // order the service listed them.
                                objReturn.Parties.Add(objParty);
                            }
                        }
                    }
                }
            }
            catch (SignableApiException ex)
            {
                // Error mapping is identical to GetList and Get: the status goes to both Http and
                // HttpStatusCode, and the code and message come from ex.Error.
                objReturn.Http = objReturn.HttpStatusCode = (int)ex.HttpStatusCode;
                objReturn.ErrorCode = ex.Error.code;
                objReturn.ErrorMessage = ex.Error.Message;
            }

            // As in Get, an empty Template here means the response was null and no
            // SignableApiException was raised.
            return objReturn;
        }

        /// <summary>
        /// These constants back the Guid attribute on the class. Keep the CLSID stable if any
        /// registration relies on it.
        /// </summary>
        public const string ITemplateResource_IID = "80E3B3D5-86C2-41E5-9C14-3E11ED116532";
        /// <summary>
        /// This value feeds the class's Guid attribute, so it is what Type.GUID reports for
        /// TemplateResource. The class is also marked ComVisible(false) with
        /// ClassInterfaceType.None.
        /// </summary>
        public const string TemplateResource_CLSID = "CA63D768-1C4A-4B05-9029-C86372ACA85C";

    }

}
