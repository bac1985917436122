/*
 * Declares a list of users that COM can use, with a count, indexed read, add, remove by reference
 * or by position, and clear.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{

    [Guid(UserCollection.IUserCollection_IID)]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IUserCollection
    {
        [DispId(1)]
        int Count { get; }

        [DispId(2)]
        IUser GetItem(int Index);

        [DispId(3)]
        void Add([In]IUser user);

        [DispId(4)]
        bool Remove([In]IUser user);

        [DispId(5)]
        void RemoveAt([In]int index);

        [DispId(6)]
        void Clear();
    }
}
