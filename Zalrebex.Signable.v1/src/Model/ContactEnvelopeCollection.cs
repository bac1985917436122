/*
 * Holds ContactEnvelope objects in a Collection<ContactEnvelope> and exposes them through explicit
 * IContactEnvelopeCollection members. Each member checks its argument and then calls the base
 * Collection method. New envelopes come from CreateContactEnvelope and must then be passed to Add,
 * in that order, before GetItem or Count can see them.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Holds a collection of ContactEnvelope
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(ContactEnvelopeCollection.ContactEnvelopeCollection_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class ContactEnvelopeCollection : Collection<ContactEnvelope>, IContactEnvelopeCollection
    {
        #region GUIDS
        public const string IContactEnvelopeCollection_IID = "D5CC2680-8ADB-4C94-877B-81A372B4A132";
        /// <summary>
        /// Used by the class's Guid attribute.
        /// </summary>
        public const string ContactEnvelopeCollection_CLSID = "417199AB-B218-48CC-B566-816043B833ED";
        #endregion
 

        #region IContactEnvelopeCollection Members

        /// <summary>
        /// Creates an instance of ContactEnvelope and returns the object
        /// </summary>
        public ContactEnvelope CreateContactEnvelope()
        {
            return new ContactEnvelope();
        }

        // Interface Methods
        int IContactEnvelopeCollection.Count
        {
            get { return base.Count; }
        }

        IContactEnvelope IContactEnvelopeCollection.GetItem(int Index) 
        {
            ContactEnvelope item = null;
            // With two envelopes, indexes 0 and 1 pass, while -1 or 2 throw here.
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
            // Returns the stored object as IContactEnvelope, the same instance the public indexer
            // gives.
            return item;
        }

        void IContactEnvelopeCollection.Clear()
        {
            base.Clear();
        }

        void IContactEnvelopeCollection.Add(IContactEnvelope envelope)
        {
            if (envelope == null)
            {
                throw new ArgumentNullException("envelope cannot be null");
            }

            try
            {
                // The as cast gives null for an IContactEnvelope that is not a ContactEnvelope,
                // and that null is added as an entry.
                base.Add((envelope as ContactEnvelope));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        bool IContactEnvelopeCollection.Remove(IContactEnvelope envelope)
        {
            if (envelope == null)
            {
                throw new ArgumentNullException("envelope cannot be null");
            }

            bool IsSuccess = false;
            try
            {
                // Removes the first element that is the same instance, since ContactEnvelope has
                // no Equals override. Returns false when none is found.
                IsSuccess = base.Remove((envelope as ContactEnvelope));
            }
            catch (Exception e)
            {
                throw e;
            }
            return IsSuccess;
        }

        void IContactEnvelopeCollection.RemoveAt(int index)
        {
            try
            {
                // The base method raises ArgumentOutOfRangeException for an index below 0 or not
                // less than Count.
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
