/*
 * Wraps a TeamCollection with offset, limit, total-count and HTTP and error fields. The collection
 * is created with the object, and the Teams property and the ITeamList property return the same
 * instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(TeamList.TeamList_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class TeamList : ITeamList
    {
        public const string TeamList_CLSID = "BEB93C3F-1D2B-4FB8-B4DA-FD8A0A6008DD";
        public const string ITeamList_IID = "062B141B-6458-4FB1-B2FA-8D211A29EA46";
        /// <summary>
        /// Initialized here and never reassigned, so Teams is never null.
        /// </summary>
        TeamCollection teams = new TeamCollection();

        public int Http { get; set; }
        public int Offset { get; set; }
        public int Limit { get; set; }
        /// <summary>
        /// Set independently of Teams.Count; no code here keeps the two equal.
        /// </summary>
        public int TotalTeams { get; set; }

        [ComVisible(false)]
        public TeamCollection Teams
        {
            get { return teams; }
        }

        ITeamCollection ITeamList.Teams
        {
            get
            {
                return Teams;
            }
        }
        public int HttpStatusCode { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }
}
