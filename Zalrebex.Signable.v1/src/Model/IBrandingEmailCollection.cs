/*
 * Gives COM clients a non-generic list contract over IBrandingEmail items: Count, GetItem by
 * index, Add, Remove returning a bool, RemoveAt and Clear, using the same dispatch IDs 1 to 6 as
 * the other collection interfaces.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [Guid( BrandingEmailCollection.IBrandingEmailCollection_IID )]
    [ComVisible( true )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IBrandingEmailCollection
    {
        [DispId( 1 )]
        Int32 Count { get; }

        [DispId( 2 )]
        IBrandingEmail GetItem( Int32 Index );

        [DispId( 3 )]
        void Add( [In] IBrandingEmail email );

        [DispId( 4 )]
        bool Remove( [In] IBrandingEmail email );

        [DispId( 5 )]
        void RemoveAt( [In] int index );

        [DispId( 6 )]
        void Clear();
    }
}
