/*
 * Stores Envelope objects in an ordered Collection<Envelope> and also serves them through
 * IEnvelopeCollection, whose explicit members forward to the base list. GetItem checks the index
 * itself before reading, Add and Remove reject null first, and Count, Clear and RemoveAt pass
 * straight through to the base class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(EnvelopeCollection.EnvelopeCollection_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class EnvelopeCollection : System.Collections.ObjectModel.Collection<Envelope>, IEnvelopeCollection
    {
        public const string EnvelopeCollection_CLSID = "71C55C35-C27D-4651-8211-312EA9494E14";
        public const string IEnvelopeCollection_IID = "0DCFBC4C-2A15-4B04-AADD-7976235107A6";

        /// <summary>
        /// Only constructs a new Envelope and does not add it, so the caller must pass the result
        /// to Add.
        /// </summary>
        public Envelope CreateEnvelope() => new Envelope();


        int IEnvelopeCollection.Count
        {
            get
            {
                return Count;
            }
        }

        IEnvelope IEnvelopeCollection.GetItem(int Index)
        {
            Envelope item = null;

            // Valid indexes run from 0 to Count - 1; with three envelopes, indexes 0, 1 and 2
            // read, while 3 or -1 throws here before any access.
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

        void IEnvelopeCollection.Clear()
        {
            Clear();
        }

        void IEnvelopeCollection.Add(IEnvelope envelope)
        {
            // A null argument is refused before anything reaches the base list.
            if (envelope == null)
            {
                throw new ArgumentNullException("envelope cannot be null");
            }

            try
            {
                base.Add(envelope as Envelope);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        bool IEnvelopeCollection.Remove(IEnvelope envelope)
        {
            if (envelope == null)
            {
                throw new ArgumentNullException("envelope cannot be null");
            }

            bool result = false;

            try
            {
                // Envelope does not override Equals, so the match is by reference; only the first
                // match is removed, and the result is false when none is found.
                result = base.Remove(envelope as Envelope);
            }
            catch (Exception ex)
            {
                throw ex;

            }

            return result;
        }

        void IEnvelopeCollection.RemoveAt(int index)
        {
            try
            {
                // Collection<T>.RemoveAt throws ArgumentOutOfRangeException outside 0 to Count -
                // 1, and each later item moves down one index.
                base.RemoveAt(index);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
