/*
 * Builds a list of groups from a flat sequence. Items are sorted by their own IComparable order,
 * bucketed by a key selector, and each bucket becomes a GroupedListItem list carrying its key and
 * a HasItems flag. For example, items 3, 1, 2 with an odd/even key sort to 1, 2, 3, giving an odd
 * group [1, 3] and an even group [2].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace ZendaLio.Web.Hopscotch.Helpers
{
    public class GroupedListCollection<T, TKey> : List<GroupedListItem<T, TKey>>
         where T : IComparable<T>
    {
        public GroupedListCollection()
            : base()
        {
        }

        public GroupedListCollection(IEnumerable<T> items, Func<T, TKey> keySelector)
            : this()
        {
            // A null sequence is rejected up front. A key selector that returns null would throw
            // later, when it is added to the dictionary.
            if (items == null) throw new ArgumentException("items");
            Dictionary<TKey, GroupedListItem<T, TKey>> groups = new Dictionary<TKey, GroupedListItem<T, TKey>>();
            TKey key;
            // Sorting before grouping is what keeps the items inside each group in ascending
            // order.
            foreach (T item in items.OrderBy(x => x))
            {
                key = keySelector(item);
                if (!groups.ContainsKey(key))
                {
                    groups.Add(key, new GroupedListItem<T, TKey>(key));
                }
                groups[key].Add(item);
            }
            // Groups are appended in Dictionary.Values order; the groups themselves are not sorted
            // by key.
            foreach (GroupedListItem<T, TKey> groupItem in groups.Values)
            {
                this.Add(groupItem);
            }
        }
    }

    /// <summary>
    /// A single group: the member items plus the key they share.
    /// </summary>
    public class GroupedListItem<T, TKey> : List<T>
    {
        public GroupedListItem()
            : base()
        {
        }

        public GroupedListItem(TKey key)
            : this()
        {
            this.Key = key;
        }

        public TKey Key { get; set; }

        public bool HasItems
        {
            get
            {
                // A group built by the collection always has at least one item; only one created
                // directly can be empty.
                return this.Count > 0;
            }
        }
    }
}
