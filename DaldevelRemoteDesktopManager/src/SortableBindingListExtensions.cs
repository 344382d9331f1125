namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// Filling sortable lists.
    /// </summary>
    public static class SortableBindingListExtensions
    {
        public static void AddRange<T>(this SortableBindingList<T> list, IEnumerable<T> items)
        {
            if (items == null)
            {
                return;
            }

            foreach (T item in items)
            {
                list.Add(item);
            }
        }

        public static SortableBindingList<T> ToSortableBindingList<T>(this IEnumerable<T> items)
        {
            var list = new SortableBindingList<T>();
            list.AddRange(items);
            return list;
        }
    }
}
