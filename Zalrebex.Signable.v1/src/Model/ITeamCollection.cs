/*
 * Declares a list of teams that COM can use, with a count, indexed read, add, remove by reference
 * or by position, and clear. Its members share one DispId layout with the other collections.
 */
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [Guid(TeamCollection.ITeamCollection_IID)]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITeamCollection
    {
        [DispId(1)]
        int Count { get; }

        [DispId(2)]
        ITeam GetItem(int Index);

        [DispId(3)]
        void Add([In]ITeam team);

        [DispId(4)]
        bool Remove([In]ITeam team);

        [DispId(5)]
        void RemoveAt([In]int index);

        [DispId(6)]
        void Clear();
    }
}
