/*
 * Plain data for one party: id, title, name, email, role and message, all settable without checks,
 * so nulls and any int values are accepted.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(Party.Party_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class Party : IParty
    {
        public const string Party_CLSID = "90063C04-F3F2-4E29-9222-4D902CB2DF6D";
        public const string IParty_IID = "BB69D3BA-C577-416A-80D1-80C4E9A7F45A";

        public int PartyId { get; set; }
        public string Title { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Role { get; set; }
        public string Message { get; set; }

    }
}
