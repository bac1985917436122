/*
 * Wraps the team calls of a service client so COM callers get result objects instead of
 * exceptions. Each method makes an empty result, runs the matching service request with Execute,
 * copies the returned fields one by one into the result, and returns it. When the request raises
 * SignableApiException, the status and error details go into the same result instead. The only
 * state is the service client from the constructor, which every method reads. GetList differs only
 * in building a team list from the returned collection.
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
    // Teams
    [ComVisible(false)]
    [Guid(TeamResource.TeamResource_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    public class TeamResource : ITeamResource
    {

        /// <summary>
        /// Service client held for the life of this resource. Every call below goes through it, and
        /// the caller that passes it in owns it.
        /// </summary>
        private SignableService service;

        /// <summary>
        /// The service is stored as given; nothing here checks it for null.
        /// </summary>
        public TeamResource(SignableService service)
        {
            // Assigned once here and never reassigned in this class, so all five operations go
            // through this one client.
            this.service = service;
        }

        /*
         * Insert new team
         */
        public ITeam Insert(string name, bool ownPermission = false, bool usersPermission = false, bool brandingPermission = false, bool appsPermission = false, bool settingsPermission = false, bool companyPermission = false)
        {
            // Created before the call so that the error path below has an object to fill.
            Team objReturn = new Team();

            // Only SignableApiException is caught below; any other exception thrown by the request
            // or by the copy reaches the caller unchanged.
            try
            {
                // Execute runs the request synchronously. Any SignableApiException it raises goes
                // to the catch block, not to the caller.
                global::Fenvetec.Net.v1.Model.Team dotNetObj = service.Signable.TeamResource.Create(name, ownPermission, usersPermission, brandingPermission, appsPermission, settingsPermission, companyPermission).Execute();

                // If the service returns null, the empty Team is returned with no error fields
                // set. Callers cannot tell that case apart from a blank success.
                if (dotNetObj != null)
                {
                    if (dotNetObj != null)
                    {
                        // On success only Http gets the status; HttpStatusCode is set only in the
                        // catch, so here it keeps whatever a new Team holds.
                        objReturn.Http = dotNetObj.Http;
                        objReturn.TeamId = dotNetObj.TeamId;
                        objReturn.Name = dotNetObj.Name;
                        objReturn.HRef = dotNetObj.HRef;
                        objReturn.Users = dotNetObj.Users;
                        objReturn.OwnPermission = dotNetObj.OwnPermission;
                        objReturn.UsersPermission = dotNetObj.UsersPermission;
                        objReturn.BrandingPermission = dotNetObj.BrandingPermission;
                        objReturn.AppsPermission = dotNetObj.AppsPermission;
                        objReturn.SettingsPermission = dotNetObj.SettingsPermission;
                        objReturn.CompanyPermission = dotNetObj.CompanyPermission;
                        objReturn.Created = dotNetObj.Created;
                        objReturn.Updated = dotNetObj.Updated;
                        objReturn.Removed = dotNetObj.Removed;
                        // ErrorCode and ErrorMessage are not touched on this path, so they keep a
                        // new Team's values; a caught failure is what sets them.
                        objReturn.Message = dotNetObj.Message;
                    }
                }
            }
            catch (SignableApiException ex)
            {
                // Http and HttpStatusCode both receive the status, so callers reading either field
                // see the failure code.
                objReturn.Http = objReturn.HttpStatusCode = (int)ex.HttpStatusCode;
                // The service's error body supplies the code and message, copied without change.
                objReturn.ErrorCode = ex.Error.code;
                objReturn.ErrorMessage = ex.Error.Message;
            }

            // Every path that completes reaches this return: copied data, error fields, or an
            // untouched Team when the service gave null.
            return objReturn;
        }

        /*
         * Update team
         */
        public ITeam Update(int teamId, string name, bool ownPermission = false, bool usersPermission = false, bool brandingPermission = false, bool appsPermission = false, bool settingsPermission = false, bool companyPermission = false)
        {
            // Same pattern as Insert: the fresh result takes either the service's team or the
            // error fields.
            Team objReturn = new Team();

            try
            {
                // Every permission flag defaults to false when omitted, so an Update that passes
                // only teamId and name sends all six flags as false; nothing here tells an omitted
                // flag from an explicit false.
                global::Fenvetec.Net.v1.Model.Team dotNetObj = service.Signable.TeamResource.Update(teamId, name, ownPermission, usersPermission, brandingPermission, appsPermission, settingsPermission, companyPermission).Execute();

                if (dotNetObj != null)
                {
                    if (dotNetObj != null)
                    {
                        // The field list matches Insert's copy one for one. A field added to Team
                        // has to be added to all five copy blocks in this class, counting the
                        // per-item copy in GetList.
                        objReturn.Http = dotNetObj.Http;
                        objReturn.TeamId = dotNetObj.TeamId;
                        objReturn.Name = dotNetObj.Name;
                        objReturn.HRef = dotNetObj.HRef;
                        objReturn.Users = dotNetObj.Users;
                        objReturn.OwnPermission = dotNetObj.OwnPermission;
                        objReturn.UsersPermission = dotNetObj.UsersPermission;
                        objReturn.BrandingPermission = dotNetObj.BrandingPermission;
                        objReturn.AppsPermission = dotNetObj.AppsPermission;
                        objReturn.SettingsPermission = dotNetObj.SettingsPermission;
                        objReturn.CompanyPermission = dotNetObj.CompanyPermission;
                        objReturn.Created = dotNetObj.Created;
                        objReturn.Updated = dotNetObj.Updated;
                        objReturn.Removed = dotNetObj.Removed;
                        objReturn.Message = dotNetObj.Message;
                    }
                }
            }
            catch (SignableApiException ex)
            {
                // As in Insert, the status goes into both Http and HttpStatusCode.
                objReturn.Http = objReturn.HttpStatusCode = (int)ex.HttpStatusCode;
                objReturn.ErrorCode = ex.Error.code;
                objReturn.ErrorMessage = ex.Error.Message;
            }

            // The caller gets a result here even when the update failed and must read the error
            // fields to know.
            return objReturn;
        }

        /*
         * Delete team
         */
        public ITeam Delete(int teamId)
        {
            Team objReturn = new Team();

            try
            {
                // The team sent back by the delete request is copied like any other, so the caller
                // sees the service's view of the removed team, including its Removed value.
                global::Fenvetec.Net.v1.Model.Team dotNetObj = service.Signable.TeamResource.Delete(teamId).Execute();

                if (dotNetObj != null)
                {
                    if (dotNetObj != null)
                    {
                        objReturn.Http = dotNetObj.Http;
                        objReturn.TeamId = dotNetObj.TeamId;
                        objReturn.Name = dotNetObj.Name;
                        objReturn.HRef = dotNetObj.HRef;
                        objReturn.Users = dotNetObj.Users;
                        objReturn.OwnPermission = dotNetObj.OwnPermission;
                        objReturn.UsersPermission = dotNetObj.UsersPermission;
                        objReturn.BrandingPermission = dotNetObj.BrandingPermission;
                        objReturn.AppsPermission = dotNetObj.AppsPermission;
                        objReturn.SettingsPermission = dotNetObj.SettingsPermission;
                        objReturn.CompanyPermission = dotNetObj.CompanyPermission;
                        objReturn.Created = dotNetObj.Created;
                        objReturn.Updated = dotNetObj.Updated;
                        objReturn.Removed = dotNetObj.Removed;
                        objReturn.Message = dotNetObj.Message;
                    }
                }
            }
            catch (SignableApiException ex)
            {
                // A failed delete comes back through here with error fields and no team data, not
                // as an exception.
                objReturn.Http = objReturn.HttpStatusCode = (int)ex.HttpStatusCode;
                objReturn.ErrorCode = ex.Error.code;
                objReturn.ErrorMessage = ex.Error.Message;
            }

            // Same return contract as Insert and Update.
            return objReturn;
        }

        /*
         * Get team
         */
        public ITeam Get(int teamId)
        {
            Team objReturn = new Team();

            try
            {
                // A read only; teamId goes to the service unchecked, so zero or a negative id is
                // left to the service to reject.
                global::Fenvetec.Net.v1.Model.Team dotNetObj = service.Signable.TeamResource.Get(teamId).Execute();

                if (dotNetObj != null)
                {
                    if (dotNetObj != null)
                    {
                        objReturn.Http = dotNetObj.Http;
                        objReturn.TeamId = dotNetObj.TeamId;
                        objReturn.Name = dotNetObj.Name;
                        objReturn.HRef = dotNetObj.HRef;
                        objReturn.Users = dotNetObj.Users;
                        objReturn.OwnPermission = dotNetObj.OwnPermission;
                        objReturn.UsersPermission = dotNetObj.UsersPermission;
                        objReturn.BrandingPermission = dotNetObj.BrandingPermission;
                        objReturn.AppsPermission = dotNetObj.AppsPermission;
                        objReturn.SettingsPermission = dotNetObj.SettingsPermission;
                        objReturn.CompanyPermission = dotNetObj.CompanyPermission;
                        objReturn.Created = dotNetObj.Created;
                        objReturn.Updated = dotNetObj.Updated;
                        objReturn.Removed = dotNetObj.Removed;
                        objReturn.Message = dotNetObj.Message;
                    }
                }
            }
            catch (SignableApiException ex)
            {
                // A lookup the service rejects fills these fields instead of throwing.
                objReturn.Http = objReturn.HttpStatusCode = (int)ex.HttpStatusCode;
                objReturn.ErrorCode = ex.Error.code;
                objReturn.ErrorMessage = ex.Error.Message;
            }

            // Callers should check the error fields before trusting TeamId or Name on this result.
            return objReturn;
        }

        /*
         * List teams
         */
        public ITeamList GetList(int offset, int limit)
        {
            // Made before the call, as in the single-team methods, so the catch has a list to fill
            // with error fields.
            TeamList objReturn = new TeamList();

            try
            {
                // offset and limit are passed on with no range check; zero or negative values go
                // to the service as given.
                global::Fenvetec.Net.v1.Model.TeamList dotNetObj = service.Signable.TeamResource.List(offset, limit).Execute();

                if (dotNetObj != null)
                {
                    if (dotNetObj != null)
                    {
                        // Offset and Limit are copied from the reply, not from the arguments, so
                        // they show what the service applied.
                        objReturn.Http = dotNetObj.Http;
                        objReturn.Offset = dotNetObj.Offset;
                        objReturn.Limit = dotNetObj.Limit;
                        // TotalTeams is copied as its own figure, while the item count comes from
                        // the loop below, so the two can differ: for example, 25 total teams with
                        // 10 items on one page.
                        objReturn.TotalTeams = dotNetObj.TotalTeams;

                        // Teams is read without a null check, so the service list must always
                        // carry a Teams collection, even an empty one.
                        if (dotNetObj.Teams.Count > 0)
                        {
                            // Each service item becomes exactly one new Team in the result.
                            foreach (var item in dotNetObj.Teams)
                            {
                                // The item comes from the collection's own factory and is then
                                // added explicitly. Without the Add below, the list would stay
                                // empty.
                                Team objTeam = objReturn.Teams.CreateTeam();
                                // The item's own Http is copied as well, separate from the
                                // list-level Http set above.
                                objTeam.Http = item.Http;
                                objTeam.TeamId = item.TeamId;
                                objTeam.Name = item.Name;
                                objTeam.HRef = item.HRef;
                                objTeam.Users = item.Users;
                                objTeam.OwnPermission = item.OwnPermission;
                                objTeam.UsersPermission = item.UsersPermission;
                                objTeam.BrandingPermission = item.BrandingPermission;
                                objTeam.AppsPermission = item.AppsPermission;
                                objTeam.SettingsPermission = item.SettingsPermission;
                                objTeam.CompanyPermission = item.CompanyPermission;
                                objTeam.Created = item.Created;
                                objTeam.Updated = item.Updated;
                                objTeam.Removed = item.Removed;
                                // Message is the last field copied before the item is added; a
                                // field missing here will be blank on list items even if Get fills
                                // it.
                                objTeam.Message = item.Message;

                                // Items are appended in the order the service returned them.
                                objReturn.Teams.Add(objTeam);
                            }

                        }
                    }
                }
            }
            catch (SignableApiException ex)
            {
                // On failure the list holds only the items added before the exception, usually
                // none, plus the error fields.
                objReturn.Http = objReturn.HttpStatusCode = (int)ex.HttpStatusCode;
                // The service's error code is copied as is, as in the single-team methods.
                objReturn.ErrorCode = ex.Error.code;
                // The message sits beside whatever list fields were copied before the failure.
                objReturn.ErrorMessage = ex.Error.Message;
            }

            // The list is returned filled, empty, or with error fields; callers tell these apart
            // by the error fields and Teams count.
            return objReturn;
        }

        /// <summary>
        /// These strings feed the Guid attributes. Changing TeamResource_CLSID changes the class
        /// GUID even though the class is ComVisible(false).
        /// </summary>
        public const string ITeamResource_IID = "55943EB8-083E-4A95-AE84-E6C468B3A3DA";
        /// <summary>
        /// Both strings are compile-time constants, so their values are baked into any Guid
        /// attribute that names them.
        /// </summary>
        public const string TeamResource_CLSID = "96864DA3-00A9-4150-80C2-C38814272201";

    }

}
