using System;
using System.Runtime.InteropServices;
namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Model for company details
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(CompanyDetails.CompanyDetails_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class CompanyDetails : ICompanyDetails
    {
        /// <summary>
        /// Holds the GUID's for the interface and class for the model for company details
        /// </summary>
        #region GUIDS
        public const string ICompanyDetails_IID = "1EFA2627-31E6-40B8-BCA3-A3737F9A8B74";
        /// <summary>
        /// COM clients bind to these IDs. Keep them unchanged so existing registrations still
        /// resolve.
        /// </summary>
        public const string CompanyDetails_CLSID = "7443DD49-857A-4DD2-9C12-3E31D1CC9CF8";
        #endregion
 

        /// <summary>
        /// Get or Sets the Http value
        /// </summary>
        public int Http { get; set; }

        /// <summary>
        /// Get or Sets the companyid
        /// </summary>
        public string CompanyId { get; set; }

        /// <summary>
        /// Get or sets the company name
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// Get or Sets the email
        /// </summary>
        public string CompanyEmail { get; set; }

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
