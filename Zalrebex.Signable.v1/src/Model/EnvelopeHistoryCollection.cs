/*
 * Keeps EnvelopeHistory entries in insertion order and exposes them through
 * IEnvelopeHistoryCollection. Each explicit interface member forwards to the
 * Collection<EnvelopeHistory> base. GetItem and RemoveAt bound the index, and Add and Remove
 * refuse a null entry before touching the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(EnvelopeHistoryCollection.EnvelopeHistoryCollection_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class EnvelopeHistoryCollection : System.Collections.ObjectModel.Collection<EnvelopeHistory>, IEnvelopeHistoryCollection
    {
        public const string EnvelopeHistoryCollection_CLSID = "1E1B6233-1E4A-4D00-B0AB-85B4B65D59B1";
        public const string IEnvelopeHistoryCollection_IID = "C2D98EA4-BD54-4516-8EE1-6EB5645548D5";

        /// <summary>
        /// Returns a fresh entry that is not yet stored; the caller fills it in and then calls Add.
        /// </summary>
        public EnvelopeHistory CreateEnvelopeHistory() => new EnvelopeHistory();


        int IEnvelopeHistoryCollection.Count
        {
            get
            {
                return Count;
            }
        }

        IEnvelopeHistory IEnvelopeHistoryCollection.GetItem(int Index)
        {
            EnvelopeHistory item = null;

            // For a list of two entries, Index 2 fails this test because it equals Count, while 0
            // and 1 pass.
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

        void IEnvelopeHistoryCollection.Clear()
        {
            Clear();
        }

        void IEnvelopeHistoryCollection.Add(IEnvelopeHistory history)
        {
            if (history == null)
            {
                // Throws before the base collection is touched, so the list is left unchanged.
                throw new ArgumentNullException("history cannot be null");
            }

            try
            {
                base.Add(history as EnvelopeHistory);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        bool IEnvelopeHistoryCollection.Remove(IEnvelopeHistory history)
        {
            if (history == null)
            {
                throw new ArgumentNullException("history cannot be null");
            }

            bool result = false;

            try
            {
                // The match is by reference, because EnvelopeHistory has no Equals override, and
                // only the first occurrence is dropped.
                result = base.Remove(history as EnvelopeHistory);
            }
            catch (Exception ex)
            {
                throw ex;

            }

            return result;
        }

        void IEnvelopeHistoryCollection.RemoveAt(int index)
        {
            try
            {
                // Removing index 0 from [a, b, c] leaves [b, c]; an index at or past Count makes
                // the base class throw.
                base.RemoveAt(index);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
