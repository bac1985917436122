/*
 * Non-generic list contract over IDocumentWithoutTemplate items for COM clients, with Count,
 * index-based GetItem and RemoveAt, Add, Remove returning a bool, and Clear.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [Guid( DocumentWithoutTemplateCollection.IDocumentWithoutTemplateCollection_IID )]
    [ComVisible( true )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IDocumentWithoutTemplateCollection
    {

        [DispId( 1 )]
        Int32 Count { get; }

        [DispId( 2 )]
        IDocumentWithoutTemplate GetItem( int Index );

        [DispId( 3 )]
        void Add( [In] IDocumentWithoutTemplate template );

        [DispId( 4 )]
        bool Remove( [In] IDocumentWithoutTemplate template );

        [DispId( 5 )]
        void RemoveAt( [In] int index );

        [DispId( 6 )]
        void Clear();

        /// <summary>
        /// Returns an IDocumentWithoutTemplate through the collection interface, giving COM callers
        /// a way to get an item to fill in before passing it to Add.
        /// </summary>
        [DispId( 7 )]
        IDocumentWithoutTemplate CreateDocumentWithoutTemplate();
    }
}
