/*
 * Exposes a string-to-integer dictionary to COM clients through a dual interface. Strings are
 * marshalled as BSTR, and the fixed DispIds are what late-bound callers bind to, so renumbering
 * them breaks existing callers.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Dictionary of string keys and integer values, such as a contact's apps. Blank keys are
    /// never stored.
    /// </summary>
    [ComVisible( true )]
    [Guid( StringDictionaryToInteger.IStringDictionaryToInteger_IID )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IStringDictionaryToInteger
    {
        [DispId( 1 )]
        Int32 Count { get; }

        [DispId( 2 )]
        void Add( [In, MarshalAs( UnmanagedType.BStr )] String sKey, [In] int value );

        [DispId( 3 )]
        bool ContainsKey( [In, MarshalAs( UnmanagedType.BStr )] String sKey );

        [DispId( 4 )]
        bool Remove( [In, MarshalAs( UnmanagedType.BStr )] String sKey );

        [DispId( 5 )]
        int GetValueByKey( [In, MarshalAs( UnmanagedType.BStr )] String sKey );

        /// <summary>
        /// Index-based getters, used with Count, let a COM caller walk the entries without a .NET
        /// enumerator.
        /// </summary>
        [DispId( 6 )]
        int GetValueByIndex( [In] int index );

        [DispId( 7 )]
        StringKeyValuePair GetKeyValuePairByIndex( [In] int index );

        [DispId( 8 )]
        bool TryGetValue( [In, MarshalAs( UnmanagedType.BStr )] String sKey, ref int value );
    }
}
