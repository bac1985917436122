using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Child object of BrandingEmailList
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(BrandingEmail.BrandingEmail_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class BrandingEmail : IBrandingEmail
    {
        #region GUIDS
        /// <summary>
        /// The interface and class IDs must stay stable. Existing COM clients bind to them by
        /// value.
        /// </summary>
        public const string IBrandingEmail_IID = "472802FC-BE20-4A1B-82FB-CA1A489DD58B";
        /// <summary>
        /// With ComVisible(false) and no class interface, the members below are reachable from COM
        /// only through IBrandingEmail.
        /// </summary>
        public const string BrandingEmail_CLSID = "B495BBC3-403F-428B-973E-5B003ED73EEA";
        #endregion
 

        /// <summary>
        /// Gets or Sets the Http value
        /// </summary>
        public int Http { get; set; }

        /// <summary>
        /// Gets or Sets the EmailType value
        /// </summary>
        public string EmailType { get; set; }

        /// <summary>
        /// Gets or Sets the Subject value
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Gets or Sets the Content value
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// Gets or Sets the PlainContent value
        /// </summary>
        public string PlainContent { get; set; }


        /// <summary>
        /// Gets or Sets the Updated value
        /// </summary>
        public object Updated { get; set; }


        /// <summary>
        /// Gets or Sets the Message value
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or Sets the HttpStatusCode value
        /// </summary>
        public int HttpStatusCode { get; set; }

        /// <summary>
        /// Gets or Sets the ErrorCode value
        /// </summary>
        public int ErrorCode { get; set; }

        /// <summary>
        /// Gets or Sets the ErrorMessage value
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
