using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Used for branding
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(Branding.Branding_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class Branding : IBranding
    {
        #region GUIDS
        /// <summary>
        /// Callers and COM registration use this interface ID and the class ID below, so changing
        /// either breaks clients that already refer to these values.
        /// </summary>
        public const string IBranding_IID = "CF282E1F-4815-4C66-AA61-00FC8E7794B8";
        /// <summary>
        /// The class is marked ComVisible(false) and has no class interface, so COM clients reach
        /// these members only through IBranding.
        /// </summary>
        public const string Branding_CLSID = "373136F8-549E-4776-897F-7FF7FA5B551A";
        #endregion
 

        /// <summary>
        /// Gets or Sets the Http value
        /// </summary>
        public int Http { get; set; }

        /// <summary>
        /// Get or Sets the message value as string
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Get or Sets the logo value as string
        /// </summary>
        public string Logo { get; set; }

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
