/*
 * Stores Team objects in an ordered Collection<Team> and serves them through ITeamCollection. Each
 * explicit member forwards to the base list after its own argument check: an index range check for
 * GetItem, and a null check for Add and Remove.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(TeamCollection.TeamCollection_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class TeamCollection : System.Collections.ObjectModel.Collection<Team>, ITeamCollection
    {
        public const string TeamCollection_CLSID = "62C50805-02ED-4FDD-84F1-3D34D9574291";
        public const string ITeamCollection_IID = "C8277BF3-B3CA-46B7-AECA-AF6A70ADAA3A";

        /// <summary>
        /// Returns a new Team that is not yet in the collection.
        /// </summary>
        public Team CreateTeam() => new Team();


        int ITeamCollection.Count
        {
            get
            {
                return Count;
            }
        }

        ITeam ITeamCollection.GetItem(int Index)
        {
            Team item = null;

            // Index equal to Count is out of range; with four teams, the last valid index is 3.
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

        void ITeamCollection.Clear()
        {
            Clear();
        }

        void ITeamCollection.Add(ITeam team)
        {
            // A null team throws ArgumentNullException before the base list is used.
            if (team == null)
            {
                throw new ArgumentNullException("team cannot be null");
            }

            try
            {
                base.Add(team as Team);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        bool ITeamCollection.Remove(ITeam team)
        {
            if (team == null)
            {
                throw new ArgumentNullException("team cannot be null");
            }

            bool result = false;

            try
            {
                // The match is by reference, since Team does not override Equals; the result is
                // false when the team is absent.
                result = base.Remove(team as Team);
            }
            catch (Exception ex)
            {
                throw ex;

            }

            return result;
        }

        void ITeamCollection.RemoveAt(int index)
        {
            try
            {
                // Later teams shift down one place, and an invalid index makes the base class
                // throw.
                base.RemoveAt(index);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
