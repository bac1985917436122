/*
 * Non-generic list contract over IDocument items, the type of IEnvelope.Documents: Count,
 * index-based GetItem and RemoveAt, Add, Remove returning a bool, and Clear.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [Guid( DocumentCollection.IDocumentCollection_IID )]
    [ComVisible( true )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IDocumentCollection
    {
        [DispId( 1 )]
        Int32 Count { get; }

        [DispId( 2 )]
        IDocument GetItem( int Index );

        [DispId( 3 )]
        void Add( [In] IDocument document );

        [DispId( 4 )]
        bool Remove( [In] IDocument document );

        [DispId( 5 )]
        void RemoveAt( [In] int index );

        [DispId( 6 )]
        void Clear();

    }
}
