/*
 * Stores DocumentField objects in a Collection<DocumentField> and exposes them through explicit
 * IDocumentFieldCollection members. Each member checks for a null argument or a bad index, then
 * calls the matching base Collection method. Fields are built with CreateDocumentField and then
 * appended with Add, and GetItem reads them back in insertion order.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Holds a collection of DocumentField
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(DocumentFieldCollection.DocumentFieldCollection_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class DocumentFieldCollection : Collection<DocumentField>, IDocumentFieldCollection
    {
        #region GUIDS
        public const string IDocumentFieldCollection_IID = "6936BE86-6823-420F-886B-343282BC6629";
        public const string DocumentFieldCollection_CLSID = "CC131A05-E0B0-46DE-8AB9-F0605D452747";
        #endregion
 

        #region IDocumentFieldCollection Members
        /// <summary>
        /// Creates an instance of DocumentField and returns the object
        /// </summary>
        public DocumentField CreateDocumentField()
        {
            // Every property of the new field starts null, and the field is not added to this
            // collection.
            return new DocumentField();
        }

        // Interface Methods
        int IDocumentFieldCollection.Count
        {
            get { return base.Count; }
        }

        IDocumentField IDocumentFieldCollection.GetItem(int Index)
        {
            DocumentField item = null;
            // For Count 4, indexes 0 to 3 are valid and 4 throws here.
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

        void IDocumentFieldCollection.Clear()
        {
            base.Clear();
        }

        void IDocumentFieldCollection.Add(IDocumentField field)
        {
            if (field == null)
            {
                throw new ArgumentNullException("field cannot be null");
            }

            try
            {
                // An IDocumentField from another class turns into null through the as cast and is
                // appended as a null entry.
                base.Add((field as DocumentField));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        bool IDocumentFieldCollection.Remove(IDocumentField field)
        {
            if (field == null)
            {
                throw new ArgumentNullException("field cannot be null");
            }

            bool IsSuccess = false;
            try
            {
                // Compares by reference, as DocumentField has no Equals override, so a different
                // instance with identical values is not removed.
                IsSuccess = base.Remove((field as DocumentField));
            }
            catch (Exception e)
            {
                throw e;
            }
            return IsSuccess;
        }

        void IDocumentFieldCollection.RemoveAt(int index)
        {
            try
            {
                // No check is made here, and an invalid index throws ArgumentOutOfRangeException
                // from the base method.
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
