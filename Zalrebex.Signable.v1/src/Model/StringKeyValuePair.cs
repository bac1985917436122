/*
 * Pairs a string key with an integer value, visible to COM.
 */
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(true)]
    public struct StringKeyValuePair
    {
        public string Key;
        public int Value;
    }
}
