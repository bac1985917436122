/*
 * Keeps DocumentWithoutTemplate objects in a Collection<DocumentWithoutTemplate> and exposes them
 * through explicit IDocumentWithoutTemplateCollection members. The public CreateTemplate and the
 * interface CreateDocumentWithoutTemplate both return a new instance that is not yet in the
 * collection. The caller fills it in and passes it to Add, after which GetItem, Remove and
 * RemoveAt work on the stored order.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Holds a collection of DocumentWithoutTemplate
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(DocumentWithoutTemplateCollection.DocumentWithoutTemplateCollection_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class DocumentWithoutTemplateCollection : Collection<DocumentWithoutTemplate>, IDocumentWithoutTemplateCollection
    {
        #region GUIDS
        public const string IDocumentWithoutTemplateCollection_IID = "D063EE39-5E78-4960-97EC-5F64147B858F";
        public const string DocumentWithoutTemplateCollection_CLSID = "E3E39619-61EC-4F88-8160-788228EE7579";
        #endregion
 

        #region Methods
        /// <summary>
        /// Builds a DocumentWithoutTemplate with every property null, and does not add it here.
        /// </summary>
        public DocumentWithoutTemplate CreateTemplate()
        {
            return new DocumentWithoutTemplate();
        }
        
        // Interface Methods
         int IDocumentWithoutTemplateCollection.Count
        {
            get { return base.Count; }
        }

        IDocumentWithoutTemplate IDocumentWithoutTemplateCollection.GetItem(int Index)
        {
            DocumentWithoutTemplate item = null;
            // The valid range is 0..Count-1, so with no items GetItem(0) throws.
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

         IDocumentWithoutTemplate IDocumentWithoutTemplateCollection.CreateDocumentWithoutTemplate()
        {
            // Interface callers reach the same factory as .NET callers, so both routes yield the
            // same kind of fresh object.
            return CreateTemplate();
        }

        void IDocumentWithoutTemplateCollection.Clear()
        {
            base.Clear();
        }

        void IDocumentWithoutTemplateCollection.Add(IDocumentWithoutTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template cannot be null");
            }

            try
            {
                // Any implementation other than DocumentWithoutTemplate becomes null after the as
                // cast and is stored as null.
                base.Add((template as DocumentWithoutTemplate));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        bool IDocumentWithoutTemplateCollection.Remove(IDocumentWithoutTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template cannot be null");
            }

            bool IsSuccess = false;
            try
            {
                // Removes the first entry that is this exact instance, since no Equals override
                // exists. Returns false otherwise.
                IsSuccess = base.Remove((template as DocumentWithoutTemplate));
            }
            catch (Exception e)
            {
                throw e;
            }
            return IsSuccess;
        }

        void IDocumentWithoutTemplateCollection.RemoveAt(int index)
        {
            try
            {
                // The base method supplies the range check and throws ArgumentOutOfRangeException.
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
