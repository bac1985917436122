/*
 * Non-generic list contract over IDocumentField items, the type of IDocument.Fields: Count,
 * GetItem by index, Add, Remove returning a bool, RemoveAt and Clear, with dispatch IDs 1 to 6.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [Guid( DocumentFieldCollection.IDocumentFieldCollection_IID )]
    [ComVisible( true )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IDocumentFieldCollection
    {
        [DispId( 1 )]
        Int32 Count { get; }

        [DispId( 2 )]
        IDocumentField GetItem( Int32 Index );

        [DispId( 3 )]
        void Add( [In] IDocumentField field );

        [DispId( 4 )]
        bool Remove( [In] IDocumentField field );

        [DispId( 5 )]
        void RemoveAt( [In] int index );

        [DispId( 6 )]
        void Clear();

    }
}
