/*
 * Wraps a UserCollection with offset, limit, total-count and next-link fields and the HTTP and
 * error fields. The Users property and the IUserList property return the same collection instance,
 * which is built with the object.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(UserList.UserList_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class UserList : IUserList
    {
        public const string UserList_CLSID = "295FDAFA-6121-45A5-9D69-81D2EBA7E565";
        public const string IUserList_IID = "26F76D8B-9942-46A2-92EE-D99870DD68AE";
        /// <summary>
        /// Initialized at construction and never reassigned, so Users is never null.
        /// </summary>
        UserCollection users = new UserCollection();

        public int Http { get; set; }
        public int Offset { get; set; }
        public int Limit { get; set; }
        /// <summary>
        /// Independent of Users.Count; it can hold a different number.
        /// </summary>
        public int TotalUsers { get; set; }
        public string Next { get; set; }

        [ComVisible(false)]
        public UserCollection Users
        {
            get { return users; }
        }

        IUserCollection IUserList.Users
        {
            get
            {
                return Users;
            }
        }
        public int HttpStatusCode { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }

    }
}
