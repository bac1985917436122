/*
 * Keeps Contact objects in a Collection<Contact> and serves them through explicit
 * IContactCollection members. These members check their arguments before calling the base
 * collection. CreateContact only builds a new Contact, which joins the list once it is passed to
 * Add.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Holds a collection of Contact
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(ContactCollection.ContactCollection_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class ContactCollection : Collection<Contact>, IContactCollection
    {
        #region GUIDS
        public const string IContactCollection_IID = "66383697-5687-452C-9C5E-FAF987C4872B";
        public const string ContactCollection_CLSID = "62AE6216-B08B-49FD-A565-03CE20F68F16";
         #endregion
       
        #region IContactCollection Members
        /// <summary>
        /// The returned Contact is not inserted, and Count is unchanged until Add is called.
        /// </summary>
        public Contact CreateContact()
        {
            return new Contact();
        }

        // Interface Methods
        int IContactCollection.Count
        {
            get { return base.Count; }
        }

        IContact IContactCollection.GetItem(int Index) 
        {
            Contact item = null;
            // Rejects anything outside 0..Count-1, so on an empty collection every index throws.
            if (Index < 0 || Index >= base.Count)
            {
                throw new ArgumentOutOfRangeException("Index is out of range");
            }
            
            try
            {
                item = base[Index];
            }
            catch (Exception e)
            {
                throw e;
            }
            return item;
        }

        void IContactCollection.Clear()
        {
            base.Clear();
        }

        void IContactCollection.Add(IContact contact)
        {
            if (contact == null)
            {
                throw new ArgumentNullException("contact cannot be null");
            }

            try
            {
                // A non-Contact implementation of IContact becomes null through the as cast.
                // Because Collection<T> allows null, it is stored as a null entry.
                base.Add((contact as Contact));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        bool IContactCollection.Remove(IContact contact)
        {
            if (contact == null)
            {
                throw new ArgumentNullException("contact cannot be null");
            }

            bool IsSuccess = false;
            try
            {
                // Contact has no Equals override, so removal matches the same instance only, and a
                // separate object with equal fields returns false.
                IsSuccess = base.Remove((contact as Contact));
            }
            catch (Exception e)
            {
                throw e;
            }
            return IsSuccess;
        }

        void IContactCollection.RemoveAt(int index)
        {
            try
            {
                // Range checking is left to the base method, which throws
                // ArgumentOutOfRangeException for a bad index.
                base.RemoveAt(index);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
    }
}
