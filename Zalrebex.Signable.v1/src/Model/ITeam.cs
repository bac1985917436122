/*
 * Declares the team record that COM clients can see: id, name, a users string and six permission
 * flags. It also carries three timestamps, a message and an href, plus HttpStatusCode, ErrorCode
 * and ErrorMessage, so one object can hold either team data or a failed call's status.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(true)]
    [Guid(Team.ITeam_IID)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITeam
    {
        [DispId(1)]
        int Http { get; set; }
        [DispId(2)]
        int TeamId { get; set; }
        [DispId(3)]
        string Name { get; set; }
        [DispId(4)]
        string Users { get; set; }
        [DispId(5)]
        bool OwnPermission { get; set; }
        [DispId(6)]
        bool UsersPermission { get; set; }
        [DispId(7)]
        bool BrandingPermission { get; set; }
        [DispId(8)]
        bool AppsPermission { get; set; }
        [DispId(9)]
        bool SettingsPermission { get; set; }
        [DispId(10)]
        bool CompanyPermission { get; set; }
        /// <summary>
        /// Created, Updated and Removed are typed object, so COM sees each as a VARIANT rather than
        /// a fixed date type.
        /// </summary>
        [DispId(11)]
        object Created { get; set; }
        [DispId(12)]
        object Updated { get; set; }
        [DispId(13)]
        object Removed { get; set; }
        [DispId(14)]
        string Message { get; set; }
        [DispId(15)]
        string HRef { get; set; }
        [DispId(16)]
        int HttpStatusCode { get; set; }
        [DispId(17)]
        int ErrorCode { get; set; }
        [DispId(18)]
        string ErrorMessage { get; set; }
    }
}
