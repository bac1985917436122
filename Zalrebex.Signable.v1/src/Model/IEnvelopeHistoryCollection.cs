/*
 * Non-generic list contract over IEnvelopeHistory items, the type of IEnvelope.History: Count,
 * GetItem by an Int32 index, Add, Remove returning a bool, RemoveAt and Clear.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [Guid( EnvelopeHistoryCollection.IEnvelopeHistoryCollection_IID )]
    [ComVisible( true )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IEnvelopeHistoryCollection
    {

        [DispId( 1 )]
        Int32 Count { get; }

        [DispId( 2 )]
        IEnvelopeHistory GetItem( Int32 Index );

        [DispId( 3 )]
        void Add( [In] IEnvelopeHistory history );

        [DispId( 4 )]
        bool Remove( [In] IEnvelopeHistory history );

        [DispId( 5 )]
        void RemoveAt( [In] int index );

        [DispId( 6 )]
        void Clear();

    }
}
