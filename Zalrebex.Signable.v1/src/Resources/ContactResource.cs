/*
 * Maps the contact operations of the Fenvetec client onto this library's contact models for
 * IContactResource callers. Insert, Update, Delete and Get each run one request for a single
 * contact and copy the same set of fields, including the Apps entries, into a new Model.Contact.
 * GetList and GetContactEnvelopes copy a page of contacts or one contact's envelopes into list
 * models. Every request goes through the owning SignableService's Signable property, so nothing
 * here works before that service is started. A SignableApiException becomes status, error code and
 * message on the returned model, while any other exception propagates to the caller.
 */
using Zalrebex.Signable.v1.Model;
using Zalrebex.Signable.v1.Resources;

using Fenvetec.Net.v1.Common;

using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Resources
{
    /// <summary>
    /// Guid uses the CLSID constant below. The class is hidden from COM, and
    /// ClassInterfaceType.None leaves IContactResource as its only described interface.
    /// </summary>
    [Guid(ContactResource_CLSID), ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ContactResource : IContactResource
    {
        #region Class Public Variables

        // interface IDs (as strings)
        public const string IContactResource_IID = "33D4974B-5FB2-415D-A0B1-1330ADCF023E";

        // as strings (used by scriptable clients to create objects)
        public const string ContactResource_CLSID = "162D686A-AF48-45F6-8C65-C1051AD0DD06";
        #endregion

        #region Constructor
        /// <summary>
        /// Owning service. Every method reaches the inner client through its Signable property on
        /// each call, so a client replaced by StartService is used without recreating this object.
        /// </summary>
        private SignableService service;
        public ContactResource(SignableService service)
        {
            this.service = service;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a contact from a name and email and returns the contact data from the response,
        /// including its ContactId. The arguments are forwarded unchecked.
        /// </summary>
        public IContact Insert(string name, string email)
        {
            Model.Contact contact = new Model.Contact();
            try
            {
                global::Fenvetec.Net.v1.Model.Contact resp = this.service.Signable.ContactResource.Create(name, email).Execute();
                if (resp != null)
                {
                    contact.Http = resp.Http;
                    contact.ContactId = resp.ContactId;
                    contact.Name = resp.Name;
                    contact.Email = resp.Email;
                    contact.OutstandingDocuments = resp.OutstandingDocuments;
                    contact.Created = resp.Created;
                    contact.Updated = resp.Updated;
                    contact.HRef = resp.HRef;
                    contact.Message = resp.Message;
                    // Apps entries are copied one key and value pair at a time with Add, in the
                    // response's enumeration order. The Count check only skips the loop, and an
                    // empty collection would add nothing anyway.
                    if (resp.Apps.Count > 0)
                    {
                        foreach(KeyValuePair<string, int> t in resp.Apps)
                        {
                            contact.Apps.Add(t.Key, t.Value);
                        }
                    }

                }
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException ex)
            {
                // Both Http and HttpStatusCode receive the numeric status; for example an error
                // status of 404 sets both to 404. ErrorCode and ErrorMessage come from the
                // exception's Error object.
                contact.Http = contact.HttpStatusCode = (int)ex.HttpStatusCode;
                contact.ErrorCode = ex.Error.code;
                contact.ErrorMessage = ex.Error.Message;
            }
            return contact;
        }

        /// <summary>
        /// Sends contactId with the new name and email. Every field of the result, including those
        /// the caller did not send, is copied from the response.
        /// </summary>
        public IContact Update(int contactId, string name, string email)
        {
            Model.Contact contact = new Model.Contact();
            try
            {
                global::Fenvetec.Net.v1.Model.Contact resp = this.service.Signable.ContactResource.Update(contactId, name, email).Execute();
                if (resp != null)
                {
                    contact.Http = resp.Http;
                    contact.ContactId = resp.ContactId;
                    contact.Name = resp.Name;
                    contact.Email = resp.Email;
                    contact.OutstandingDocuments = resp.OutstandingDocuments;
                    contact.Created = resp.Created;
                    contact.Updated = resp.Updated;
                    contact.HRef = resp.HRef;
                    contact.Message = resp.Message;
                    if (resp.Apps.Count > 0)
                    {
                        foreach (KeyValuePair<string, int> t in resp.Apps)
                        {
                            contact.Apps.Add(t.Key, t.Value);
                        }
                    }

                }
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException ex)
            {
                contact.Http = contact.HttpStatusCode = (int)ex.HttpStatusCode;
                contact.ErrorCode = ex.Error.code;
                contact.ErrorMessage = ex.Error.Message;
            }
            return contact;
        }

        /// <summary>
        /// Delete still returns a full contact model, filled from whatever contact data the delete
        /// response carries, with the same error mapping as the other methods.
        /// </summary>
        public IContact Delete(int contactId)
        {
            Model.Contact contact = new Model.Contact();
            try
            {
                global::Fenvetec.Net.v1.Model.Contact resp = this.service.Signable.ContactResource.Delete(contactId).Execute();
                if (resp != null)
                {
                    contact.Http = resp.Http;
                    contact.ContactId = resp.ContactId;
                    contact.Name = resp.Name;
                    contact.Email = resp.Email;
                    contact.OutstandingDocuments = resp.OutstandingDocuments;
                    contact.Created = resp.Created;
                    contact.Updated = resp.Updated;
                    contact.HRef = resp.HRef;
                    contact.Message = resp.Message;
                    if (resp.Apps.Count > 0)
                    {
                        foreach (KeyValuePair<string, int> t in resp.Apps)
                        {
                            contact.Apps.Add(t.Key, t.Value);
                        }
                    }

                }
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException ex)
            {
                contact.Http = contact.HttpStatusCode = (int)ex.HttpStatusCode;
                contact.ErrorCode = ex.Error.code;
                contact.ErrorMessage = ex.Error.Message;
            }
            return contact;
        }

        /// <summary>
        /// Reads one contact by id. An API failure yields a model carrying error fields instead of
        /// an exception.
        /// </summary>
        public IContact Get(int contactId)
        {
            Model.Contact contact = new Model.Contact();
            try
            {
                global::Fenvetec.Net.v1.Model.Contact resp = this.service.Signable.ContactResource.Get(contactId).Execute();
                if (resp != null)
                {
                    contact.Http = resp.Http;
                    contact.ContactId = resp.ContactId;
                    contact.Name = resp.Name;
                    contact.Email = resp.Email;
                    contact.OutstandingDocuments = resp.OutstandingDocuments;
                    contact.Created = resp.Created;
                    contact.Updated = resp.Updated;
                    contact.HRef = resp.HRef;
                    contact.Message = resp.Message;
                    if (resp.Apps.Count > 0)
                    {
                        foreach (KeyValuePair<string, int> t in resp.Apps)
                        {
                            contact.Apps.Add(t.Key, t.Value);
                        }
                    }

                }
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException ex)
            {
                contact.Http = contact.HttpStatusCode = (int)ex.HttpStatusCode;
                contact.ErrorCode = ex.Error.code;
                contact.ErrorMessage = ex.Error.Message;
            }
            return contact;
        }

        /// <summary>
        /// Returns one page of contacts. Offset and limit are sent as given, and Offset, Limit,
        /// Next and TotalContacts are copied back from the response for the caller to use when
        /// requesting further pages.
        /// </summary>
        public IContactList GetList(int offset, int limit)
        {
            Model.ContactList contactList = new Model.ContactList();
            try
            {
                global::Fenvetec.Net.v1.Model.ContactList resp = this.service.Signable.ContactResource.List(offset, limit).Execute();
                if (resp != null)
                {
                    contactList.Http = resp.Http;
                    contactList.Offset = resp.Offset;
                    contactList.Limit = resp.Limit;
                    contactList.Next = resp.Next;
                    contactList.TotalContacts = resp.TotalContacts;
                    if (resp.Contacts.Count > 0)
                    {
                        foreach(global::Fenvetec.Net.v1.Model.Contact t in resp.Contacts)
                        {
                            // Each item comes from CreateContact and is added to the list only
                            // after its fields and Apps are set. Http is copied for the list as a
                            // whole, not for each contact.
                            Model.Contact contact = contactList.Contacts.CreateContact();
                            contact.ContactId = t.ContactId;
                            contact.Name = t.Name;
                            contact.Email = t.Email;
                            contact.OutstandingDocuments = t.OutstandingDocuments;
                            contact.Created = t.Created;
                            contact.Updated = t.Updated;
                            contact.HRef = t.HRef;
                            contact.Message = t.Message;
                            if (t.Apps.Count > 0)
                            {
                                foreach (KeyValuePair<string, int> c in t.Apps)
                                {
                                    contact.Apps.Add(c.Key, c.Value);
                                }
                            }
                            contactList.Contacts.Add(contact);
                        }
                    }
                }
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException ex)
            {
                // Error mapping matches the single-contact methods, and on this path the Contacts
                // collection holds no items.
                contactList.Http = contactList.HttpStatusCode = (int)ex.HttpStatusCode;
                contactList.ErrorCode = ex.Error.code;
                contactList.ErrorMessage = ex.Error.Message;
            }
            return contactList;
        }

        // Contact Envelopes
        public IContactEnvelopeList GetContactEnvelopes(int contactId)
        {
            // Lists the envelopes linked to one contact. TotalEnvelopes is copied from the
            // response, and each envelope's Http, Fingerprint, Title, Status, SignedPDF and
            // Created, Sent and Processed values go into a new item from CreateContactEnvelope.
            Model.ContactEnvelopeList contactEnvelopeList = new Model.ContactEnvelopeList();
            try
            {
                global::Fenvetec.Net.v1.Model.ContactEnvelopeList resp = this.service.Signable.ContactResource.Envelopes(contactId).Execute();
                if (resp != null)
                {
                    contactEnvelopeList.Http = resp.Http;
                    contactEnvelopeList.TotalEnvelopes = resp.TotalEnvelopes;
                    if (resp.Envelopes.Count > 0)
                    {
                        foreach (global::Fenvetec.Net.v1.Model.ContactEnvelope envelope in resp.Envelopes)
                        {
                            Model.ContactEnvelope contactEnvelope = contactEnvelopeList.Envelopes.CreateContactEnvelope();
                            contactEnvelope.Http = envelope.Http;
                            contactEnvelope.Fingerprint = envelope.Fingerprint;
                            contactEnvelope.Title = envelope.Title;
                            contactEnvelope.Status = envelope.Status;
                            contactEnvelope.SignedPDF = envelope.SignedPDF;
                            contactEnvelope.Created = envelope.Created;
                            contactEnvelope.Sent = envelope.Sent;
                            contactEnvelope.Processed = envelope.Processed;
                            contactEnvelopeList.Envelopes.Add(contactEnvelope);
                        }
                    }
                }
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException ex)
            {
                contactEnvelopeList.Http = contactEnvelopeList.HttpStatusCode = (int)ex.HttpStatusCode;
                contactEnvelopeList.ErrorCode = ex.Error.code;
                contactEnvelopeList.ErrorMessage = ex.Error.Message;
            }
            return contactEnvelopeList;
        } 
        #endregion
    }
}
