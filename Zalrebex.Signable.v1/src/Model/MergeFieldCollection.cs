/*
 * Holds MergeField objects in a Collection<MergeField> and presents them through explicit
 * IMergeFieldCollection members, which check arguments before delegating to the base collection.
 * CreateField and the interface's CreateMergeField both produce a MergeField that is not yet in
 * the collection. The caller sets its id and value and then calls Add.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    /// <summary>
    /// Holds a collection of MergeField
    /// </summary>
    [ComVisible(false)]
    #region COM_Properties
    [Guid(MergeFieldCollection.MergeFieldCollection_CLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    public class MergeFieldCollection : Collection<MergeField>, IMergeFieldCollection
    {
        #region GUIDS
        public const string IMergeFieldCollection_IID = "5FAF5B0B-4332-4E32-9856-5C513A6FDB1F";
        public const string MergeFieldCollection_CLSID = "29283873-4524-4FFE-AB2E-97C8181CD240";
        #endregion
 
        #region ICollection Members
        /// <summary>
        /// Creates instance of MergeField and returns the object
        /// </summary>
        public MergeField CreateField()
        {
            // FeildId starts at 0 and FieldValue at null.
            return new MergeField();
        }

         IMergeField IMergeFieldCollection.CreateMergeField()
        {
            // Delegates so that interface callers and .NET callers get the same construction.
            return CreateField();
        }

        // Interface Methods
         int IMergeFieldCollection.Count
        {
            get { return base.Count; }
        }

        IMergeField IMergeFieldCollection.GetItem(int Index)
        {
            MergeField item = null;
            // Indexes from 0 through Count - 1 pass, so for three fields, 3 throws here.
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

        void IMergeFieldCollection.Clear()
        {
            base.Clear();
        }

        void IMergeFieldCollection.Add(IMergeField field)
        {
            if (field == null)
            {
                throw new ArgumentNullException("field cannot be null");
            }

            try
            {
                // The as cast turns any IMergeField that is not a MergeField into null, which is
                // appended as a null entry.
                base.Add((field as MergeField));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        bool IMergeFieldCollection.Remove(IMergeField field)
        {
            if (field == null)
            {
                throw new ArgumentNullException("field cannot be null");
            }

            bool IsSuccess = false;
            try
            {
                // Matching is by reference, since MergeField does not override Equals, so two
                // fields with the same id are separate entries.
                IsSuccess = base.Remove((field as MergeField));
            }
            catch (Exception e)
            {
                throw e;
            }
            return IsSuccess;
        }

        void IMergeFieldCollection.RemoveAt(int index)
        {
            try
            {
                // An invalid index throws ArgumentOutOfRangeException from the base method.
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
