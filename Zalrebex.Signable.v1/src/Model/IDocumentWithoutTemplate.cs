/*
 * Describes a document for COM through Title, Url, FileContent, FileName and FilePath strings;
 * IDocumentWithoutTemplateCollection.CreateDocumentWithoutTemplate returns this type.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible( true )]
    public interface IDocumentWithoutTemplate
    {

        [DispId( 1 )]
        String Title { get; set; }

        [DispId( 2 )]
        String Url { get; set; }

        [DispId( 3 )]
        String FileContent { get; set; }

        [DispId( 4 )]
        String FileName { get; set; }

        [DispId( 5 )]
        String FilePath { get; set; }

    }
}
