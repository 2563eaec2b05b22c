// ProjectARC ホストSDKの代わりとなるスタブです（NorroRio.Extensions 名前空間）。文字列の変換と範囲の判定です。
using System;
using System.Globalization;

namespace NorroRio.Extensions
{
    /// <summary>
    /// 値の補助メソッドです。
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// 文字列を指定の型に変換します。
        /// </summary>
        /// <typeparam name="T">変換先の型。</typeparam>
        /// <param name="value">文字列。</param>
        public static T ConvertTo<T>(this string value)
        {
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 値が最小値以上、最大値以下かどうかを返します。
        /// </summary>
        /// <typeparam name="T">値の型。</typeparam>
        /// <param name="value">値。</param>
        /// <param name="min">最小値。</param>
        /// <param name="max">最大値。</param>
        public static bool InRange<T>(this T value, T min, T max) where T : IComparable<T>
        {
            return min.CompareTo(value) <= 0 && value.CompareTo(max) <= 0;
        }
    }
}
