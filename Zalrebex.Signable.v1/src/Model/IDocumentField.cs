/*
 * Exposes one document field to COM. Every member, FieldId and PartyId included, is a String,
 * whereas IMergeField keeps its id as an Int32.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible( true )]
    [Guid( DocumentField.IDocumentField_IID )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IDocumentField
    {
        [DispId( 1 )]
        String FieldId { get; set; }

        [DispId( 2 )]
        String Title { get; set; }

        [DispId( 3 )]
        String Type { get; set; }

        [DispId( 4 )]
        String Value { get; set; }

        [DispId( 5 )]
        String PartyId { get; set; }

        [DispId( 6 )]
        String FieldMerge { get; set; }
    }
}
