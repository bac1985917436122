/*
 * Stores Party objects in an ordered Collection<Party> and serves them through IPartyCollection.
 * Unlike the other collections in this folder it also exposes CreateParty on its interface, and
 * that method returns a new unattached Party. Indexed reads are range-checked here, while null
 * arguments to Add and Remove raise ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(PartyCollection.PartyCollection_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class PartyCollection : System.Collections.ObjectModel.Collection<Party>, IPartyCollection
    {
        public const string PartyCollection_CLSID = "17C78810-EB9F-46DC-B232-523D849CFB40";
        public const string IPartyCollection_IID = "5A32F209-BD4C-4BF6-8AA6-E18BA6AEA521";

        /// <summary>
        /// Builds a Party without adding it; a later Add call is what puts it in the list.
        /// </summary>
        public Party CreateParty() => new Party();

        /// <summary>
        /// Interface public method
        /// </summary>
        IParty IPartyCollection.CreateParty() => CreateParty();


        int IPartyCollection.Count
        {
            get
            {
                return Count;
            }
        }

         IParty IPartyCollection.GetItem(int Index)
        {
            Party item = null;

            // With an empty list, Count is 0, so every index, 0 included, throws.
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

        void IPartyCollection.Clear()
        {
            Clear();
        }

         void IPartyCollection.Add(IParty party)
        {
            // Null is rejected here so the base list never receives it through this path.
            if (party == null)
            {
                throw new ArgumentNullException("party cannot be null");
            }

            try
            {
                base.Add(party as Party);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

         bool IPartyCollection.Remove(IParty party)
        {
            if (party == null)
            {
                throw new ArgumentNullException("party cannot be null");
            }

            bool result = false;

            try
            {
                // Party keeps default reference equality, so a separate Party with identical field
                // values is not removed and the call returns false.
                result = base.Remove(party as Party);
            }
            catch (Exception ex)
            {
                throw ex;

            }

            return result;
        }

         void IPartyCollection.RemoveAt(int index)
        {
            try
            {
                // The base class throws for an out-of-range index, and later parties shift down by
                // one.
                base.RemoveAt(index);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
