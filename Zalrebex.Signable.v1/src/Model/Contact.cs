using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Child object of ContactList
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(Contact.Contact_CLSID)]   
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class Contact : IContact
    {
        #region GUIDS
        /// <summary>
        /// COM clients bind to these IDs. Keep both values stable.
        /// </summary>
        public const string IContact_IID = "69A72D59-05F8-4CD9-A2F6-D5BE391A5ECE";
        /// <summary>
        /// COM reaches these members only through IContact, because the class is ComVisible(false)
        /// and has no class interface.
        /// </summary>
        public const string Contact_CLSID = "6E5E12CB-8282-4828-9B8B-C5D38EA290C2";
        #endregion
 


        /// <summary>
        /// Gets or Sets the Http value
        /// </summary>
        public virtual int Http { get; set; }
        
        /// <summary>
        /// Gets or Sets the contact id
        /// </summary>
        public virtual int ContactId { get; set; }

        /// <summary>
        /// Gets or Sets the name
        /// </summary>
        public virtual string Name { get; set; }

        /// <summary>
        /// Gets or Sets the email
        /// </summary>
        public virtual string Email { get; set; }

        /// <summary>
        /// Gets or Sets the Outstanding documents
        /// </summary>
        public object OutstandingDocuments { get; set; }

        /// <summary>
        /// Gets or Sets the created date
        /// </summary>
        public object Created { get; set; }

        /// <summary>
        /// Gets or Sets the updated date
        /// </summary>
        public object Updated { get; set; }

        /// <summary>
        /// Gets or Sets the message
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or Sets the HRef value
        /// </summary>
        public string HRef { get; set; }

        /// <summary>
        /// Collection of apps
        /// </summary>
        private StringDictionaryToInteger apps = new StringDictionaryToInteger();
        
        /// <summary>
        /// Collection of apps
        /// </summary>
        [ComVisible(false)]
        public StringDictionaryToInteger Apps
        {
            // This is get-only, so the dictionary instance is fixed for the life of the contact
            // and is filled in place.
            get { return this.apps; }
        }

        /// <summary>
        /// Collection of apps
        /// </summary>
        IStringDictionaryToInteger IContact.Apps
        {
            // This hands COM the interface view of the same dictionary as Apps, so entries added
            // through either one are shared.
            get { return this.Apps; }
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
