using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Holds a collection of Contact
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(ContactList.ContactList_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class ContactList : IContactList
    {
        #region GUIDS
        /// <summary>
        /// These IDs are the COM identity of the list interface and class. Changing them breaks
        /// existing clients.
        /// </summary>
        public const string IContactList_IID = "AE5E8811-F65D-4FDE-8DB6-AB6A2F8B6DBC";
        /// <summary>
        /// COM reaches this class only through IContactList, because it is ComVisible(false) and
        /// has no class interface.
        /// </summary>
        public const string ContactList_CLSID = "075E191D-1340-4C46-A870-48765345ACA8";
        #endregion

        /// <summary>
        /// Get or Sets the Http value
        /// </summary>
        public int Http { get; set; }

        /// <summary>
        /// Get or Sets the offset
        /// </summary>
        public int Offset { get; set; }

        /// <summary>
        /// Get or Sets the limit
        /// </summary>
        public int Limit { get; set; }

        /// <summary>
        /// Gets or Sets the total contacts 
        /// </summary>
        public int TotalContacts { get; set; }

        /// <summary>
        /// Get or Sets the next
        /// </summary>
        public string Next { get; set; }

        /// <summary>
        /// Collection of contacts
        /// </summary>
        private ContactCollection contacts = new ContactCollection();

        /// <summary>
        /// Collection of contacts
        /// </summary>
        [ComVisible(false)]
        public ContactCollection Contacts
        {
            // This is get-only, so one collection instance lives as long as the list. Callers
            // clear or fill it in place.
            get { return this.contacts; }
        }

        /// <summary>
        /// Collection of contacts
        /// </summary>
        IContactCollection IContactList.Contacts
        {
            // This gives COM the interface view of the same instance returned by Contacts, so
            // changes made through either are shared.
            get { return this.Contacts; }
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
