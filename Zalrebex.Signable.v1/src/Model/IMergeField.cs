/*
 * Pairs an Int32 FeildId with a string FieldValue for COM; its IID is the constant IMergeField_IID
 * on MergeField.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [Guid( MergeField.IMergeField_IID )]
    [ComVisible( true )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IMergeField
    {

        [DispId( 1 )]
        Int32 FeildId { get; set; }

        [DispId( 2 )]
        String FieldValue { get; set; }

    }
}
