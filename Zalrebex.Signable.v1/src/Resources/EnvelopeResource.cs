/*
 * Converts envelope requests between the COM-facing model and the service library's model. Each
 * request runs synchronously through Execute, and the reply is copied into a newly created
 * Envelope or EnvelopeList, which is returned on every path that does not throw. The two create
 * methods check their collection arguments, copy the caller's documents and parties while skipping
 * null entries, and turn the -1 sentinel ints into nullable values. Get, GetList, Reminder,
 * Cancel, Expire and Delete send only a fingerprint or paging values and reuse one reply mapping.
 * Every method works through the single SignableService given to the constructor.
 */
using System;
using System.Collections.Generic;
using Zalrebex.Signable.v1.Helper;
using Zalrebex.Signable.v1.Model;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Resources
{
    /// <summary>
    /// Only the IEnvelopeResource interface is exposed, with no generated class interface, so COM
    /// callers bind to its members only. Each method converts between the COM-facing model and the
    /// service library's model and returns an object in all cases: the result copied in on success,
    /// or the HTTP status and error details when the service raises SignableApiException.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    [Guid(EnvelopeResource.EnvelopeResource_CLSID)]
    public class EnvelopeResource : IEnvelopeResource
    {
        /// <summary>
        /// These GUIDs are the interface and class identities that clients record. Keep them
        /// unchanged, or callers built against them will no longer resolve the type.
        /// </summary>
        public const string IEnvelopeResource_IID = "65B902F3-2838-4C21-9EE7-187CBF7CF34B";

        /// <summary>
        /// The class's Guid attribute reads this constant, so the registered class identity and the
        /// string that scriptable clients use come from one place. Attribute arguments must be
        /// compile-time constants, which is why this is a const rather than a static readonly
        /// field. Changing the value changes the identity that existing clients look up.
        /// </summary>
        public const string EnvelopeResource_CLSID = "C76AEAE0-2435-4342-80AC-A7CDE7BC94AA";

        /// <summary>
        /// Set once in the constructor; every method calls the service library through
        /// service.Signable.EnvelopeResource.
        /// </summary>
        private SignableService service;
        /// <summary>
        /// The service is stored without a null check, so a null value only shows up when a method
        /// runs. Most methods then pass a NullReferenceException to the caller, while Get catches
        /// it inside its try block and returns a 500 error result instead. No method replaces the
        /// field, so one instance always talks through the same service object.
        /// </summary>
        public EnvelopeResource(SignableService service)
        {
            this.service = service;
        }

        /// <summary>
        /// These factory methods let COM callers, which cannot construct the model classes
        /// themselves, get empty instances to fill in before calling CreateWithTemplate or
        /// CreateWithoutTemplate.
        /// </summary>
        IDocumentWithTemplate IEnvelopeResource.CreateDocumentWithTemplate()
        {
            // Each call returns a brand new object that this class does not keep.
            // CreateWithTemplate later reads its Fingerprint, Title and MergeFields, and it reads
            // MergeFields.Count without a null check. Whatever document is passed in must
            // therefore expose a non-null merge field collection.
            return new DocumentWithTemplate();
        }

        IDocumentWithoutTemplateCollection IEnvelopeResource.CreateDocumentWithoutTemplateCollection()
        {
            // Every call yields an independent empty collection. CreateWithoutTemplate reads it by
            // index through Count and GetItem and never adds or removes entries, though it may
            // overwrite FileContent on the documents inside.
            return new DocumentWithoutTemplateCollection();
        }

        IPartyCollection IEnvelopeResource.CreatePartyCollection()
        {
            // Both create methods accept an empty collection. A Count of 0 sends an empty party
            // list rather than null, and only a null collection is rejected.
            return new PartyCollection();
        }

        /// <summary>
        /// A userId, autoExpire or autoRemind of -1 or any lower value means "not given" and is
        /// sent as null. Zero and positive values are sent as they are; for example, autoExpire 0
        /// is sent as 0, while autoExpire -1 is left out.
        /// </summary>
        IEnvelope IEnvelopeResource.CreateWithTemplate(string title, IDocumentWithTemplate doc, IPartyCollection parties, int userId, bool passwordProtect, string redirectUrl, int autoExpire, int autoRemind)
        {
            // This is created before validation so the result can carry error details. If the call
            // returns null, it is returned with all fields at their defaults.
            Envelope envelope = new Envelope();
            // These argument checks run before the try block and are not caught here, so a null
            // argument reaches the caller as an exception instead of an error-filled envelope.
            if (parties == null)
            {
                // When both parties and doc are null, this check runs first, so the caller sees
                // the parties exception and the doc check is never reached. No request has been
                // sent at this point, and the new envelope is discarded.
                throw new ArgumentNullException("parties cannot be null");
            }
            if (doc == null)
            {
                throw new ArgumentNullException("doc cannot be null");
            }
            try
            {
                // The request document is a new library object filled from the caller's doc. The
                // caller's object is only read here, whereas CreateWithoutTemplate writes
                // FileContent back. Fingerprint and Title are copied without any check, so a null
                // or empty value goes to the library unchanged.
                global::Fenvetec.Net.v1.Model.DocumentWithTemplate docTemplate = new global::Fenvetec.Net.v1.Model.DocumentWithTemplate();
                docTemplate.Fingerprint = doc.Fingerprint;
                docTemplate.Title = doc.Title;
                // With no merge fields, docTemplate.MergeFields is left unassigned rather than set
                // to an empty list.
                if (doc.MergeFields.Count > 0)
                {
                    docTemplate.MergeFields = new List<global::Fenvetec.Net.v1.Model.MergeField>();
                    // Count is read again on every pass, and each entry is fetched by position.
                    // For example, a collection of three merge fields whose middle entry is null
                    // sends two merge fields, the first and the third, in that order.
                    for (int index = 0; index < doc.MergeFields.Count; index++)
                    {
                        IMergeField mergeField = doc.MergeFields.GetItem(index);
                        // Null entries in the caller's collections are skipped silently, so the
                        // list sent may be shorter than Count.
                        if (mergeField != null)
                        {
                            // The library's MergeField is built positionally from FeildId and then
                            // FieldValue, so those two arguments must stay in this order. Neither
                            // value is checked, so an empty id or value is passed through
                            // unchanged.
                            docTemplate.MergeFields.Add(new global::Fenvetec.Net.v1.Model.MergeField(mergeField.FeildId, mergeField.FieldValue));
                        }
                    }
                }

                // This list is always created, so zero parties sends an empty list, whereas an
                // empty merge field collection leaves docTemplate.MergeFields unassigned. The
                // Count > 0 test only skips an empty loop and does not change what is sent.
                List<global::Fenvetec.Net.v1.Model.Party> partyList = new List<global::Fenvetec.Net.v1.Model.Party>();
                if (parties.Count > 0)
                {
                    for (int index = 0; index < parties.Count; index++)
                    {
                        IParty party = parties.GetItem(index);
                        if (party != null)
                        {
                            // PartyId is copied here, but Role is not. CreateWithoutTemplate does
                            // the reverse.
                            partyList.Add(new global::Fenvetec.Net.v1.Model.Party()
                            {
                                // The caller's PartyId is an int, so it is always assigned as a
                                // value. A party whose PartyId was never set therefore goes out as
                                // 0 rather than as a missing id.
                                PartyId = party.PartyId,
                                Title = party.Title,
                                Name = party.Name,
                                Email = party.Email,
                                Message = party.Message
                            });
                        }
                    }
                }
                // -1 is the "not given" value because COM callers pass plain ints and cannot pass
                // null.
                int? rUserId = null;
                if (userId > -1)
                {
                    rUserId = userId;
                }
                int? rAutoExpire = null;
                // autoExpire and autoRemind are converted independently, so any mix is allowed.
                // For example, autoExpire 7 with autoRemind -1 sends 7 and null, and autoExpire -3
                // with autoRemind 2 sends null and 2.
                if (autoExpire > -1)
                {
                    rAutoExpire = autoExpire;
                }
                int? rAutoRemind = null;
                if (autoRemind > -1)
                {
                    rAutoRemind = autoRemind;
                }
                // Execute runs the request synchronously. Only SignableApiException is converted
                // into error fields below; any other exception reaches the caller.
                var envResult = service.Signable.EnvelopeResource.CreateWithTemplate(title, docTemplate, partyList, rUserId
                    , passwordProtect, redirectUrl, rAutoExpire, rAutoRemind).Execute();
                if (envResult != null)
                {
                    // This branch writes only the success fields. HttpStatusCode, ErrorCode and
                    // ErrorMessage are left untouched and keep whatever the new Envelope starts
                    // with, so Http alone carries the reply's status.
                    envelope.Http = envResult.Http;
                    envelope.Fingerprint = envResult.Fingerprint;
                    envelope.Title = envResult.Title;
                    // The service returns status as a string, and it is mapped to the model's
                    // status type here.
                    envelope.Status = EnumTypeHelper.ConvertStringToStatusType(envResult.Status);
                    envelope.RedirectUrl = envResult.RedirectUrl;
                    envelope.Created = envResult.Created;
                    envelope.Sent = envResult.Sent;
                    envelope.Queued = envResult.Queued;
                    envelope.Processed = envResult.Processed;
                    envelope.SignedPdf = envResult.SignedPdf;
                    envelope.Message = envResult.Message;
                    // Documents is checked for both null and empty, here and in the other create
                    // method. When the reply has no documents, envelope.Documents stays as the new
                    // Envelope created it, and the document factory is never called.
                    if (envResult.Documents != null && envResult.Documents.Count > 0)
                    {
                        foreach (var resultDoc in envResult.Documents)
                        {
                            // Each document is created by the collection's factory and filled
                            // completely, and only then added at the end of this loop body. If
                            // copying a nested list threw partway through, the half-filled
                            // document would not appear in envelope.Documents, because its Add has
                            // not yet run.
                            var document = envelope.Documents.CreateDocument();
                            document.Fingerprint = resultDoc.Fingerprint;
                            document.Title = resultDoc.Title;
                            document.PageTotal = resultDoc.PageTotal;
                            document.PdfUrl = resultDoc.PdfUrl;
                            document.SignedPdf = resultDoc.SignedPdf;
                            // Thumbnails and Pages may be null in the response and are skipped
                            // when they are.
                            if (resultDoc.Thumbnails != null)
                            {
                                foreach (var thumbnail in resultDoc.Thumbnails)
                                {
                                    // Thumbnails and pages are appended directly, with no factory
                                    // step, in the order the reply lists them.
                                    document.Thumbnails.Add(thumbnail);
                                }
                            }
                            if (resultDoc.Pages != null)
                            {
                                foreach (var page in resultDoc.Pages)
                                {
                                    document.Pages.Add(page);
                                }
                            }
                            // Fields gets both the null and the empty check before the loop. In
                            // this method a document with no fields keeps Fields exactly as
                            // CreateDocument produced it.
                            if (resultDoc.Fields != null && resultDoc.Fields.Count > 0)
                            {
                                foreach (var field in resultDoc.Fields)
                                {
                                    var docField = document.Fields.CreateDocumentField();
                                    docField.FieldId = field.FieldId;
                                    docField.Title = field.Title;
                                    docField.Type = field.Type;
                                    docField.Value = field.Value;
                                    // The field's PartyId is assigned directly with no conversion.
                                    // The party's own PartyId below is handled differently: a null
                                    // from the reply becomes 0.
                                    docField.PartyId = field.PartyId;
                                    docField.FieldMerge = field.FieldMerge;
                                    document.Fields.Add(docField);
                                }
                            }
                            // Documents are added in reply order, so positions in
                            // envelope.Documents match the order of the reply's documents.
                            envelope.Documents.Add(document);
                        }
                    }
                    if (envResult.Parties != null && envResult.Parties.Count > 0)
                    {
                        foreach (var party in envResult.Parties)
                        {
                            // Parties follow the same pattern as documents, created by the
                            // factory, filled, then added, so the returned envelope lists them in
                            // reply order.
                            var letterParty = envelope.Parties.CreateParty();
                            // A missing PartyId from the service becomes 0, so 0 here means "none
                            // returned".
                            letterParty.PartyId = party.PartyId == null ? 0 : (int)party.PartyId;
                            letterParty.Title = party.Title;
                            letterParty.Name = party.Name;
                            letterParty.Email = party.Email;
                            // Role is read back from the reply even though this method does not
                            // send one, so any value here comes from the service.
                            letterParty.Role = party.Role;
                            letterParty.Message = party.Message;
                            envelope.Parties.Add(letterParty);
                        }
                    }
                    if (envResult.History != null && envResult.History.Count > 0)
                    {
                        foreach (var history in envResult.History)
                        {
                            // History entries are copied in full with no per-field checks. Get, by
                            // contrast, skips null or empty strings.
                            var resHistory = envelope.History.CreateEnvelopeHistory();
                            resHistory.Detail = history.Detail;
                            resHistory.Ip = history.Ip;
                            resHistory.UserAgent = history.UserAgent;
                            resHistory.Date = history.Date;
                            envelope.History.Add(resHistory);
                        }
                    }
                }
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException signableex)
            {
                // Both Http and HttpStatusCode receive the status code, so callers can check
                // either one.
                envelope.Http = envelope.HttpStatusCode = (int)signableex.HttpStatusCode;
                envelope.ErrorCode = signableex.Error.code;
                envelope.ErrorMessage = signableex.Error.Message;
            }
            // Every path that does not throw returns this same object. It is filled on success,
            // carries error fields after a SignableApiException, and is left untouched when the
            // reply was null.
            return envelope;
        }

        /// <summary>
        /// The -1 "not given" rule for userId, autoExpire and autoRemind is the same as in
        /// CreateWithTemplate.
        /// </summary>
        IEnvelope IEnvelopeResource.CreateWithoutTemplate(string title, IDocumentWithoutTemplateCollection docs, IPartyCollection parties, int userId , bool passwordProtect, string redirectUrl, int autoExpire, int autoRemind)
        {
            // As in CreateWithTemplate, the envelope is created before validation, but a failed
            // check throws and the envelope is never returned.
            Envelope envelope = new Envelope();
            if (parties == null)
            {
                // parties is checked before docs, so when both are null the parties exception is
                // the one raised.
                throw new ArgumentNullException("parties cannot be null");
            }
            // Like the checks above, these run outside the try block and reach the caller as
            // exceptions.
            if (docs == null)
            {
                throw new ArgumentNullException("docs cannot be null");
            }
            try
            {
                // This list is always created, and the loop below has no Count > 0 guard, so an
                // empty docs collection sends an empty document list. Nothing here requires at
                // least one document.
                List<global::Fenvetec.Net.v1.Model.DocumentWithoutTemplate> docWOTemplate = new List<global::Fenvetec.Net.v1.Model.DocumentWithoutTemplate>();
                for (int index = 0; index < docs.Count; index++)
                {
                    // Count is re-read on each pass and entries are fetched by position. A null
                    // entry is passed over without affecting the others.
                    IDocumentWithoutTemplate doc = docs.GetItem(index);
                    if (doc != null)
                    {
                        // A non-blank FilePath takes priority. The file is read and base64
                        // encoded, and the result overwrites FileContent on the caller's own
                        // document object, so the caller sees the change after the call.
                        if (!string.IsNullOrWhiteSpace(doc.FilePath))
                        {
                            // Documents are handled in order, so if the helper throws for a later
                            // document, earlier ones have already had FileContent overwritten on
                            // the caller's side and no request has been made. For example, with
                            // three otherwise valid documents that all have a FilePath, a failure
                            // on the third leaves the first two holding the new content. Whatever
                            // the helper raises is not a SignableApiException, so it reaches the
                            // caller.
                            doc.FileContent = FileHelper.ConvertFileToBase64Encode(doc.FilePath);
                        }
                        // Each document needs both content (from FilePath or given directly) and a
                        // file name. This exception is thrown inside the try block but is not a
                        // SignableApiException, so it reaches the caller and nothing is sent. For
                        // example, if the second of three documents lacks a file name, the call
                        // stops with no request made.
                        if (string.IsNullOrWhiteSpace(doc.FileContent) || string.IsNullOrWhiteSpace(doc.FileName))
                        {
                            throw new ArgumentNullException(string.Format("doc '{0}' File content or File name cant not be empty", doc.Title));
                        }
                        var resultDoc = new global::Fenvetec.Net.v1.Model.DocumentWithoutTemplate();
                        resultDoc.Title = doc.Title;
                        // Url and Title are copied without checks, and the validation above does
                        // not look at Url. A document that gives only a Url, with no content or
                        // file name, still fails it.
                        resultDoc.Url = doc.Url;
                        // The content sent is the value after the FilePath step. When a path was
                        // given, it is the helper's result, not any FileContent the caller set
                        // earlier.
                        resultDoc.FileContent = doc.FileContent;
                        resultDoc.FileName = doc.FileName;
                        docWOTemplate.Add(resultDoc);
                    }
                }

                // Built the same way as in CreateWithTemplate: the list is always created, null
                // entries are dropped, and the caller's order is kept.
                List<global::Fenvetec.Net.v1.Model.Party> partyList = new List<global::Fenvetec.Net.v1.Model.Party>();
                if (parties.Count > 0)
                {
                    for (int index = 0; index < parties.Count; index++)
                    {
                        IParty party = parties.GetItem(index);
                        if (party != null)
                        {
                            // PartyId is not sent for uploaded documents, but Role is.
                            partyList.Add(new global::Fenvetec.Net.v1.Model.Party()
                            {                               
                                // PartyId is left out of the initializer, so the library party's
                                // PartyId keeps whatever default that type gives it rather than
                                // the caller's value.
                                Title = party.Title,
                                Name = party.Name,
                                Email = party.Email,
                                Role = party.Role,
                                Message = party.Message
                            });
                        }
                    }
                }
                int? rUserId = null;
                if (userId > -1)
                {
                    rUserId = userId;
                }
                int? rAutoExpire = null;
                if (autoExpire > -1)
                {
                    rAutoExpire = autoExpire;
                }
                int? rAutoRemind = null;
                if (autoRemind > -1)
                {
                    rAutoRemind = autoRemind;
                }

                // Documents go in the same order as the caller's collection, with null entries
                // removed.
                var envelopeResult = service.Signable.EnvelopeResource.CreateWithoutTemplate(title, docWOTemplate, partyList, rUserId
                    , passwordProtect, redirectUrl, rAutoExpire, rAutoRemind).Execute();
                // The reply is mapped with the same guards as CreateWithTemplate. That includes
                // the null checks on each document's Thumbnails, Pages and Fields, which Get,
                // GetList and the action methods below do not have.
                if (envelopeResult != null)
                {
                    envelope.Http = envelopeResult.Http;
                    envelope.Fingerprint = envelopeResult.Fingerprint;
                    envelope.Title = envelopeResult.Title;
                    envelope.Status = EnumTypeHelper.ConvertStringToStatusType(envelopeResult.Status);
                    envelope.RedirectUrl = envelopeResult.RedirectUrl;
                    envelope.Created = envelopeResult.Created;
                    envelope.Sent = envelopeResult.Sent;
                    envelope.Queued = envelopeResult.Queued;
                    envelope.Processed = envelopeResult.Processed;
                    envelope.SignedPdf = envelopeResult.SignedPdf;
                    envelope.Message = envelopeResult.Message;
                    if (envelopeResult.Documents != null && envelopeResult.Documents.Count > 0)
                    {
                        foreach (var doc in envelopeResult.Documents)
                        {
                            var document = envelope.Documents.CreateDocument();
                            document.Fingerprint = doc.Fingerprint;
                            document.Title = doc.Title;
                            document.PageTotal = doc.PageTotal;
                            document.PdfUrl = doc.PdfUrl;
                            document.SignedPdf = doc.SignedPdf;
                            if (doc.Thumbnails != null)
                            {
                                foreach (var thumbnail in doc.Thumbnails)
                                {
                                    document.Thumbnails.Add(thumbnail);
                                }
                            }
                            if (doc.Pages != null)
                            {
                                foreach (var page in doc.Pages)
                                {
                                    document.Pages.Add(page);
                                }
                            }
                            if (doc.Fields != null && doc.Fields.Count > 0)
                            {
                                foreach (var field in doc.Fields)
                                {
                                    var docField = document.Fields.CreateDocumentField();
                                    docField.FieldId = field.FieldId;
                                    docField.Title = field.Title;
                                    docField.Type = field.Type;
                                    docField.Value = field.Value;
                                    docField.PartyId = field.PartyId;
                                    docField.FieldMerge = field.FieldMerge;
                                    document.Fields.Add(docField);
                                }
                            }
                            envelope.Documents.Add(document);
                        }
                    }
                    if (envelopeResult.Parties != null && envelopeResult.Parties.Count > 0)
                    {
                        foreach (var party in envelopeResult.Parties)
                        {
                            var letterParty = envelope.Parties.CreateParty();
                            letterParty.PartyId = party.PartyId == null ? 0 : (int)party.PartyId;
                            letterParty.Title = party.Title;
                            letterParty.Name = party.Name;
                            letterParty.Email = party.Email;
                            letterParty.Role = party.Role;
                            letterParty.Message = party.Message;
                            envelope.Parties.Add(letterParty);
                        }
                    }
                    if (envelopeResult.History != null && envelopeResult.History.Count > 0)
                    {
                        foreach (var history in envelopeResult.History)
                        {
                            var resHistory = envelope.History.CreateEnvelopeHistory();
                            resHistory.Detail = history.Detail;
                            resHistory.Ip = history.Ip;
                            resHistory.UserAgent = history.UserAgent;
                            resHistory.Date = history.Date;
                            envelope.History.Add(resHistory);
                        }
                    }
                }
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException signableex)
            {
                // The cast reads the numeric value of the exception's status. For example, a 404
                // status gives 404 in both Http and HttpStatusCode.
                envelope.Http = envelope.HttpStatusCode = (int)signableex.HttpStatusCode;
                envelope.ErrorCode = signableex.Error.code;
                envelope.ErrorMessage = signableex.Error.Message;
            }
            return envelope;
        }

        /// <summary>
        /// Unlike the other calls, this one also turns NullReferenceException and
        /// AggregateException into a status of 500, with the exception's HResult as ErrorCode and
        /// its message as ErrorMessage.
        /// </summary>
        IEnvelope IEnvelopeResource.Get(string fingerprint)
        {
            // Get performs no argument checks, so fingerprint goes to the library as given,
            // including null or empty.
            Envelope envelope = new Envelope();

            try
            {
                // The NullReferenceException handler covers the whole try block. A null reference
                // raised anywhere in it, whether in the reply mapping below or inside the library
                // call itself, becomes the 500 result rather than an exception.
                var envelopeResult = service.Signable.EnvelopeResource.Get(fingerprint).Execute();
                if (envelopeResult != null)
                {
                    // On success Http is the only status field written. The three error fields are
                    // set only by the handlers at the end of the method.
                    envelope.Http = envelopeResult.Http;
                    envelope.Fingerprint = envelopeResult.Fingerprint;
                    envelope.Title = envelopeResult.Title;
                    // Status goes through the same helper as in the create methods, so every
                    // method in this class returns Status in the same converted form.
                    envelope.Status = EnumTypeHelper.ConvertStringToStatusType(envelopeResult.Status);
                    envelope.RedirectUrl = envelopeResult.RedirectUrl;
                    envelope.Created = envelopeResult.Created;
                    envelope.Sent = envelopeResult.Sent;
                    envelope.Queued = envelopeResult.Queued;
                    envelope.Processed = envelopeResult.Processed;
                    envelope.SignedPdf = envelopeResult.SignedPdf;
                    envelope.Message = envelopeResult.Message;
                    if (envelopeResult.Documents != null && envelopeResult.Documents.Count > 0)
                    {
                        foreach (var doc in envelopeResult.Documents)
                        {
                            var document = envelope.Documents.CreateDocument();
                            document.Fingerprint = doc.Fingerprint;
                            document.Title = doc.Title;
                            document.PageTotal = doc.PageTotal;
                            document.PdfUrl = doc.PdfUrl;
                            document.SignedPdf = doc.SignedPdf;
                            // Here Thumbnails, Pages and Fields are read without null checks. A
                            // null value raises NullReferenceException, which is reported as the
                            // 500 error below. Any documents and fields already copied stay on the
                            // returned envelope.
                            foreach (var thumbnail in doc.Thumbnails)
                            {
                                document.Thumbnails.Add(thumbnail);
                            }
                            foreach (var page in doc.Pages)
                            {
                                document.Pages.Add(page);
                            }
                            // Fields is read without a null check. The Count > 0 test only skips
                            // the loop when the list is empty.
                            if (doc.Fields.Count > 0)
                            {
                                foreach (var field in doc.Fields)
                                {
                                    var docField = document.Fields.CreateDocumentField();
                                    docField.FieldId = field.FieldId;
                                    docField.Title = field.Title;
                                    docField.Type = field.Type;
                                    docField.Value = field.Value;
                                    docField.PartyId = field.PartyId;
                                    docField.FieldMerge = field.FieldMerge;
                                    document.Fields.Add(docField);
                                }
                            }
                            envelope.Documents.Add(document);
                        }
                    }
                    if (envelopeResult.Parties != null && envelopeResult.Parties.Count > 0)
                    {
                        foreach (var party in envelopeResult.Parties)
                        {
                            var letterParty = envelope.Parties.CreateParty();
                            letterParty.PartyId = party.PartyId == null ? 0 : (int)party.PartyId;
                            // Null or empty strings are not assigned, so those properties keep
                            // whatever default the model gives them.
                            if (!string.IsNullOrEmpty(party.Title))
                            {
                                letterParty.Title = party.Title;
                            }
                            if (!string.IsNullOrEmpty(party.Name))
                            {
                                letterParty.Name = party.Name;
                            }
                            if (!string.IsNullOrEmpty(party.Email))
                            {
                                letterParty.Email = party.Email;
                            }
                            if (!string.IsNullOrEmpty(party.Role))
                            {
                                letterParty.Role = party.Role;
                            }
                            if (!string.IsNullOrEmpty(party.Message))
                            {
                                letterParty.Message = party.Message;
                            }
                            // A party is added even when every string was skipped, so the list can
                            // hold an entry with only a PartyId, possibly 0, and default strings.
                            envelope.Parties.Add(letterParty);
                        }
                    }
                    if (envelopeResult.History != null && envelopeResult.History.Count > 0)
                    {
                        foreach (var history in envelopeResult.History)
                        {
                            var resHistory = envelope.History.CreateEnvelopeHistory();
                            // History strings follow the same skip-if-null-or-empty rule as the
                            // party strings above, so a blank Detail, Ip or UserAgent leaves the
                            // model's default in place.
                            if (!string.IsNullOrEmpty(history.Detail))
                            {
                                resHistory.Detail = history.Detail;
                            }
                            if (!string.IsNullOrEmpty(history.Ip))
                            {
                                resHistory.Ip = history.Ip;
                            }
                            if (!string.IsNullOrEmpty(history.UserAgent))
                            {
                                resHistory.UserAgent = history.UserAgent;
                            }
                            // Date is copied without a check.
                            resHistory.Date = history.Date;
                            envelope.History.Add(resHistory);
                        }
                    }
                }
            }
            catch (NullReferenceException e)
            {
                // The status here is the fixed value 500, not a status from a response. ErrorCode
                // holds the exception's HResult instead of a service error code, so ErrorCode
                // values from this method can come from two different numbering schemes.
                envelope.Http = envelope.HttpStatusCode = 500;
                envelope.ErrorCode = e.HResult;
                envelope.ErrorMessage = e.Message;
            }
            catch (AggregateException e)
            {
                // Flatten merges nested aggregates, and only the first inner exception is
                // reported.
                AggregateException x = e.Flatten();
                // For example, an aggregate wrapping another aggregate that holds exceptions A and
                // B flattens to A and B. A's HResult and message are reported, and B is dropped.
                envelope.Http = envelope.HttpStatusCode = 500;
                envelope.ErrorCode = x.InnerException.HResult;
                envelope.ErrorMessage = x.InnerException.Message;
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException signableex)
            {
                // This handler writes the same four fields as the two above, but the status and
                // code come from the service's error instead of the fixed 500 and an HResult.
                envelope.Http = envelope.HttpStatusCode = (int)signableex.HttpStatusCode;
                envelope.ErrorCode = signableex.Error.code;
                envelope.ErrorMessage = signableex.Error.Message;
            }
            // The handlers run after any partial mapping, so an envelope returned with a 500 can
            // still carry its header fields and any parties or history copied before the failure.
            return envelope;
        }

        /// <summary>
        /// offset and limit are passed to the service unchanged. Paging values and the Next link
        /// come back from the response.
        /// </summary>
        IEnvelopeList IEnvelopeResource.GetList(int offset, int limit)
        {
            // A fresh list is created on each call, so results from separate pages never share a
            // collection.
            EnvelopeList envelopeList = new EnvelopeList();
            try
            {
                // Execute runs synchronously, so the whole page has been received and mapped
                // before this method returns.
                var resultEnvelopeList = service.Signable.EnvelopeResource.List(offset, limit).Execute();
                if (resultEnvelopeList != null)
                {
                    // HRef is copied only at the list level. The per-envelope mapping below does
                    // not set HRef on the items.
                    envelopeList.Http = resultEnvelopeList.Http;
                    envelopeList.HRef = resultEnvelopeList.HRef;
                    envelopeList.Next = resultEnvelopeList.Next;
                    envelopeList.Offset = resultEnvelopeList.Offset;
                    envelopeList.Limit = resultEnvelopeList.Limit;
                    envelopeList.TotalEnvelopes = resultEnvelopeList.TotalEnvelopes;
                    // Envelopes, and each document's Thumbnails, Pages and Fields, are read
                    // without null checks. Only SignableApiException is caught in this method, so
                    // a null collection reaches the caller as an exception.
                    if (resultEnvelopeList.Envelopes.Count > 0)
                    {
                        foreach (var envelope in resultEnvelopeList.Envelopes)
                        {
                            // Each item is created through the list's CreateEnvelope factory and
                            // mapped with the same rules as a single envelope from Reminder.
                            var envelopeListItem = envelopeList.Envelopes.CreateEnvelope();
                            // Each item keeps its own Http from the reply, separate from the
                            // list's Http set above. Contact list items, by contrast, leave theirs
                            // at the default.
                            envelopeListItem.Http = envelope.Http;
                            envelopeListItem.Fingerprint = envelope.Fingerprint;
                            envelopeListItem.Title = envelope.Title;
                            envelopeListItem.Status = EnumTypeHelper.ConvertStringToStatusType(envelope.Status);
                            envelopeListItem.RedirectUrl = envelope.RedirectUrl;
                            envelopeListItem.Created = envelope.Created;
                            envelopeListItem.Sent = envelope.Sent;
                            envelopeListItem.Queued = envelope.Queued;
                            envelopeListItem.Processed = envelope.Processed;
                            envelopeListItem.SignedPdf = envelope.SignedPdf;
                            envelopeListItem.Message = envelope.Message;
                            // Each item's Documents is guarded for null and empty, so an envelope
                            // with no documents still becomes an item with only its header fields.
                            if (envelope.Documents != null && envelope.Documents.Count > 0)
                            {
                                foreach (var doc in envelope.Documents)
                                {
                                    var document = envelopeListItem.Documents.CreateDocument();
                                    document.Fingerprint = doc.Fingerprint;
                                    document.Title = doc.Title;
                                    document.PageTotal = doc.PageTotal;
                                    document.PdfUrl = doc.PdfUrl;
                                    document.SignedPdf = doc.SignedPdf;
                                    foreach (var thumbnail in doc.Thumbnails)
                                    {
                                        document.Thumbnails.Add(thumbnail);
                                    }
                                    foreach (var page in doc.Pages)
                                    {
                                        document.Pages.Add(page);
                                    }
                                    if (doc.Fields.Count > 0)
                                    {
                                        foreach (var field in doc.Fields)
                                        {
                                            var docField = document.Fields.CreateDocumentField();
                                            docField.FieldId = field.FieldId;
                                            docField.Title = field.Title;
                                            docField.Type = field.Type;
                                            docField.Value = field.Value;
                                            docField.PartyId = field.PartyId;
                                            docField.FieldMerge = field.FieldMerge;
                                            document.Fields.Add(docField);
                                        }
                                    }
                                    envelopeListItem.Documents.Add(document);
                                }
                            }
                            if (envelope.Parties != null && envelope.Parties.Count > 0)
                            {
                                foreach (var party in envelope.Parties)
                                {
                                    var letterParty = envelopeListItem.Parties.CreateParty();
                                    // A null PartyId is mapped to 0, as in the single-envelope
                                    // methods, and the party strings are copied with no empty
                                    // checks, unlike in Get.
                                    letterParty.PartyId = party.PartyId == null ? 0 : (int)party.PartyId;
                                    letterParty.Title = party.Title;
                                    letterParty.Name = party.Name;
                                    letterParty.Email = party.Email;
                                    letterParty.Role = party.Role;
                                    letterParty.Message = party.Message;
                                    envelopeListItem.Parties.Add(letterParty);
                                }
                            }
                            if (envelope.History != null && envelope.History.Count > 0)
                            {
                                foreach (var history in envelope.History)
                                {
                                    var resHistory = envelopeListItem.History.CreateEnvelopeHistory();
                                    resHistory.Detail = history.Detail;
                                    resHistory.Ip = history.Ip;
                                    resHistory.UserAgent = history.UserAgent;
                                    resHistory.Date = history.Date;
                                    envelopeListItem.History.Add(resHistory);
                                }
                            }
                            // Items are added in reply order, and only after their documents,
                            // parties and history are complete, so the list matches the page the
                            // service returned.
                            envelopeList.Envelopes.Add(envelopeListItem);
                        }
                    }
                }
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException signableex)
            {
                // If the exception comes from Execute, nothing from a reply has been copied.
                // Offset, Limit, Next and Envelopes then stay as the new EnvelopeList created
                // them, and only the status and error fields are set.
                envelopeList.Http = envelopeList.HttpStatusCode = (int)signableex.HttpStatusCode;
                envelopeList.ErrorCode = signableex.Error.code;
                envelopeList.ErrorMessage = signableex.Error.Message;
            }
            return envelopeList;
        }

        /// <summary>
        /// Reminder, Cancel, Expire and Delete each copy back the envelope the service returns
        /// after the action, using the same mapping as Create. Each document's Thumbnails, Pages
        /// and Fields are read without null checks, and only SignableApiException is turned into
        /// error fields.
        /// </summary>
        IEnvelope IEnvelopeResource.Reminder(string fingerprint)
        {
            // The fingerprint is passed through unchecked. The returned envelope reflects the
            // service's reply to the reminder request itself, not a separate fetch.
            Envelope envelope = new Envelope();
            try
            {
                var envelopeResult = service.Signable.EnvelopeResource.Reminder(fingerprint).Execute();
                if (envelopeResult != null)
                {
                    envelope.Http = envelopeResult.Http;
                    envelope.Fingerprint = envelopeResult.Fingerprint;
                    envelope.Title = envelopeResult.Title;
                    envelope.Status = EnumTypeHelper.ConvertStringToStatusType(envelopeResult.Status);
                    envelope.RedirectUrl = envelopeResult.RedirectUrl;
                    envelope.Created = envelopeResult.Created;
                    envelope.Sent = envelopeResult.Sent;
                    envelope.Queued = envelopeResult.Queued;
                    envelope.Processed = envelopeResult.Processed;
                    envelope.SignedPdf = envelopeResult.SignedPdf;
                    envelope.Message = envelopeResult.Message;
                    if (envelopeResult.Documents != null && envelopeResult.Documents.Count > 0)
                    {
                        foreach (var doc in envelopeResult.Documents)
                        {
                            var document = envelope.Documents.CreateDocument();
                            document.Fingerprint = doc.Fingerprint;
                            document.Title = doc.Title;
                            document.PageTotal = doc.PageTotal;
                            document.PdfUrl = doc.PdfUrl;
                            document.SignedPdf = doc.SignedPdf;
                            foreach (var thumbnail in doc.Thumbnails)
                            {
                                document.Thumbnails.Add(thumbnail);
                            }
                            foreach (var page in doc.Pages)
                            {
                                document.Pages.Add(page);
                            }
                            if (doc.Fields.Count > 0)
                            {
                                foreach (var field in doc.Fields)
                                {
                                    var docField = document.Fields.CreateDocumentField();
                                    docField.FieldId = field.FieldId;
                                    docField.Title = field.Title;
                                    docField.Type = field.Type;
                                    docField.Value = field.Value;
                                    docField.PartyId = field.PartyId;
                                    docField.FieldMerge = field.FieldMerge;
                                    document.Fields.Add(docField);
                                }
                            }
                            envelope.Documents.Add(document);
                        }
                    }
                    if (envelopeResult.Parties != null && envelopeResult.Parties.Count > 0)
                    {
                        foreach (var party in envelopeResult.Parties)
                        {
                            var letterParty = envelope.Parties.CreateParty();
                            letterParty.PartyId = party.PartyId == null ? 0 : (int)party.PartyId;
                            letterParty.Title = party.Title;
                            letterParty.Name = party.Name;
                            letterParty.Email = party.Email;
                            letterParty.Role = party.Role;
                            letterParty.Message = party.Message;
                            envelope.Parties.Add(letterParty);
                        }
                    }
                    if (envelopeResult.History != null && envelopeResult.History.Count > 0)
                    {
                        foreach (var history in envelopeResult.History)
                        {
                            var resHistory = envelope.History.CreateEnvelopeHistory();
                            resHistory.Detail = history.Detail;
                            resHistory.Ip = history.Ip;
                            resHistory.UserAgent = history.UserAgent;
                            resHistory.Date = history.Date;
                            envelope.History.Add(resHistory);
                        }
                    }
                }
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException signableex)
            {
                envelope.Http = envelope.HttpStatusCode = (int)signableex.HttpStatusCode;
                envelope.ErrorCode = signableex.Error.code;
                envelope.ErrorMessage = signableex.Error.Message;
            }
            return envelope;
        }

        /// <summary>
        /// The same mapping as Reminder, applied to the envelope the service returns after
        /// cancelling.
        /// </summary>
        IEnvelope IEnvelopeResource.Cancel(string fingerprint)
        {
            Envelope envelope = new Envelope();
            try
            {
                // Cancel differs from Reminder only in this library call, and the mapping that
                // follows is identical. A change to the mapping must therefore be made in every
                // method that repeats it.
                var envelopeResult = service.Signable.EnvelopeResource.Cancel(fingerprint).Execute();
                if (envelopeResult != null)
                {
                    envelope.Http = envelopeResult.Http;
                    envelope.Fingerprint = envelopeResult.Fingerprint;
                    envelope.Title = envelopeResult.Title;
                    envelope.Status = EnumTypeHelper.ConvertStringToStatusType(envelopeResult.Status);
                    envelope.RedirectUrl = envelopeResult.RedirectUrl;
                    envelope.Created = envelopeResult.Created;
                    envelope.Sent = envelopeResult.Sent;
                    envelope.Queued = envelopeResult.Queued;
                    envelope.Processed = envelopeResult.Processed;
                    envelope.SignedPdf = envelopeResult.SignedPdf;
                    envelope.Message = envelopeResult.Message;
                    if (envelopeResult.Documents != null && envelopeResult.Documents.Count > 0)
                    {
                        foreach (var doc in envelopeResult.Documents)
                        {
                            var document = envelope.Documents.CreateDocument();
                            document.Fingerprint = doc.Fingerprint;
                            document.Title = doc.Title;
                            document.PageTotal = doc.PageTotal;
                            document.PdfUrl = doc.PdfUrl;
                            document.SignedPdf = doc.SignedPdf;
                            foreach (var thumbnail in doc.Thumbnails)
                            {
                                document.Thumbnails.Add(thumbnail);
                            }
                            foreach (var page in doc.Pages)
                            {
                                document.Pages.Add(page);
                            }
                            if (doc.Fields.Count > 0)
                            {
                                foreach (var field in doc.Fields)
                                {
                                    var docField = document.Fields.CreateDocumentField();
                                    docField.FieldId = field.FieldId;
                                    docField.Title = field.Title;
                                    docField.Type = field.Type;
                                    docField.Value = field.Value;
                                    docField.PartyId = field.PartyId;
                                    docField.FieldMerge = field.FieldMerge;
                                    document.Fields.Add(docField);
                                }
                            }
                            envelope.Documents.Add(document);
                        }
                    }
                    if (envelopeResult.Parties != null && envelopeResult.Parties.Count > 0)
                    {
                        foreach (var party in envelopeResult.Parties)
                        {
                            var letterParty = envelope.Parties.CreateParty();
                            letterParty.PartyId = party.PartyId == null ? 0 : (int)party.PartyId;
                            letterParty.Title = party.Title;
                            letterParty.Name = party.Name;
                            letterParty.Email = party.Email;
                            letterParty.Role = party.Role;
                            letterParty.Message = party.Message;
                            envelope.Parties.Add(letterParty);
                        }
                    }
                    if (envelopeResult.History != null && envelopeResult.History.Count > 0)
                    {
                        foreach (var history in envelopeResult.History)
                        {
                            var resHistory = envelope.History.CreateEnvelopeHistory();
                            resHistory.Detail = history.Detail;
                            resHistory.Ip = history.Ip;
                            resHistory.UserAgent = history.UserAgent;
                            resHistory.Date = history.Date;
                            envelope.History.Add(resHistory);
                        }
                    }
                }
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException signableex)
            {
                envelope.Http = envelope.HttpStatusCode = (int)signableex.HttpStatusCode;
                envelope.ErrorCode = signableex.Error.code;
                envelope.ErrorMessage = signableex.Error.Message;
            }
            return envelope;
        }

        /// <summary>
        /// The same mapping as Reminder, applied to the envelope the service returns after
        /// expiring.
        /// </summary>
        IEnvelope IEnvelopeResource.Expire(string fingerprint)
        {
            Envelope envelope = new Envelope();
            try
            {
                // Expire passes the fingerprint through unchecked, like the other action methods.
                // A SignableApiException from the service still yields an envelope rather than an
                // exception.
                var envelopeResult = service.Signable.EnvelopeResource.Expire(fingerprint).Execute();
                if (envelopeResult != null)
                {
                    envelope.Http = envelopeResult.Http;
                    envelope.Fingerprint = envelopeResult.Fingerprint;
                    envelope.Title = envelopeResult.Title;
                    envelope.Status = EnumTypeHelper.ConvertStringToStatusType(envelopeResult.Status);
                    envelope.RedirectUrl = envelopeResult.RedirectUrl;
                    envelope.Created = envelopeResult.Created;
                    envelope.Sent = envelopeResult.Sent;
                    envelope.Queued = envelopeResult.Queued;
                    envelope.Processed = envelopeResult.Processed;
                    envelope.SignedPdf = envelopeResult.SignedPdf;
                    envelope.Message = envelopeResult.Message;
                    if (envelopeResult.Documents != null && envelopeResult.Documents.Count > 0)
                    {
                        foreach (var doc in envelopeResult.Documents)
                        {
                            var document = envelope.Documents.CreateDocument();
                            document.Fingerprint = doc.Fingerprint;
                            document.Title = doc.Title;
                            document.PageTotal = doc.PageTotal;
                            document.PdfUrl = doc.PdfUrl;
                            document.SignedPdf = doc.SignedPdf;
                            foreach (var thumbnail in doc.Thumbnails)
                            {
                                document.Thumbnails.Add(thumbnail);
                            }
                            foreach (var page in doc.Pages)
                            {
                                document.Pages.Add(page);
                            }
                            if (doc.Fields.Count > 0)
                            {
                                foreach (var field in doc.Fields)
                                {
                                    var docField = document.Fields.CreateDocumentField();
                                    docField.FieldId = field.FieldId;
                                    docField.Title = field.Title;
                                    docField.Type = field.Type;
                                    docField.Value = field.Value;
                                    docField.PartyId = field.PartyId;
                                    docField.FieldMerge = field.FieldMerge;
                                    document.Fields.Add(docField);
                                }
                            }
                            envelope.Documents.Add(document);
                        }
                    }
                    if (envelopeResult.Parties != null && envelopeResult.Parties.Count > 0)
                    {
                        foreach (var party in envelopeResult.Parties)
                        {
                            var letterParty = envelope.Parties.CreateParty();
                            letterParty.PartyId = party.PartyId == null ? 0 : (int)party.PartyId;
                            letterParty.Title = party.Title;
                            letterParty.Name = party.Name;
                            letterParty.Email = party.Email;
                            letterParty.Role = party.Role;
                            letterParty.Message = party.Message;
                            envelope.Parties.Add(letterParty);
                        }
                    }
                    if (envelopeResult.History != null && envelopeResult.History.Count > 0)
                    {
                        foreach (var history in envelopeResult.History)
                        {
                            var resHistory = envelope.History.CreateEnvelopeHistory();
                            resHistory.Detail = history.Detail;
                            resHistory.Ip = history.Ip;
                            resHistory.UserAgent = history.UserAgent;
                            resHistory.Date = history.Date;
                            envelope.History.Add(resHistory);
                        }
                    }
                }
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException signableex)
            {
                envelope.Http = envelope.HttpStatusCode = (int)signableex.HttpStatusCode;
                envelope.ErrorCode = signableex.Error.code;
                envelope.ErrorMessage = signableex.Error.Message;
            }
            return envelope;
        }

        /// <summary>
        /// The same mapping as Reminder, applied to whatever envelope the service returns for a
        /// delete.
        /// </summary>
        IEnvelope IEnvelopeResource.Delete(string fingerprint)
        {
            Envelope envelope = new Envelope();
            try
            {
                // For a delete, the fields that get filled depend entirely on what the service
                // sends back. A null reply returns an envelope with every field at its default and
                // no error set.
                var envelopeResult = service.Signable.EnvelopeResource.Delete(fingerprint).Execute();
                if (envelopeResult != null)
                {
                    envelope.Http = envelopeResult.Http;
                    envelope.Fingerprint = envelopeResult.Fingerprint;
                    envelope.Title = envelopeResult.Title;
                    envelope.Status = EnumTypeHelper.ConvertStringToStatusType(envelopeResult.Status);
                    envelope.RedirectUrl = envelopeResult.RedirectUrl;
                    envelope.Created = envelopeResult.Created;
                    envelope.Sent = envelopeResult.Sent;
                    envelope.Queued = envelopeResult.Queued;
                    envelope.Processed = envelopeResult.Processed;
                    envelope.SignedPdf = envelopeResult.SignedPdf;
                    envelope.Message = envelopeResult.Message;
                    if (envelopeResult.Documents != null && envelopeResult.Documents.Count > 0)
                    {
                        foreach (var doc in envelopeResult.Documents)
                        {
                            var document = envelope.Documents.CreateDocument();
                            document.Fingerprint = doc.Fingerprint;
                            document.Title = doc.Title;
                            document.PageTotal = doc.PageTotal;
                            document.PdfUrl = doc.PdfUrl;
                            document.SignedPdf = doc.SignedPdf;
                            foreach (var thumbnail in doc.Thumbnails)
                            {
                                document.Thumbnails.Add(thumbnail);
                            }
                            foreach (var page in doc.Pages)
                            {
                                document.Pages.Add(page);
                            }
                            if (doc.Fields.Count > 0)
                            {
                                foreach (var field in doc.Fields)
                                {
                                    var docField = document.Fields.CreateDocumentField();
                                    docField.FieldId = field.FieldId;
                                    docField.Title = field.Title;
                                    docField.Type = field.Type;
                                    docField.Value = field.Value;
                                    docField.PartyId = field.PartyId;
                                    docField.FieldMerge = field.FieldMerge;
                                    document.Fields.Add(docField);
                                }
                            }
                            envelope.Documents.Add(document);
                        }
                    }
                    if (envelopeResult.Parties != null && envelopeResult.Parties.Count > 0)
                    {
                        foreach (var party in envelopeResult.Parties)
                        {
                            var letterParty = envelope.Parties.CreateParty();
                            letterParty.PartyId = party.PartyId == null ? 0 : (int)party.PartyId;
                            letterParty.Title = party.Title;
                            letterParty.Name = party.Name;
                            letterParty.Email = party.Email;
                            letterParty.Role = party.Role;
                            letterParty.Message = party.Message;
                            envelope.Parties.Add(letterParty);
                        }
                    }
                    if (envelopeResult.History != null && envelopeResult.History.Count > 0)
                    {
                        foreach (var history in envelopeResult.History)
                        {
                            var resHistory = envelope.History.CreateEnvelopeHistory();
                            resHistory.Detail = history.Detail;
                            resHistory.Ip = history.Ip;
                            resHistory.UserAgent = history.UserAgent;
                            resHistory.Date = history.Date;
                            envelope.History.Add(resHistory);
                        }
                    }
                }
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException signableex)
            {
                // As in every method of this class, the status goes into both fields in one
                // chained assignment, so the two cannot differ on this path.
                envelope.Http = envelope.HttpStatusCode = (int)signableex.HttpStatusCode;
                envelope.ErrorCode = signableex.Error.code;
                envelope.ErrorMessage = signableex.Error.Message;
            }
            return envelope;
        }
    }
}
