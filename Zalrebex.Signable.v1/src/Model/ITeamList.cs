/*
 * Declares one page of teams: Offset, Limit and TotalTeams describe the page, and Teams holds its
 * entries. It also has the same HTTP and error fields as the single records.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(true)]
    [Guid(TeamList.ITeamList_IID)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITeamList
    {
        [DispId(1)]
        int Http { get; set; }
        [DispId(2)]
        int Offset { get; set; }
        [DispId(3)]
        int Limit { get; set; }
        [DispId(4)]
        int TotalTeams { get; set; }
        /// <summary>
        /// Teams has only a getter, so COM callers change its contents through the collection
        /// rather than by swapping in a new one.
        /// </summary>
        [DispId(5)]
        ITeamCollection Teams { get; }
        [DispId(6)]
        int HttpStatusCode { get; set; }
        [DispId(7)]
        int ErrorCode { get; set; }
        [DispId(8)]
        string ErrorMessage { get; set; }
    }
}
