/*
 * Declares a list of parties that COM can use, with a count, indexed read, add, remove by
 * reference or position, and clear. It also has a factory member that hands back a new party.
 */
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [Guid(PartyCollection.IPartyCollection_IID)]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPartyCollection
    {
        [DispId(1)]
        int Count { get; }

        /// <summary>
        /// Reads one party by index. The fixed DispIds let script callers reach each member by
        /// number, so renumbering breaks existing late-bound clients.
        /// </summary>
        [DispId(2)]
        IParty GetItem(int Index);

        [DispId(3)]
        void Add([In]IParty party);

        [DispId(4)]
        bool Remove([In]IParty party);

        [DispId(5)]
        void RemoveAt([In]int index);

        [DispId(6)]
        void Clear();

        [DispId(7)]
        IParty CreateParty();
    }
}
