using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Model for Document
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(Document.Document_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class Document : IDocument
    {
        #region GUIDS
        /// <summary>
        /// COM clients bind to these IDs. Keep them stable.
        /// </summary>
        public const string IDocument_IID = "7C190C94-CB3B-4880-A4B2-7125D3C09150";
        /// <summary>
        /// PageTotal is a string, so a page count has to be parsed before it can be used in
        /// arithmetic.
        /// </summary>
        public const string Document_CLSID = "2D89E214-95CF-421A-9567-ACCA7A7EB91B";
        #endregion
 

        /// <summary>
        /// Gets or Sets the fingerprint value
        /// </summary>
        public string Fingerprint { get; set; }

        /// <summary>
        /// Gets or Sets the title value
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or Sets the pagetotal value
        /// </summary>
        public string PageTotal { get; set; }

        /// <summary>
        /// Gets or Sets the PdfUrl value
        /// </summary>
        public string PdfUrl { get; set; }

        /// <summary>
        /// Collection of Thumbnails
        /// </summary>
        private StringCollection thumbnails = new StringCollection();

        /// <summary>
        /// Collection of Thumbnails
        /// </summary>
        [ComVisible(false)]       
        public StringCollection Thumbnails
        {
            // This is get-only, so the thumbnails collection lasts as long as the document and is
            // filled in place.
            get { return this.thumbnails; }
        }

        /// <summary>
        /// Collection of Thumbnails
        /// </summary>
       
        IStringCollection IDocument.Thumbnails
        {
            // This gives COM the interface view of the same thumbnails instance, so changes made
            // through either are shared.
            get { return this.Thumbnails; }
        }
        
        /// <summary>
        /// Collection of pages
        /// </summary>
        private StringCollection pages = new StringCollection();

        /// <summary>
        /// Collection of pages
        /// </summary>
        [ComVisible(false)]
        public StringCollection Pages
        {
            // This is get-only. The pages collection is a separate instance from Thumbnails, even
            // though both are StringCollection.
            get { return this.pages; }
        }

        /// <summary>
        /// Collection of pages
        /// </summary>
        IStringCollection IDocument.Pages
        {
            // This returns the same pages instance as the public property, viewed through
            // IStringCollection.
            get { return this.Pages; }
        }

        /// <summary>
        /// Collection of fields
        /// </summary>
        private DocumentFieldCollection fields = new DocumentFieldCollection();

        /// <summary>
        /// Collection of fields
        /// </summary>
        [ComVisible(false)]
        public DocumentFieldCollection Fields
        {
            // This is get-only, so the field collection instance is fixed for the life of the
            // document.
            get { return this.fields; }
        }

        /// <summary>
        /// Collection of fields
        /// </summary>
        IDocumentFieldCollection IDocument.Fields
        {
            // This gives COM the interface view of the same field collection, so changes made
            // through either are shared.
            get { return this.Fields; }
        }

        /// <summary>
        /// Gets or Sets the SignedPdf value
        /// </summary>
        public string SignedPdf { get; set; }
    }
}
