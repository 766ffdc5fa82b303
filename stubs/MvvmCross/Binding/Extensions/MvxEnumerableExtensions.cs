// Stand-in for MvvmCross's enumerable extensions: Count, ElementAt and GetPosition over a plain
// IEnumerable, as item sources are.
using System.Collections;

namespace MvvmCross.Binding.Extensions
{
    public static class MvxEnumerableExtensions
    {
        public static int Count(this IEnumerable enumerable)
        {
            if (enumerable == null)
                return 0;
            if (enumerable is ICollection collection)
                return collection.Count;
            int count = 0;
            foreach (var _ in enumerable)
                count++;
            return count;
        }

        public static object ElementAt(this IEnumerable enumerable, int position)
        {
            // A null source throws here, unlike MvvmCross, which returns null for it.
            if (enumerable is IList list)
                return list[position];
            int i = 0;
            foreach (var item in enumerable)
                if (i++ == position)
                    return item;
            throw new ArgumentOutOfRangeException(nameof(position));
        }

        public static int GetPosition(this IEnumerable items, object item)
        {
            // A null source throws here, unlike MvvmCross, which returns -1 for it.
            if (items is IList list)
                return list.IndexOf(item);
            int i = 0;
            foreach (var candidate in items)
            {
                if (Equals(candidate, item))
                    return i;
                i++;
            }
            return -1;
        }
    }
}
