/*
 * Holds one team's data: an id, a name, a users value kept as a single string, six permission
 * flags, three object-typed timestamps, a message, an href and the HTTP and error fields. Every
 * member is an auto-property with no validation, so the flags start false and the ints start at 0
 * until set.
 */
using Fenvetec.Net.v1;
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(Team.Team_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class Team : ITeam
    {
        public const string Team_CLSID = "3751E6A8-207C-4D60-AA53-C4EF85A4DBD9";
        public const string ITeam_IID = "6C4E6A2F-4688-442D-B988-B761747CFD39";
        public int Http { get; set; }
        public int TeamId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// A single string, not a collection, so any structure inside it is up to the caller to
        /// interpret.
        /// </summary>
        public string Users { get; set; }
        /// <summary>
        /// The six permission flags are independent; setting one changes no other.
        /// </summary>
        public bool OwnPermission { get; set; }
        public bool UsersPermission { get; set; }
        public bool BrandingPermission { get; set; }
        public bool AppsPermission { get; set; }
        public bool SettingsPermission { get; set; }
        public bool CompanyPermission { get; set; }
        /// <summary>
        /// Created, Updated and Removed are object-typed, so callers must check the runtime type.
        /// </summary>
        public object Created { get; set; }
        public object Updated { get; set; }
        public object Removed { get; set; }
        public string Message { get; set; }
        public string HRef { get; set; }
        public int HttpStatusCode { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }

    }
}
