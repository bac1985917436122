/*
 * Declares a list of templates that COM can use, with a count, indexed read, add, remove by
 * reference or position, and clear. It follows the same DispId numbering as the sibling collection
 * interfaces.
 */
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [Guid(TemplateCollection.ITemplateCollection_IID)]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITemplateCollection
    {
        [DispId(1)]
        int Count { get; }

        [DispId(2)]
        ITemplate GetItem(int Index);

        [DispId(3)]
        void Add([In]ITemplate template);

        [DispId(4)]
        bool Remove([In]ITemplate template);

        [DispId(5)]
        void RemoveAt([In]int index);

        [DispId(6)]
        void Clear();
    }
}
