/*
 * Keeps BrandingEmail objects in a Collection<BrandingEmail> and serves them to interface callers
 * through explicit IBrandingEmailCollection members. Each member checks its argument, then calls
 * the matching base Collection method. New emails come from CreateEmail and only join the list
 * when passed to Add.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Holds a collection of namespace Zalrebex.Signable.v1.Model.BrandingEmail
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(BrandingEmailCollection.BrandingEmailCollection_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class BrandingEmailCollection : Collection<BrandingEmail>, IBrandingEmailCollection
    {
        #region GUIDS
        public const string IBrandingEmailCollection_IID = "A15FED66-3BC5-457D-915C-2ADF7F16DB84";
        /// <summary>
        /// The class-level Guid attribute reads this constant.
        /// </summary>
        public const string BrandingEmailCollection_CLSID = "24F5BA3C-163B-4045-B09E-0399A1F52289";
        #endregion
 
 
        #region IBrandingEmailCollection Members
        /// <summary>
        /// Returns a detached instance with every property at its default, and Count stays the same
        /// until Add is called.
        /// </summary>
        public BrandingEmail CreateEmail()
        {
            return new BrandingEmail();
        }

        // Interface Methods
        int IBrandingEmailCollection.Count
        {
            get { return base.Count; }
        }

        IBrandingEmail IBrandingEmailCollection.GetItem(int Index)
        {
            BrandingEmail item = null;
            // Valid indexes run from 0 to Count - 1, so with three emails, index 3 fails here
            // before the base indexer is reached.
            if (Index < 0 || Index >= base.Count)
            {
                throw new ArgumentOutOfRangeException("Index is out of range");
            }
            
            try
            {
                item = base[Index];
            }
            catch (Exception e)
            {
                throw e;
            }
            return item;
        }

        void IBrandingEmailCollection.Clear()
        {
            base.Clear();
        }

        void IBrandingEmailCollection.Add(IBrandingEmail email)
        {
            if (email == null)
            {
                throw new ArgumentNullException("email cannot be null");
            }

            try
            {
                // The as cast yields null for an IBrandingEmail that is not a BrandingEmail, and
                // Collection<T> accepts null, so such an argument is stored as a null entry.
                base.Add((email as BrandingEmail));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        bool IBrandingEmailCollection.Remove(IBrandingEmail email)
        {
            if (email == null)
            {
                throw new ArgumentNullException("email cannot be null");
            }

            bool IsSuccess = false;
            try
            {
                // BrandingEmail declares no Equals override, so matching is by reference and only
                // the first occurrence is removed. The result is false when there is no match.
                IsSuccess = base.Remove((email as BrandingEmail));
            }
            catch (Exception e)
            {
                throw e;
            }
            return IsSuccess;
        }

        void IBrandingEmailCollection.RemoveAt(int index)
        {
            try
            {
                // There is no range check here, and the base method throws
                // ArgumentOutOfRangeException for an index below 0 or at or above Count.
                base.RemoveAt(index);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
    }
}
