/*
 * Holds one envelope as a set of settable fields plus three child collections for documents,
 * parties and history, each built along with the object. Each collection has a concrete-typed
 * property and an explicit IEnvelope property, and both return the same instance, so items added
 * through one view show up in the other. Status, HTTP and error fields sit on the same object as
 * the envelope data.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(Envelope.Envelope_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class Envelope : IEnvelope
    {
        public const string Envelope_CLSID = "742A005F-F671-44E5-93C3-EEBB3D193FFE";
        public const string IEnvelope_IID = "46A0ECE1-E850-49B7-8F85-C9219F500FC2";

        /// <summary>
        /// Built once when the object is created and never reassigned, because Documents has no
        /// setter, so callers change the contents and never the reference.
        /// </summary>
        DocumentCollection docs = new DocumentCollection();
        PartyCollection parties = new PartyCollection();
        EnvelopeHistoryCollection histories = new EnvelopeHistoryCollection();

        public int Http { get; set; }
        public string Fingerprint { get; set; }
        public string Title { get; set; }
        public StatusType Status { get; set; }
        public string RedirectUrl { get; set; }
        /// <summary>
        /// Created, Sent, Queued and Processed are typed as object, so any value or null can be
        /// stored and callers must check the runtime type before use.
        /// </summary>
        public object Created { get; set; }
        public object Sent { get; set; }
        public object Queued { get; set; }
        public object Processed { get; set; }

        [ComVisible(false)]
        public DocumentCollection Documents
        {
            get { return docs; }
        }

        /// <summary>
        /// Gives the same DocumentCollection as Documents, only typed as the interface.
        /// </summary>
        IDocumentCollection IEnvelope.Documents
        {
            get
            {
                return Documents;
            }
        }

        [ComVisible(false)]
        public PartyCollection Parties
        {
            get
            {
                return parties;
            }
        }

        IPartyCollection IEnvelope.Parties
        {
            get
            {
                return Parties;
            }
        }
        public string SignedPdf { get; set; }

        [ComVisible(false)]
        public EnvelopeHistoryCollection History
        {
            get
            {
                return histories;
            }
        }

        IEnvelopeHistoryCollection IEnvelope.History
        {
            get
            {
                return History;
            }
        }
        public string Message { get; set; }
        public int HttpStatusCode { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }

    }
}
