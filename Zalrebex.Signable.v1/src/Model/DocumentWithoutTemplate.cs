using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Holds the url of HTML if HTML was used to create the document
    /// </summary>
    #region COM_Properties
    [ComVisible(false)]
    [Guid(DocumentWithoutTemplate.DocumentWithoutTemplate_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class DocumentWithoutTemplate : IDocumentWithoutTemplate
    {
        #region GUIDS
        /// <summary>
        /// These IDs are the COM identity of the document interface and class and must not change.
        /// </summary>
        public const string IDocumentWithoutTemplate_IID = "92DAFD85-6648-4AA5-81FC-91465A8449E3";
        /// <summary>
        /// With ComVisible(false) and no class interface, COM clients use these properties only
        /// through IDocumentWithoutTemplate.
        /// </summary>
        public const string DocumentWithoutTemplate_CLSID = "A094E850-C670-4722-B42D-A25FAF810762";
        #endregion
 
        /// <summary>
        /// gets or sets the title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Url of your HTML page where it should be accessible by the public. (this is a pdf version of your web page) 
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Get or Sets the filecontent bytes
        /// </summary>
        public string FileContent { get; set; }

        /// <summary>
        ///  Get or Sets the filename
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Get or Sets the filepath
        /// </summary>
        public string FilePath { get; set; }
    }
}
