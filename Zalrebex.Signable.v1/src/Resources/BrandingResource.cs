/*
 * Wraps the branding calls of the underlying Fenvetec client for IBrandingResource callers and
 * turns each response into a model object of this library. Each method first builds an empty
 * model, then runs one request through the SignableService it was given, copies fields from a
 * non-null response and returns the model. A SignableApiException never reaches the caller; it is
 * recorded on the returned model as a status code, error code and message, so callers must inspect
 * those fields instead of catching. Exceptions of any other type are not caught and propagate.
 */
using Zalrebex.Signable.v1.Model;
using Zalrebex.Signable.v1.Resources;

using Fenvetec.Net.v1.Common;

using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows;

namespace Zalrebex.Signable.v1.Resources
{
    /// <summary>
    /// Guid takes the CLSID constant declared below. ComVisible(false) hides this class from COM,
    /// and ClassInterfaceType.None stops a class interface being generated, so IBrandingResource
    /// alone describes it.
    /// </summary>
    [Guid(BrandingResource_CLSID), ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BrandingResource : IBrandingResource
    {
        #region Class Public Variables

        // interface IDs (as strings)
        public const string IBrandingResource_IID = "C486B822-0016-4776-88E0-EBBB1D98294A";


        // as strings (used by scriptable clients to create objects)
        public const string BrandingResource_CLSID = "8001461E-84B4-4591-8B24-43ED1827EAC7";
        #endregion

        #region Constructor
        /// <summary>
        /// Owning service. Each call reads its Signable property, which throws
        /// ArgumentNullException before StartService has succeeded. Because it is read on every
        /// call rather than once, a client replaced by a later StartService is picked up here
        /// without rebuilding this object.
        /// </summary>
        private SignableService service;
        public BrandingResource(SignableService service)
        {
            this.service = service;
        }
        #endregion

        #region Public Methods
        // List Branding
        public IBranding GetList()
        {
            // Built before the request so that a model is returned on success, on API error and on
            // a null response; with a null response the caller gets this model with its fields
            // left at their defaults.
            Model.Branding branding = new Model.Branding();
            try
            {
                global::Fenvetec.Net.v1.Model.Branding resp = this.service.Signable.BrandingResource.List().Execute();
                if (resp != null)
                {
                    branding.Http = resp.Http;
                    branding.Logo = resp.Logo;
                    branding.Message = resp.Message;
                }
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException ex)
            {
                // The chained assignment writes the numeric status into both Http and
                // HttpStatusCode; for example an error status of 404 leaves both at 404. On
                // success only Http is filled from the response.
                branding.Http = branding.HttpStatusCode = (int)ex.HttpStatusCode;
                branding.ErrorCode = ex.Error.code;
                branding.ErrorMessage = ex.Error.Message;
            }
            return branding;
        }

        // Update 
        public IBranding Update(string logo)
        {
            Model.Branding branding = new Model.Branding();
            try
            {
                // The logo string is forwarded unchanged, and the returned model is filled from
                // the update response rather than from the argument.
                global::Fenvetec.Net.v1.Model.Branding resp = this.service.Signable.BrandingResource.Update(logo).Execute();
                if (resp != null)
                {
                    branding.Http = resp.Http;
                    branding.Logo = resp.Logo;
                    branding.Message = resp.Message;
                }
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException ex)
            {
                branding.Http = branding.HttpStatusCode = (int)ex.HttpStatusCode;
                branding.ErrorCode = ex.Error.code;
                branding.ErrorMessage = ex.Error.Message;
            }
            return branding;
        }

        // Branding Email List
        public IBrandingEmailList GetListEmails()
        {
            Model.BrandingEmailList brandingEmailList = new Model.BrandingEmailList();
            try
            {
                global::Fenvetec.Net.v1.Model.BrandingEmailList resp = this.service.Signable.BrandingResource.ListEmails().Execute();
                if (resp != null)
                {
                    brandingEmailList.Http = resp.Http;
                    // Each response email is copied into a fresh item from CreateEmail and then
                    // added, so the list follows the response's enumeration order; with zero
                    // emails the list stays empty and only Http is set.
                    if (resp.Emails.Count > 0)
                    {
                        foreach (global::Fenvetec.Net.v1.Model.BrandingEmail t in resp.Emails)
                        {
                            Model.BrandingEmail data = brandingEmailList.Emails.CreateEmail();
                            data.Http = t.Http;
                            data.EmailType = t.EmailType;
                            data.Subject = t.Subject;
                            data.Content = t.Content;
                            data.PlainContent = t.PlainContent;
                            data.Updated = t.Updated;
                            data.Message = t.Message;
                            brandingEmailList.Emails.Add(data);
                        }
                    }
                }
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException ex)
            {
                brandingEmailList.Http = brandingEmailList.HttpStatusCode = (int)ex.HttpStatusCode;
                brandingEmailList.ErrorCode = ex.Error.code;
                brandingEmailList.ErrorMessage = ex.Error.Message;
            }
            return brandingEmailList;
        }

        // Update Email 
        public IBrandingEmail UpdateEmail(string emailType, string subject, string content, string plainContent)
        {
            // Returns a single email model built from the update response, in contrast to the list
            // returned by GetListEmails.
            Model.BrandingEmail branding = new Model.BrandingEmail();
            try
            {
                global::Fenvetec.Net.v1.Model.BrandingEmail resp = this.service.Signable.BrandingResource.UpdateEmails(emailType, subject, content, plainContent).Execute();
                if (resp != null)
                {
                    branding.Http = resp.Http;
                    branding.EmailType = resp.EmailType;
                    branding.Subject = resp.Subject;
                    branding.Content = resp.Content;
                    branding.PlainContent = resp.PlainContent;
                    branding.Updated = resp.Updated;
                    branding.Message = resp.Message;
                }
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException ex)
            {
                branding.Http = branding.HttpStatusCode = (int)ex.HttpStatusCode;
                branding.ErrorCode = ex.Error.code;
                branding.ErrorMessage = ex.Error.Message;
            }
            return branding;
        } 
        #endregion
    }
}
