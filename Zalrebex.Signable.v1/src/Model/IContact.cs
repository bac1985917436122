/*
 * Exposes a contact to COM as a dual interface. It has an integer ContactId; Name, Email, HRef and
 * Message strings; OutstandingDocuments, Created and Updated declared as Object; an Apps map; and
 * HttpStatusCode, ErrorCode and ErrorMessage.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible( true )]
    [Guid( Contact.IContact_IID )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IContact
    {

        [DispId( 1 )]
        Int32 Http { get; set; }

        [DispId( 2 )]
        Int32 ContactId { get; set; }

        [DispId( 3 )]
        String Name { get; set; }

        [DispId( 4 )]
        String Email { get; set; }

        [DispId( 5 )]
        Object OutstandingDocuments { get; set; }

        [DispId( 6 )]
        Object Created { get; set; }

        [DispId( 7 )]
        Object Updated { get; set; }

        [DispId( 8 )]
        String Message { get; set; }

        [DispId( 9 )]
        String HRef { get; set; }

        /// <summary>
        /// Apps has only a getter, so a COM caller works with the IStringDictionaryToInteger it
        /// returns and cannot replace it.
        /// </summary>
        [DispId( 10 )]
        IStringDictionaryToInteger Apps { get; }

        [DispId( 11 )]
        int HttpStatusCode { get; set; }

        [DispId( 12 )]
        int ErrorCode { get; set; }

        [DispId( 13 )]
        String ErrorMessage { get; set; }
    }
}
