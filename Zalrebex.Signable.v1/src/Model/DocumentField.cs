using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Model for Document Field
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(DocumentField.DocumentField_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class DocumentField : IDocumentField
    {
        #region GUIDS
        /// <summary>
        /// These IDs are the COM identity of the document field interface and class and must remain
        /// unchanged.
        /// </summary>
        public const string IDocumentField_IID = "15842940-EF93-4589-B286-2ED7F7D56BBB";
        /// <summary>
        /// Every property here is a string, including FieldId and PartyId, so IDs are compared as
        /// text rather than as numbers.
        /// </summary>
        public const string DocumentField_CLSID = "24AC48CC-DB95-4DF9-A99B-D8BD3A4AA49E";
        #endregion
 

        /// <summary>
        /// Gets or Sets the fieldid
        /// </summary>
        public string FieldId { get; set; }

        /// <summary>
        /// Gets or Sets the title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or Sets the type
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or Sets the value
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or Sets the party id
        /// </summary>
        public string PartyId { get; set; }

        /// <summary>
        /// Gets or Sets the field merge 
        ///  </summary>
        public string FieldMerge { get; set; }

    }
}
