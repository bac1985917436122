/*
 * Declares the team operations that COM clients can call: create, update, delete, fetch by id, and
 * fetch a page of teams. Each single-team call returns an ITeam, and the paged call returns an
 * ITeamList.
 */
using Zalrebex.Signable.v1.Model;
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Resources
{
    [ComVisible(true)]
    [Guid(TeamResource.ITeamResource_IID)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITeamResource
    {
        /// <summary>
        /// Name is marshalled as a BSTR, and each of the six flags sets the permission of the same
        /// name on the team.
        /// </summary>
        [DispId(1)]
        ITeam Insert([In][MarshalAs(UnmanagedType.BStr)] string name, [In] bool ownPermission, [In] bool usersPermission, [In] bool brandingPermission, [In] bool appsPermission, [In] bool settingsPermission, [In] bool companyPermission);

        [DispId(2)]
        ITeam Update([In] int teamId, [In][MarshalAs(UnmanagedType.BStr)] string name, [In] bool ownPermission, [In] bool usersPermission, [In] bool brandingPermission, [In] bool appsPermission, [In] bool settingsPermission, [In] bool companyPermission);
        
        /// <summary>
        /// Even delete returns an ITeam, which can carry the status and error fields of the call.
        /// </summary>
        [DispId(3)]
        ITeam Delete([In] int teamId);

        [DispId(4)]
        ITeam Get([In] int teamId);

        /// <summary>
        /// Offset and limit pick the page; the returned list also has Offset, Limit and TotalTeams
        /// fields.
        /// </summary>
        [DispId(5)]
        ITeamList GetList([In] int offset, [In] int limit);
    }
}
