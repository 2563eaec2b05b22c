/*
 * Sequence helpers. Differences pairs each element with the step from its integer key to the next
 * element's key. Split cuts a sequence into array chunks, and Divide builds fixed-size chunks on
 * top of Split. Split and Differences are lazy iterators, while Divide checks its count at the
 * moment it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorroRio.Communication.Extentions
{
    /// <summary>
    /// System.Collections.Generic.IEnumerableを拡張するメソッドを公開します。
    /// </summary>
    public static class IEnumerableExtentions
    {
        /// <summary>
        /// 現在のインスタンスの差分を返します。
        /// </summary>
        /// <param name="seq">コレクション。</param>
        /// <returns></returns>
        public static IEnumerable<Tuple<int, int>> Differences(this IEnumerable<int> seq)
        {
            return seq.Differences(r => r);
        }

        /// <summary>
        /// 現在のインスタンスの差分を返します。
        /// </summary>
        /// <typeparam name="T">要素の型。</typeparam>
        /// <param name="seq">コレクション</param>
        /// <param name="funcGetInt">コレクションから整数を取得する関数。</param>
        /// <returns></returns>
        public static IEnumerable<Tuple<T, int>> Differences<T>(this IEnumerable<T> seq, Func<T, int> funcGetInt)
        {
            // FirstOrDefault, Any and Skip each enumerate seq separately, so it has to produce the
            // same items on each pass.
            var first = seq.FirstOrDefault();
            if (!seq.Any()) yield break;

            int preValue;
            foreach (var value in seq.Skip(1))
            {
                // Each pair holds the earlier element and the next key minus its key; for keys 3,
                // 5, 9 the output is (3, 2), (5, 4), (9, 0).
                preValue = funcGetInt(value) - funcGetInt(first);

                yield return Tuple.Create(first, preValue);

                first = value;
            }

            // The last element, or the only one, is paired with 0; an empty input never reaches
            // here because of the early yield break.
            yield return Tuple.Create(first, 0);

        }


        /// <summary>
        /// 指定した条件で分割します。
        /// </summary>
        /// <typeparam name="T">要素の型。</typeparam>
        /// <param name="seq">コレクション。</param>
        /// <param name="splitCondition">分割条件。</param>
        /// <returns></returns>
        public static IEnumerable<IEnumerable<T>> Split<T>(this IEnumerable<T> seq, Predicate<T> splitCondition)
        {
            return seq.Split((val, index) => splitCondition(val));
        }

        /// <summary>
        /// 指定した条件で分割します。
        /// </summary>
        /// <typeparam name="T">要素の型。</typeparam>
        /// <param name="seq">コレクション。</param>
        /// <param name="splitCondition">分割条件(要素、要素のインデックス)。</param>
        /// <returns></returns>
        public static IEnumerable<IEnumerable<T>> Split<T>(this IEnumerable<T> seq, Func<T, int, bool> splitCondition)
        {
            var temp = new List<T>();
            int index = 0;

            foreach (var value in seq)
            {
                temp.Add(value);
                // The element that meets the condition closes its own chunk, so for 1..5,
                // splitting after even values gives [1,2], [3,4], [5].
                if (splitCondition(value, index))
                {
                    // ToArray copies the buffer before Clear, so chunks already yielded are not
                    // changed by later elements.
                    yield return temp.ToArray();
                    temp.Clear();
                }
                index += 1;
            }

            // Elements after the last match form a final shorter chunk; an empty input yields no
            // chunks at all.
            if (temp.Count > 0)
            {
                yield return temp.ToArray();
            }
        }

        /// <summary>
        /// 指定した個数ずつに分割します。
        /// </summary>
        /// <typeparam name="T">要素の型。</typeparam>
        /// <param name="seq">コレクション。</param>
        /// <param name="count">分割数。</param>
        /// <returns></returns>
        public static IEnumerable<IEnumerable<T>> Divide<T>(this IEnumerable<T> seq, int count)
        {
            if (count > 0)
            {
                // Closes a chunk at every count-th index, so seven items with count 3 give chunks
                // of 3, 3 and 1.
                return seq.Split((r, index) => index % count == count - 1);
            }

            // Thrown when Divide is called rather than on enumeration, because this method returns
            // Split's iterator instead of yielding itself.
            throw new ArgumentOutOfRangeException("count");
        }      
    }
}
