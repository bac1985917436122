/*
 * Names a document by Title and Fingerprint and carries its merge-field values in an
 * IMergeFieldCollection that has a getter only.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible( true )]
    [Guid( DocumentWithTemplate.IDocumentWithTemplate_IID )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IDocumentWithTemplate
    {

        [DispId( 1 )]
        String Title { get; set; }

        [DispId( 2 )]
        String Fingerprint { get; set; }

        [DispId( 3 )]
        IMergeFieldCollection MergeFields { get; }
    }
}
