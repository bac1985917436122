using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Holds a collection of ContactEnvelope
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(ContactEnvelopeList.ContactEnvelopeList_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class ContactEnvelopeList : IContactEnvelopeList
    {
        #region GUIDS
        /// <summary>
        /// These IDs are the COM identity of the envelope list and must stay fixed.
        /// </summary>
        public const string IContactEnvelopeList_IID = "51EFD38D-AE1B-48EF-97E5-FF2F7BDE6855";
        /// <summary>
        /// COM sees only the IContactEnvelopeList members, because no class interface is generated.
        /// </summary>
        public const string ContactEnvelopeList_CLSID = "F6356A98-F8AC-46DE-8559-505E3CD1A0B6";
        #endregion
 
        /// <summary>
        /// Gets or Sets the Http value
        /// </summary>
        public int Http { get; set; }

        /// <summary>
        /// Gets or Sets the total envelopes 
        /// </summary>
        public string TotalEnvelopes { get; set; }

        
        /// <summary>
        /// Holds a collection of envelopes
        /// </summary>
        private ContactEnvelopeCollection envelopes = new ContactEnvelopeCollection();
        
        /// <summary>
        /// Holds a collection of envelopes
        /// </summary>
        [ComVisible(false)]
        public ContactEnvelopeCollection Envelopes
        {
            // This is get-only, so one envelope collection lives as long as the list and is
            // changed in place.
            get { return this.envelopes; }
        }

        /// <summary>
        /// Holds a collection of envelopes
        /// </summary>
        IContactEnvelopeCollection IContactEnvelopeList.Envelopes
        {
            // This returns the interface view of the same instance as Envelopes, so changes made
            // through either are shared.
            get { return this.Envelopes; }
        }

        /// <summary>
        /// Gets or Sets the HttpStatusCode value
        /// </summary>
        public int HttpStatusCode { get; set; }

        /// <summary>
        /// Gets or Sets the ErrorCode value
        /// </summary>
        public int ErrorCode { get; set; }

        /// <summary>
        /// Gets or Sets the ErrorMessage value
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
