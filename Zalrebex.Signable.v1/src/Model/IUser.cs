/*
 * Declares the user record that COM clients can see: id, name, email and a password-changed flag.
 * It also has three timestamps, a message, and HttpStatusCode, ErrorCode and ErrorMessage for
 * reporting how a call went.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(true)]
    [Guid(User.IUser_IID)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IUser
    {
        [DispId(1)]
        int Http { get; set; }

        [DispId(2)]
        int UserId { get; set; }

        [DispId(3)]
        string Name { get; set; }

        [DispId(4)]
        string Email { get; set; }

        [DispId(5)]
        bool PasswordChanged { get; set; }

        /// <summary>
        /// Added, Updated and LastUpdated are typed object, so each crosses COM as a VARIANT.
        /// </summary>
        [DispId(6)]
        object Added { get; set; }

        [DispId(7)]
        object Updated { get; set; }

        [DispId(8)]
        object LastUpdated { get; set; }

        [DispId(9)]
        string Message { get; set; }

        [DispId(10)]
        int HttpStatusCode { get; set; }
        [DispId(11)]
        int ErrorCode { get; set; }
        [DispId(12)]
        string ErrorMessage { get; set; }
    }
}
