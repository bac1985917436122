/*
 * Declares the party record that COM clients can see: a numeric id and five text fields, each
 * readable and writable. It is a dual interface, so callers can bind early or late.
 */
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(true)]
    [Guid(Party.IParty_IID)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParty
    {
        [DispId(1)]
        int PartyId { get; set; }
        [DispId(2)]
        string Title { get; set; }
        [DispId(3)]
        string Name { get; set; }
        [DispId(4)]
        string Email { get; set; }
        [DispId(5)]
        string Role { get; set; }
        [DispId(6)]
        string Message { get; set; }
    }
}
