using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Holds a dictionary of string as key and integer as value
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(StringDictionaryToInteger.StringDictionaryToInteger_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class StringDictionaryToInteger : Dictionary<String, int>, IStringDictionaryToInteger
    {
        #region GUIDS
        /// <summary>
        /// These IDs identify the dictionary interface and class to COM and must not change.
        /// </summary>
        public const string IStringDictionaryToInteger_IID = "86952FF0-580E-408B-BDFC-878C42ACE93F";
        public const string StringDictionaryToInteger_CLSID = "239FD3C9-1C15-43C1-94B0-CBDFB92FADCB";
        #endregion
 

        #region IStringDictionaryToInteger Members

        /// <summary>
        /// Gets the total records int he list
        /// </summary>
        int IStringDictionaryToInteger.Count
        {
            // This is the number of key/value pairs, so index-based reads accept 0 to Count minus
            // one.
            get { return base.Count; }
        }

        /// <summary>
        /// Adds the key value pair in to the dictionary
        /// </summary>
        void IStringDictionaryToInteger.Add(string sKey, int value)
        {
            // Null, empty and whitespace-only keys are all rejected here, so such keys never end
            // up in the dictionary.
            if (string.IsNullOrWhiteSpace(sKey))
            {
                throw new ArgumentNullException("sKey cant be null or empty");
            }
            // A key that is already present makes Dictionary.Add throw ArgumentException. Existing
            // values are not overwritten.
            base.Add(sKey, value);
        }

         /// <summary>
        /// Checks if the key exists in the dictionary
        /// </summary>
        bool IStringDictionaryToInteger.ContainsKey(string sKey)
        {
            if (string.IsNullOrWhiteSpace(sKey))
            {
                // A blank key returns false instead of throwing, which matches the fact that Add
                // never stores one.
                return false;
            }
            return base.ContainsKey(sKey);
        }

        bool IStringDictionaryToInteger.Remove(string sKey)
        {
            if (string.IsNullOrWhiteSpace(sKey))
            {
                return false;
            }
            // This returns false when the key is absent. A blank key also returns false without
            // reaching the base dictionary.
            return base.Remove(sKey);
        }

        /// <summary>
        /// Gets the value by the key provided
        /// </summary>
        int IStringDictionaryToInteger.GetValueByKey(string sKey)
        {
            // A null key makes Dictionary.ContainsKey throw ArgumentNullException here. Other
            // absent keys raise KeyNotFoundException.
            if (!base.ContainsKey(sKey))
            {
                throw new KeyNotFoundException("sKey count not be found");
            }
            return base[sKey];   
        }

        /// <summary>
        /// Gets the value by the given index
        /// </summary>
        int IStringDictionaryToInteger.GetValueByIndex(int index)
        {
            // Negative indexes are rejected before ElementAt is called.
            if(index < 0 || index >= base.Count)
            {
                throw new ArgumentOutOfRangeException("index is out of range");
            }
            // ElementAt walks the dictionary in its enumeration order, which Dictionary does not
            // promise to match insertion order once items have been removed.
            return this.ElementAt(index).Value;                   
        }


        /// <summary>
        /// Gets the Key Value pair by the index
        /// </summary>
        StringKeyValuePair IStringDictionaryToInteger.GetKeyValuePairByIndex(int index)
        {
            if(index < 0 || index >= base.Count)
            {
                throw new ArgumentOutOfRangeException("index is out of range");
            }
            // The pair is copied into a StringKeyValuePair so COM clients get a type they can use.
            StringKeyValuePair kv = new StringKeyValuePair();
            KeyValuePair<String, int> pair = this.ElementAt(index);

            kv.Key = pair.Key;
            kv.Value = pair.Value;

            return kv;
        }

        bool IStringDictionaryToInteger.TryGetValue(string sKey, ref int value)
        {
            if (string.IsNullOrWhiteSpace(sKey))
            {
                return false;
            }

            // Blank keys return false before the lookup. Otherwise the result says whether the key
            // exists.
            return base.TryGetValue(sKey, out value);
        }      

        #endregion
    }
}
