/*
 * Serves COM clients as the entry point of the library. A caller creates it, calls StartService
 * with an API key and password, and then obtains resource objects from the Get methods. It owns
 * one Fenvetec SignableService client, which every resource reaches through the Signable property,
 * and it caches each resource after first creating it. Start-up problems, and unexpected errors in
 * Ping, are shown in Windows Forms message boxes, while the resource getters and Signable throw
 * ArgumentNullException when no client exists.
 */
using Zalrebex.Signable.v1;

using Zalrebex.Signable.v1.Model;
using Zalrebex.Signable.v1.Resources;

using Fenvetec.Net.v1.Common;

using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1
{
    /// <summary>
    /// ComVisible(true) together with the ProgId lets scriptable COM clients create this class by
    /// name. ClassInterfaceType.None means they reach it only through ISignableService.
    /// </summary>
    [Guid(SignableService_CLSID), ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("Zalrebex.Signable.v1.SignableService")]
    public class SignableService : ISignableService
    {
        #region Class Public Variables

        // interface IDs (as strings)
        public const string ISignableService_IID = "52ADFF0D-392F-41EC-A8B9-0C3AB3FAC0FA";

        // as strings (used by scriptable clients to create objects)
        public const string SignableService_CLSID = "3E28608D-A8B9-4A8A-A082-A80C57856C35";
        #endregion

        #region Private Variable

        /// <summary>
        /// Inner client: null until StartService succeeds, and replaced on each later successful
        /// call.
        /// </summary>
        private global::Fenvetec.Net.v1.SignableService service;
        /// <summary>
        /// Resource wrappers are created on first request and then reused. They hold a reference to
        /// this object, not to the inner client.
        /// </summary>
        private Resources.UserResource userResource;
        private Resources.WebhookResource webhookResource;
        private Resources.TemplateResource templateResource;
        private Resources.TeamResource teamResource;
        private Resources.EnvelopeResource envelopeResource;
        private Resources.ContactResource contactResource;
        private Resources.BrandingResource brandingResource;
        #endregion
        #region Properties

        
        /// <summary>
        /// Every resource call reads this property, so this check makes any call made before
        /// StartService fail with ArgumentNullException.
        /// </summary>
        public global::Fenvetec.Net.v1.SignableService Signable
        {
            get 
            {
                if (this.service == null)
                {
                    throw new ArgumentNullException("Signable service not initialized");
                }
                return this.service; 
            }
        }

        #endregion
        #region Constructor
        public SignableService()
        { 
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// A blank key or password shows a message box and returns without touching an existing
        /// client, so a client started earlier stays in use.
        /// </summary>
        public void StartService(string apikey, string password)
        {
            if (string.IsNullOrWhiteSpace(apikey))
            {
                System.Windows.Forms.MessageBox.Show("api key must have a valid key");
                return;
            }
            if (string.IsNullOrWhiteSpace(password))
            {
                System.Windows.Forms.MessageBox.Show("password must not be null");
                return;
            }
            try
            {
                if (this.service == null)
                {
                    this.service = new global::Fenvetec.Net.v1.SignableService(apikey, password);
                }
                else
                {
                    // The old client is disposed and cleared before the new one is built. If that
                    // constructor throws, the message box below is shown and service stays null,
                    // so later calls throw until StartService succeeds. Cached resources need no
                    // rebuild because they read the client through Signable on each call.
                    service.Dispose();
                    service = null;
                    this.service = new global::Fenvetec.Net.v1.SignableService(apikey, password);
                }
                
            }
            catch (Exception ex)
            {
                // The exception is shown and then swallowed, so apart from the message box the
                // caller gets no signal that start-up failed.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Like every getter below, this refuses to work before StartService, then creates its
        /// resource once and returns that same instance on later calls.
        /// </summary>
        public IUserResource GetUserResource() 
        {
            if (this.service == null)
            {
                throw new ArgumentNullException("Signable service not initialized");
            }

            if (this.userResource == null)
            {
                this.userResource = new Resources.UserResource(this);
            }
            return this.userResource;
        }

        public IContactResource GetContactResource()
        {
            if (this.service == null)
            {
                throw new ArgumentNullException("Signable service not initialized");
            }

            if (this.contactResource == null)
            {
                this.contactResource = new Resources.ContactResource(this);
            }
            return this.contactResource;
        }

        public ITeamResource GetTeamResource()
        {
            if (this.service == null)
            {
                throw new ArgumentNullException("Signable service not initialized");
            }

            if (this.teamResource == null)
            {
                this.teamResource = new Resources.TeamResource(this);
            }
            return this.teamResource;
        }

        public IBrandingResource GetBrandingResource()
        {
            if (this.service == null)
            {
                throw new ArgumentNullException("Signable service not initialized");
            }

            if (this.brandingResource == null)
            {
                this.brandingResource = new Resources.BrandingResource(this);
            }
            return this.brandingResource;
        }
        public ITemplateResource GetTemplateResource()
        {
            if (this.service == null)
            {
                throw new ArgumentNullException("Signable service not initialized");
            }

            if (this.templateResource == null)
            {
                this.templateResource = new Resources.TemplateResource(this);
            }
            return this.templateResource;
        }

        public IEnvelopeResource GetEnvelopeResource()
        {
            if (this.service == null)
            {
                throw new ArgumentNullException("Signable service not initialized");
            }

            if (this.envelopeResource == null)
            {
                this.envelopeResource = new Resources.EnvelopeResource(this);
            }
            return this.envelopeResource;
        }

        public IWebhookResource GetWebhookResource()
        {
            if (this.service == null)
            {
                throw new ArgumentNullException("Signable service not initialized");
            }

            if (this.webhookResource == null)
            {
                this.webhookResource = new Resources.WebhookResource(this);
            }
            return this.webhookResource;
        }
        #endregion

        #region Other Public Methods
        /// <summary>
        /// Ping never throws to the caller. A missing client yields Http and ErrorCode of 500 with
        /// a fixed message, an API error maps its status, and any other exception is shown in a
        /// message box and mapped to the same 500 result.
        /// </summary>
        public ICompanyDetails Ping()
        {
            Model.CompanyDetails cmpny = new Model.CompanyDetails();
            try
            {
                if (this.service == null)
                {
                    cmpny.Http = 500;
                    cmpny.ErrorCode = 500;
                    cmpny.ErrorMessage = "Signable Service Not Installed";
                    return cmpny;
                }
                // Calls the inner client directly instead of going through Signable, because the
                // null case has already returned a result above.
                global::Fenvetec.Net.v1.Model.Company company = this.service.Ping();
                if (company != null)
                {
                    cmpny.Http = company.Http;
                    cmpny.CompanyId = company.CompanyId;
                    cmpny.CompanyName = company.CompanyName;
                    cmpny.CompanyEmail = company.CompanyEmail;
                }
            }
            catch (global::Fenvetec.Net.v1.Common.SignableApiException ex)
            {
                // Unlike the resource wrappers, only Http receives the status here, not
                // HttpStatusCode; for example a 401 error gives Http 401, with ErrorCode and
                // ErrorMessage taken from the exception's Error object.
                cmpny.Http = (int)ex.HttpStatusCode;
                cmpny.ErrorCode = ex.Error.code;
                cmpny.ErrorMessage = ex.Error.Message;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                cmpny.Http = 500;
                cmpny.ErrorCode = 500;
                cmpny.ErrorMessage = "Signable Service Not Installed";
            }
            return cmpny;
        }
        #endregion
    }
}
