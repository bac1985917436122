using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Holds a collection of namespace Zalrebex.Signable.v1.Model.BrandingEmail
    /// </summary>
    [Guid(BrandingEmailList.BrandingEmailList_CLSID)]
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BrandingEmailList : IBrandingEmailList
    {
        #region GUIDS
        /// <summary>
        /// The interface and class IDs are fixed identities for COM. Keep them unchanged even when
        /// the members of the class change.
        /// </summary>
        public const string IBrandingEmailList_IID = "86A93B44-2685-48E0-8720-9B60BED3F96D";
        /// <summary>
        /// ClassInterfaceType.None means COM sees only the members declared on IBrandingEmailList,
        /// not the public members of this class.
        /// </summary>
        public const string BrandingEmailList_CLSID = "A639AC2D-E21D-405A-9ACA-EF53FBBE7FDD";
        #endregion

        /// <summary>
        /// Get or Sets the HTTP value
        /// </summary>
        public int Http { get; set; }

        /// <summary>
        /// Gets or sets the collection of emails
        /// </summary>
        private BrandingEmailCollection emails = new BrandingEmailCollection();
        
        /// <summary>
        /// Gets or sets the collection of emails
        /// </summary>
        [ComVisible(false)]
        public BrandingEmailCollection Emails
        {
            // There is no setter, so the same collection instance lives as long as this list.
            // Callers fill or clear it in place rather than replacing it.
            get { return this.emails; }
        }

        /// <summary>
        /// Gets or sets the collection of emails
        /// </summary>
        IBrandingEmailCollection IBrandingEmailList.Emails
        {
            // This explicit implementation hands COM the interface view of the same instance
            // returned by Emails, so edits made from either side show up in both.
            get { return this.Emails; }
        }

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
