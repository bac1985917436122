/*
 * Non-generic list contract over IMergeField items, the type of IDocumentWithTemplate.MergeFields,
 * with Count, index-based GetItem and RemoveAt, Add, Remove returning a bool, and Clear.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [Guid( MergeFieldCollection.IMergeFieldCollection_IID )]
    [ComVisible( true )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IMergeFieldCollection
    {
        [DispId( 1 )]
        Int32 Count { get; }

        [DispId( 2 )]
        IMergeField GetItem( Int32 Index );

         [DispId( 3 )]
        void Add( [In] IMergeField field );

        [DispId( 4 )]
        bool Remove( [In] IMergeField field );

        [DispId( 5 )]
        void RemoveAt( [In] int index );

        [DispId( 6 )]
        void Clear();

        /// <summary>
        /// Returns an IMergeField through the collection, so a COM caller can set FeildId and
        /// FieldValue before passing it to Add.
        /// </summary>
        [DispId( 7 )]
        IMergeField CreateMergeField();
    }
}
