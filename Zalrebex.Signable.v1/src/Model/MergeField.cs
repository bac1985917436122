using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Child object of DocumentWithTemplate
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(MergeField.MergeField_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class MergeField : IMergeField
    {
        #region GUIDS
        /// <summary>
        /// These IDs are the COM identity of the merge field interface and class and must not
        /// change.
        /// </summary>
        public const string IMergeField_IID = "1C02BBF6-A360-4916-9E0C-C3916E5D750C";
        /// <summary>
        /// COM reaches FeildId and FieldValue only through IMergeField. Renaming FeildId changes
        /// the member name that clients call.
        /// </summary>
        public const string MergeField_CLSID = "272B0825-8279-40DC-9F60-F506555B135E";
        #endregion
 

        /// <summary>
        /// Gets or Sets the id value
        /// </summary>
        public int FeildId { get; set; }

        /// <summary>
        /// Gets or Sets the the field value
        /// </summary>
        public string FieldValue { get; set; }
    }
}
