using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Child object of ContactEnvelopeList
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(ContactEnvelope.ContactEnvelope_CLSID)] 
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class ContactEnvelope : IContactEnvelope
    {
        #region GUIDS
        /// <summary>
        /// COM clients bind to these IDs. Changing them breaks existing references.
        /// </summary>
        public const string IContactEnvelope_IID = "3542DC49-FAF2-4140-B13E-182B481CCC21";
        /// <summary>
        /// Created is a DateTime and so always holds a value, while Sent and Processed are object
        /// and can be null.
        /// </summary>
        public const string ContactEnvelope_CLSID = "59AB8495-50C0-4EE3-B029-4220053081B4";
        #endregion
 

        /// <summary>
        /// Gets or Sets the Http value
        /// </summary>
        public int Http { get; set; }

        /// <summary>
        /// Gets or Sets the fingerprint value
        /// </summary>
        public string Fingerprint { get; set; }

        /// <summary>
        /// Gets or Sets the title value
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or Sets the status value
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Gets or Sets the created date value
        /// </summary>
        public DateTime Created { get; set; }

        /// <summary>
        /// Get or Sets the sent date
        /// </summary>
        public object Sent { get; set; }

        /// <summary>
        /// Gets or Sets the Processed value
        /// </summary>
        public object Processed { get; set; }

        /// <summary>
        /// Gets or Sets the SignedPdf value
        /// </summary>
        public string SignedPDF { get; set; }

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
