/*
 * Names eight status values and exposes them to COM.
 */
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{ 
    [ComVisible(true)]
    [Guid("224B1E2B-754E-40E6-915A-49CBB847DADD")]
    public enum StatusType
    {
        /// <summary>
        /// The members after this one count up from zero, Signed 1 through Verify 7, so inserting a
        /// member renumbers all that follow.
        /// </summary>
        Processing = 0,
        Signed,
        Sent,
        Cancelled,
        Expired,
        Failed,
        Rejected,
        Verify
    }
}
