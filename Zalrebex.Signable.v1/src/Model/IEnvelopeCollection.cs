/*
 * Non-generic list contract over IEnvelope items, the type of IEnvelopeList.Envelopes: Count,
 * index-based GetItem and RemoveAt, Add, Remove returning a bool, and Clear.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [Guid( EnvelopeCollection.IEnvelopeCollection_IID )]
    [ComVisible( true )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IEnvelopeCollection
    {

        [DispId( 1 )]
        Int32 Count { get; }

        [DispId( 2 )]
        IEnvelope GetItem( int Index );

        [DispId( 3 )]
        void Add( [In] IEnvelope envelope );

        [DispId( 4 )]
        bool Remove( [In] IEnvelope envelope );

        [DispId( 5 )]
        void RemoveAt( [In] int index );

        [DispId( 6 )]
        void Clear();
    }
}
