/*
 * Wraps a Collection<Document> behind explicit IDocumentCollection members that check for null or
 * out-of-range arguments before delegating to the base collection. CreateDocument builds a
 * Document whose Thumbnails, Pages and Fields collections already exist but are empty. That
 * Document is not stored until Add is called.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Holds a collection of Document
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(DocumentCollection.DocumentCollection_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class DocumentCollection : Collection<Document>, IDocumentCollection
    {
        #region GUIDS
        public const string IDocumentCollection_IID = "87EE45D6-19C2-479C-A948-6C73664970B7";
        public const string DocumentCollection_CLSID = "FED02471-3DFD-48D7-96A8-EA1F24EEDB61";
        #endregion
 
        #region IDocumentCollection Members

        /// <summary>
        /// Creates an instance of DOcument and returns the object
        /// </summary>
        public Document CreateDocument()
        {
            return new Document();
        }

        // Interface Methods
        int IDocumentCollection.Count
        {
            get { return base.Count; }
        }

        IDocument IDocumentCollection.GetItem(int Index) 
        {
            Document item = null;
            // The index must be in 0..Count-1, so a collection of one document accepts only 0.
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

        void IDocumentCollection.Clear()
        {
            // Drops every Document reference held here, and each Document keeps its own inner
            // collections.
            base.Clear();
        }

        void IDocumentCollection.Add(IDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document cannot be null");
            }

            try
            {
                // Only Document instances survive the as cast, so any other IDocument
                // implementation is added as null.
                base.Add((document as Document));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        bool IDocumentCollection.Remove(IDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document cannot be null");
            }

            bool IsSuccess = false;
            try
            {
                // Matching is by reference, since Document does not override Equals, and the
                // result is false if the instance is absent.
                IsSuccess = base.Remove((document as Document));
            }
            catch (Exception e)
            {
                throw e;
            }
            return IsSuccess;
        }

        void IDocumentCollection.RemoveAt(int index)
        {
            try
            {
                // Index validation happens inside the base method, which throws
                // ArgumentOutOfRangeException.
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
