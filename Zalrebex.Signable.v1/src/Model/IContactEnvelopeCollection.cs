/*
 * Non-generic list contract over IContactEnvelope items, the type of
 * IContactEnvelopeList.Envelopes: Count, GetItem and RemoveAt by index, Add, Remove returning a
 * bool, and Clear.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [Guid( ContactEnvelopeCollection.IContactEnvelopeCollection_IID )]
    [ComVisible( true )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IContactEnvelopeCollection
    {

        [DispId( 1 )]
        Int32 Count { get; }

        [DispId( 2 )]
        IContactEnvelope GetItem( int Index );

        [DispId( 3 )]
        void Add( [In] IContactEnvelope envelope );

        [DispId( 4 )]
        bool Remove( [In] IContactEnvelope envelope );

        [DispId( 5 )]
        void RemoveAt( [In] int index );

        [DispId( 6 )]
        void Clear();
    }
}
