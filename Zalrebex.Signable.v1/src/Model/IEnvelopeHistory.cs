/*
 * Exposes one history entry to COM with Detail, Ip and UserAgent strings and a Date declared as
 * Object, so COM sees it as a VARIANT.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [Guid( EnvelopeHistory.IEnvelopeHistory_IID )]
    [ComVisible( true )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IEnvelopeHistory
    {

        [DispId( 1 )]
        String Detail { get; set; }

        [DispId( 2 )]
        String Ip { get; set; }

        [DispId( 3 )]
        String UserAgent { get; set; }

        [DispId( 4 )]
        Object Date { get; set; }

    }
}
