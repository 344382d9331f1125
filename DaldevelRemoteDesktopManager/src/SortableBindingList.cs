using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// A binding list that can be sorted in place.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        /// <summary>
        /// Sorts the items with the comparison and raises one Reset change.
        /// </summary>
        public void Sort(Comparison<T> comparison)
        {
            var list = (List<T>)Items;
            list.Sort(comparison);
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
    }
}
