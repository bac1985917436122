/*
 * Ordered list of strings exposed through IStringCollection with a count, a range-checked GetItem
 * and an Add method. The explicit members forward to Collection<string>.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(StringCollection.StringCollection_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class StringCollection : System.Collections.ObjectModel.Collection<string>, IStringCollection
    {
        public const string StringCollection_CLSID = "AF3EF1B5-AEFD-4950-B0D3-B8C646418C55";
        public const string IStringCollection_IID = "7CA48AEB-B463-413B-A197-BEDB795B8255";

        int IStringCollection.Count
        {
            get
            {
                return Count;
            }
        }

        string IStringCollection.GetItem(int Index)
        {
            string item = null;

            // Index must satisfy 0 <= Index < Count; for ["a", "b"], index 1 returns "b" and index
            // 2 throws.
            if (Index < 0 || Index >= Count)
            {
                throw new ArgumentOutOfRangeException("Index is out of range");
            }

            try
            {
                item = base.Items[Index];
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return item;
        }

        /// <summary>
        /// Passes the value straight through with no null test, so a null string is stored and
        /// later comes back from GetItem as null.
        /// </summary>
        void IStringCollection.Add(string value)
        {
            base.Add(value);
        }
    }
}
