using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Indexed list of strings, such as the thumbnails and pages of a template or document.
    /// </summary>
    [ComVisible( true )]
    [Guid( StringCollection.IStringCollection_IID )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IStringCollection
    {
        [DispId( 1 )]
        Int32 Count { get; }

        [DispId( 2 )]
        String GetItem( int Index );

        [DispId( 3 )]
        void Add( [In, MarshalAs( UnmanagedType.BStr )] String value );
    }
}
