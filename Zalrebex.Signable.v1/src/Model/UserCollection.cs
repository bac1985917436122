/*
 * Stores User objects in an ordered Collection<User> and serves them through IUserCollection. The
 * explicit members forward to the base list, checking the index range in GetItem and rejecting
 * null in Add and Remove.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(UserCollection.UserCollection_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class UserCollection : System.Collections.ObjectModel.Collection<User>,  IUserCollection
    {
        public const string UserCollection_CLSID = "9D5BDC24-44C2-4157-926A-1E33CFF95EED";
        public const string IUserCollection_IID = "AF390610-E4A7-4D44-96C5-C91209EC59C1";

        /// <summary>
        /// Returns a new User that the caller must still pass to Add.
        /// </summary>
        public User CreateUser() => new User();


        int IUserCollection.Count
        {
            get
            {
                return Count;
            }
        }

        IUser IUserCollection.GetItem(int Index)
        {
            User item = null;

            // With five users, indexes 0 through 4 are read; 5 and any negative index throw here.
            if (Index < 0 || Index >= Count)
            {
                throw new ArgumentOutOfRangeException("Index is out of range");
            }

            try
            {
                item = base.Items[Index];
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return item;
        }

        void IUserCollection.Clear()
        {
            Clear();
        }

        void IUserCollection.Add(IUser user)
        {
            // A null user throws ArgumentNullException, and the list stays unchanged.
            if (user == null)
            {
                throw new ArgumentNullException("user cannot be null");
            }

            try
            {
                base.Add(user as User);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        bool IUserCollection.Remove(IUser user)
        {
            if (user == null)
            {
                throw new ArgumentNullException("user cannot be null");
            }

            bool result = false;

            try
            {
                // User does not override Equals, so a different User object with the same id is
                // not matched and the call returns false.
                result = base.Remove(user as User);
            }
            catch (Exception ex)
            {
                throw ex;

            }

            return result;
        }

        void IUserCollection.RemoveAt(int index)
        {
            try
            {
                // Out-of-range indexes throw from the base class; otherwise later users shift down
                // by one.
                base.RemoveAt(index);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
