/*
 * Wraps a TemplateCollection with offset, limit, total-count and next-link fields and the HTTP and
 * error fields. The collection is created with the object, and both the concrete property and the
 * ITemplateList property hand out that one instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(TemplateList.TemplateList_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class TemplateList : ITemplateList
    {
        public const string TemplateList_CLSID = "16AA618C-003C-4300-9CA6-46B3CCA04789";
        public const string ITemplateList_IID = "9A8A5789-C04E-4675-84C8-6188B084DC33";
        /// <summary>
        /// Never null and never replaced, because Templates has no setter.
        /// </summary>
        TemplateCollection templates = new TemplateCollection();

        public int Http { get; set; }
        public int Offset { get; set; }
        public int Limit { get; set; }
        /// <summary>
        /// Kept separately from Templates.Count; nothing here updates one from the other.
        /// </summary>
        public int TotalTemplates { get; set; }
        public string Next { get; set; }

        [ComVisible(false)]
        public TemplateCollection Templates
        {
            get { return templates; }
        }

        ITemplateCollection ITemplateList.Templates
        {
            get
            {
                return Templates;
            }
        }
        public int HttpStatusCode { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }

    }
}
