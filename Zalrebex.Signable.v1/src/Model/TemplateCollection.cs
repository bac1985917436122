/*
 * Stores Template objects in an ordered Collection<Template> and exposes them through
 * ITemplateCollection. Count and Clear pass through, GetItem and RemoveAt work by index with
 * bounds enforced, and Add and Remove take interface references after a null check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(TemplateCollection.TemplateCollection_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class TemplateCollection : System.Collections.ObjectModel.Collection<Template>,  ITemplateCollection
    {
        public const string TemplateCollection_CLSID = "EF5ACD82-0342-4F26-B5DD-D8B8A0932AF6";
        public const string ITemplateCollection_IID = "B7BA6F12-86F9-4D7D-A9A4-AC0D6EA366F1";

        /// <summary>
        /// Only allocates a Template, whose own collections start empty; it is not stored until Add
        /// is called.
        /// </summary>
        public Template CreateTemplate() => new Template();


        int ITemplateCollection.Count
        {
            get
            {
                return Count;
            }
        }

        ITemplate ITemplateCollection.GetItem(int Index)
        {
            Template item = null;

            // Both ends are checked: a negative index and an index equal to Count each throw, so
            // for three templates only 0 to 2 are read.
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

        void ITemplateCollection.Clear()
        {
            Clear();
        }

        void ITemplateCollection.Add(ITemplate template)
        {
            // Refuses null before touching the base list.
            if (template == null)
            {
                throw new ArgumentNullException("template cannot be null");
            }

            try
            {
                base.Add(template as Template);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        bool ITemplateCollection.Remove(ITemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template cannot be null");
            }

            bool result = false;

            try
            {
                // Default reference equality applies, so only the same Template instance matches;
                // the result is false when it is not found.
                result = base.Remove(template as Template);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        void ITemplateCollection.RemoveAt(int index)
        {
            try
            {
                // The base class validates the index and closes the gap by moving each later
                // template down one slot.
                base.RemoveAt(index);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
