/*
 * Wraps the user operations of the underlying Signable .NET client and converts each library reply
 * into this assembly's User or UserList model. Every method follows the same path. It builds an
 * empty result, reaches the client through the SignableService passed to the constructor, runs the
 * request synchronously and copies the reply field by field. On a SignableApiException it records
 * the status and error details on the result instead of throwing. Other exceptions are not caught
 * and reach the caller, including the ArgumentNullException that the Signable property throws
 * before StartService has set a client.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Zalrebex.Signable.v1.Model;

using Fenvetec.Net.v1;
using Fenvetec.Net.v1.Common;


namespace Zalrebex.Signable.v1.Resources
{
    // Users
    [ComVisible(false)]
    [Guid(UserResource.UserResource_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    public class UserResource : IUserResource
    {

        /// <summary>
        /// Service client supplied by the caller. It is not disposed here.
        /// </summary>
        private SignableService service;

        /// <summary>
        /// Only the wrapper object is kept, not its client, so each call reads Signable afresh and
        /// uses whatever client StartService last created. A null argument is not checked here and
        /// only fails with a NullReferenceException at the first call.
        /// </summary>
        public UserResource(SignableService service)
        {
            this.service = service;
        }

        /*
         * Insert new user
         */
        public IUser Insert(string name, string email)
        {
            // Created before the request so one object carries either the reply data or the error
            // details back to the caller.
            User objReturn = new User();

            try
            {
                // Execute blocks until the service replies or throws.
                global::Fenvetec.Net.v1.Model.User dotNetObj = service.Signable.UserResource.Create(name, email).Execute();

                // A null reply yields an empty User with no error information.
                if (dotNetObj != null)
                {
                    if (dotNetObj != null)
                    {
                        objReturn.Http = dotNetObj.Http;
                        objReturn.UserId = dotNetObj.UserId;
                        objReturn.Name = dotNetObj.Name;
                        objReturn.Email = dotNetObj.Email;
                        objReturn.PasswordChanged = dotNetObj.PasswordChanged;
                        objReturn.Added = dotNetObj.Added;
                        objReturn.Updated = dotNetObj.Updated;
                        objReturn.LastUpdated = dotNetObj.LastUpdated;
                        objReturn.Message = dotNetObj.Message;
                    }
                }
            }
            catch (SignableApiException ex)
            {
                // Http mirrors HttpStatusCode on failure, so either field can be checked.
                objReturn.Http = objReturn.HttpStatusCode = (int)ex.HttpStatusCode;
                // ex.Error is read without a check, so every SignableApiException reaching this
                // handler must carry an error body.
                objReturn.ErrorCode = ex.Error.code;
                objReturn.ErrorMessage = ex.Error.Message;
            }

            // The caller gets one of three states: fields copied from the reply, error fields set
            // from the exception, or an untouched default User when the reply was null.
            return objReturn;
        }

        /*
         * Update user
         */
        public IUser Update(int userId, string name, string email)
        {
            User objReturn = new User();

            try
            {
                // Sends the id together with the new name and email, then copies the reply and
                // handles errors exactly as Insert does.
                global::Fenvetec.Net.v1.Model.User dotNetObj = service.Signable.UserResource.Update(userId, name, email).Execute();

                if (dotNetObj != null)
                {
                    if (dotNetObj != null)
                    {
                        objReturn.Http = dotNetObj.Http;
                        objReturn.UserId = dotNetObj.UserId;
                        objReturn.Name = dotNetObj.Name;
                        objReturn.Email = dotNetObj.Email;
                        objReturn.PasswordChanged = dotNetObj.PasswordChanged;
                        objReturn.Added = dotNetObj.Added;
                        objReturn.Updated = dotNetObj.Updated;
                        objReturn.LastUpdated = dotNetObj.LastUpdated;
                        objReturn.Message = dotNetObj.Message;
                    }
                }
            }
            catch (SignableApiException ex)
            {
                // As in Insert, Http and HttpStatusCode both receive the exception's status code.
                objReturn.Http = objReturn.HttpStatusCode = (int)ex.HttpStatusCode;
                objReturn.ErrorCode = ex.Error.code;
                objReturn.ErrorMessage = ex.Error.Message;
            }

            return objReturn;
        }

        /*
         * Delete user
         */
        public IUser Delete(int userId)
        {
            User objReturn = new User();

            try
            {
                // The reply to a delete is still copied into a full User, so callers can read Http
                // and Message to confirm the result.
                global::Fenvetec.Net.v1.Model.User dotNetObj = service.Signable.UserResource.Delete(userId).Execute();

                if (dotNetObj != null)
                {
                    if (dotNetObj != null)
                    {
                        objReturn.Http = dotNetObj.Http;
                        objReturn.UserId = dotNetObj.UserId;
                        objReturn.Name = dotNetObj.Name;
                        objReturn.Email = dotNetObj.Email;
                        objReturn.PasswordChanged = dotNetObj.PasswordChanged;
                        objReturn.Added = dotNetObj.Added;
                        objReturn.Updated = dotNetObj.Updated;
                        objReturn.LastUpdated = dotNetObj.LastUpdated;
                        objReturn.Message = dotNetObj.Message;
                    }
                }
            }
            catch (SignableApiException ex)
            {
                // Fields other than the error ones keep their defaults here, so UserId is not
                // echoed back on failure.
                objReturn.Http = objReturn.HttpStatusCode = (int)ex.HttpStatusCode;
                objReturn.ErrorCode = ex.Error.code;
                objReturn.ErrorMessage = ex.Error.Message;
            }

            return objReturn;
        }

        /*
         * Get user
         */
        public IUser Get(int userId)
        {
            User objReturn = new User();

            try
            {
                // Reads a single user by id, with the same copy and error handling as the other
                // methods.
                global::Fenvetec.Net.v1.Model.User dotNetObj = service.Signable.UserResource.Get(userId).Execute();

                if (dotNetObj != null)
                {
                    if (dotNetObj != null)
                    {
                        objReturn.Http = dotNetObj.Http;
                        objReturn.UserId = dotNetObj.UserId;
                        objReturn.Name = dotNetObj.Name;
                        objReturn.Email = dotNetObj.Email;
                        objReturn.PasswordChanged = dotNetObj.PasswordChanged;
                        objReturn.Added = dotNetObj.Added;
                        objReturn.Updated = dotNetObj.Updated;
                        objReturn.LastUpdated = dotNetObj.LastUpdated;
                        objReturn.Message = dotNetObj.Message;
                    }
                }
            }
            catch (SignableApiException ex)
            {
                // A failed lookup, for example an unknown id, arrives here as a
                // SignableApiException when the library reports it that way, and is not thrown on
                // to the caller.
                objReturn.Http = objReturn.HttpStatusCode = (int)ex.HttpStatusCode;
                objReturn.ErrorCode = ex.Error.code;
                objReturn.ErrorMessage = ex.Error.Message;
            }

            return objReturn;
        }

        /*
         * List users
         */
        public IUserList GetList(int offset, int limit)
        {
            UserList objReturn = new UserList();

            try
            {
                // offset and limit are passed on unchanged, and this method applies no range check
                // of its own.
                global::Fenvetec.Net.v1.Model.UserList dotNetObj = service.Signable.UserResource.List( offset, limit ).Execute();

                if (dotNetObj != null)
                {
                    if (dotNetObj != null)
                    {
                        // The paging fields are copied as the service reports them, so callers can
                        // use Next and TotalUsers to request later pages.
                        objReturn.Http = dotNetObj.Http;
                        objReturn.Offset = dotNetObj.Offset;
                        objReturn.Limit = dotNetObj.Limit;
                        objReturn.Next = dotNetObj.Next;
                        objReturn.TotalUsers = dotNetObj.TotalUsers;

                        // Users must be non-null in the service reply, because Count is read
                        // without a check.
                        if (dotNetObj.Users.Count > 0) {
                            // Reply items are not checked for null before their fields are read.
                            foreach (var item in dotNetObj.Users) {
                                // Built by the collection's factory and added below, in service
                                // order.
                                User objUser = objReturn.Users.CreateUser();

                                objUser.Http = item.Http;
                                objUser.UserId = item.UserId;
                                objUser.Name = item.Name;
                                objUser.Email = item.Email;
                                objUser.PasswordChanged = item.PasswordChanged;
                                objUser.Added = item.Added;
                                objUser.Updated = item.Updated;
                                objUser.LastUpdated = item.LastUpdated;
                                objUser.Message = item.Message;

                                // Users are added in reply order, so entry i of the result matches
                                // entry i of the service list.
                                objReturn.Users.Add(objUser);
                            }

                        }
                    }
                }
            }
            catch (SignableApiException ex)
            {
                // On failure the Users collection may hold entries added before the exception.
                objReturn.Http = objReturn.HttpStatusCode = (int)ex.HttpStatusCode;
                // As in the single-user methods, ex.Error must be non-null, and Http equals
                // HttpStatusCode after this handler runs.
                objReturn.ErrorCode = ex.Error.code;
                objReturn.ErrorMessage = ex.Error.Message;
            }

            // When the reply is null, the list is returned with default paging fields, an empty
            // Users collection and no error set.
            return objReturn;
        }

        /// <summary>
        /// CLSID used by the class's Guid attribute. Changing it changes the class identity.
        /// </summary>
        public const string IUserResource_IID = "C490651C-6677-4889-988A-487F6B35F56F";
        /// <summary>
        /// This value is referenced by the Guid attribute on the class declaration above.
        /// </summary>
        public const string UserResource_CLSID = "1C00FF8B-0AE6-4E88-91AF-254D12765231";

    }

}
