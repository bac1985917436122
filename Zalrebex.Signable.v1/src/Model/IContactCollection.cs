/*
 * Non-generic list contract over IContact items for COM clients: Count, index-based GetItem and
 * RemoveAt, Add, Remove returning a bool, and Clear.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [Guid( ContactCollection.IContactCollection_IID )]
    [ComVisible( true )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IContactCollection
    {

        [DispId( 1 )]
        Int32 Count { get; }

        [DispId( 2 )]
        IContact GetItem( int Index );

        [DispId( 3 )]
        void Add( [In] IContact contact );

        [DispId( 4 )]
        bool Remove( [In] IContact contact );

        [DispId( 5 )]
        void RemoveAt( [In] int index );

        [DispId( 6 )]
        void Clear();
    }
}
