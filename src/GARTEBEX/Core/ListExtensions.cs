/*
 * Extension helpers over generic and non-generic sequences that tolerate a null source by
 * returning early or yielding 0, -1, false or null instead of throwing. Counting, position lookup
 * and indexing use the ICollection or IList member when the source implements it, and otherwise
 * walk an enumerator.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GARTEBEX.Core
{
    public static class ListExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> enumerable, System.Action<T> invoker)
        {
            if (enumerable == null)
            {
                return;
            }

            // ToArray takes a snapshot first, so the invoker may add to or remove from the source
            // collection without breaking the loop.
            foreach (var o in enumerable.ToArray())
            {
                invoker?.Invoke(o);
            }
        }

        public static async Task ForEachAsync<T>(this IEnumerable<T> enumerable, System.Func<T, Task> invoker)
        {
            if (enumerable == null)
            {
                return;
            }

            // The same snapshot applies here, and each invocation is awaited before the next
            // starts, so the calls run one after another rather than concurrently.
            foreach (var o in enumerable.ToArray())
            {
                await invoker?.Invoke(o);
            }
        }

        public static bool Any(this IEnumerable enumerable)
        {
            if (enumerable == null)
            {
                return false;
            }

            // Delegates to Count below, so a sequence that is not an ICollection is enumerated to
            // its end.
            return enumerable.Count() > 0;
        }

        public static int Count(this IEnumerable enumerable)
        {
            if (enumerable == null)
            {
                return 0;
            }

            if (enumerable is ICollection collection)
            {
                return collection.Count;
            }

            var enumerator = enumerable.GetEnumerator();
            int count = 0;

            while (enumerator.MoveNext())
            {
                count++;
            }

            return count;
        }

        public static int GetPosition(this IEnumerable enumerable, object item)
        {
            if (enumerable == null)
            {
                return -1;
            }

            if (enumerable is IList list)
            {
                return list.IndexOf(item);
            }

            var enumerator = enumerable.GetEnumerator();
            int position = 0;

            // For a null item, only a null element matches. Otherwise the element's Equals
            // decides. For example, searching for 2 in a generated sequence 5, 2, 2 returns 1, the
            // first match.
            while (enumerator.MoveNext())
            {
                if (enumerator.Current == null && item == null ||
                    enumerator.Current != null && enumerator.Current.Equals(item))
                {
                    return position;
                }

                position++;
            }

            return -1;
        }

        public static object ElementAt(this IEnumerable enumerable, int position)
        {
            if (enumerable == null)
            {
                return null;
            }

            if (enumerable is IList list)
            {
                return list[position];
            }

            var enumerator = enumerable.GetEnumerator();

            // MoveNext runs position + 1 times so that Current lands on the zero-based element.
            // For example, position 2 advances three times and returns the third element.
            for (int i = 0; i <= position; i++)
            {
                enumerator.MoveNext();
            }

            return enumerator.Current;
        }

        public static IEnumerable Filter(this IEnumerable enumerable, System.Func<object, bool> predicate)
        {
            if (enumerable == null)
            {
                return null;
            }

            // The result is an eager new list, so the predicate runs once per element at call
            // time, not lazily on later enumeration.
            var list = new List<object>();

            foreach (var o in enumerable)
            {
                if (predicate(o))
                {
                    list.Add(o);
                }
            }

            return list;
        }
    }
}
