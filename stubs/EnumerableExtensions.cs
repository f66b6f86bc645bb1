// Stand-in for the maker's Garretor.Extensions.Generic library.
using System;
using System.Collections.Generic;

namespace Garretor.Extensions.Generic
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
                action(item);
        }

        public static void InsertRange<T>(this IList<T> list, int index, IEnumerable<T> items)
        {
            foreach (var item in items)
                list.Insert(index++, item);
        }
    }
}
