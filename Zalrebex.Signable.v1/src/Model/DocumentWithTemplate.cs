using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Document created from a template with merge fields
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(DocumentWithTemplate.DocumentWithTemplate_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class DocumentWithTemplate : IDocumentWithTemplate
    {
        #region GUIDS
        /// <summary>
        /// COM clients bind to these IDs. Both must stay fixed.
        /// </summary>
        public const string IDocumentWithTemplate_IID = "ED1B5D3B-1CE9-4F4F-BA7B-9D97B1768E77";
        /// <summary>
        /// COM reaches Title, Fingerprint and MergeFields only through IDocumentWithTemplate.
        /// </summary>
        public const string DocumentWithTemplate_CLSID = "FE54AB68-83A4-4B74-B006-45FCA3A52858";
        #endregion
        
        /// <summary>
        /// gets or sets the title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or Sets the fingerprint
        /// </summary>
        public string Fingerprint { get; set; }

        
        /// <summary>
        /// A collection of mergefields
        /// </summary>
        private MergeFieldCollection fields = new MergeFieldCollection();
        
        /// <summary>
        /// A collection of mergefields
        /// </summary>
        [ComVisible(false)]
        public MergeFieldCollection MergeFields
        {
            // This is get-only, so the merge field collection instance is fixed for the life of
            // the document and is filled in place.
            get { return this.fields; }
        }

        /// <summary>
        /// A collection of mergefields
        /// </summary>
        IMergeFieldCollection IDocumentWithTemplate.MergeFields
        {
            // This gives COM the interface view of the same instance as MergeFields, so changes
            // made through either are shared.
            get { return this.MergeFields; }
        }
    }
}
