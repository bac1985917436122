/*
 * Holds one user's data: id, name, email, a password-changed flag, three object-typed timestamps,
 * a message and the HTTP and error fields. All members are unchecked auto-properties.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(User.User_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class User : IUser
    {
        public const string User_CLSID = "5DDE7D9F-1F70-442F-91DC-7CD1FCD7FCAE";
        public const string IUser_IID = "A1A7F7E6-7974-410B-A438-03E72608CD0D";
        
        public int Http { get; set; }
        public int UserId { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Defaults to false until it is set.
        /// </summary>
        public bool PasswordChanged { get; set; }
        /// <summary>
        /// Added, Updated and LastUpdated are object-typed, so callers must check the runtime type
        /// before use.
        /// </summary>
        public object Added { get; set; }
        public object Updated { get; set; }
        public object LastUpdated { get; set; }
        public string Message { get; set; }
        public int HttpStatusCode { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }

    }
}
