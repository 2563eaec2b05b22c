// ProjectARC ホストSDKの代わりとなるスタブです。列挙型とコンボボックスの補助メソッドです。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NorroRio.ProjectARC.Extentions
{
    /// <summary>
    /// 列挙型の補助メソッドです。
    /// </summary>
    public static class EnumExtentions
    {
        /// <summary>
        /// 列挙型の値と表示文字の対応を作成します。
        /// </summary>
        /// <typeparam name="T">列挙型。</typeparam>
        /// <param name="converter">値を表示文字にする関数。</param>
        public static IDictionary GetEnumDataMap<T>(Func<T, string> converter)
        {
            return GetEnumMenber(converter).ToDictionary(r => r.Item1, r => r.Item2);
        }

        /// <summary>
        /// 列挙型の値と表示文字の組を、定義の順に作成します。
        /// </summary>
        /// <typeparam name="T">列挙型。</typeparam>
        /// <param name="converter">値を表示文字にする関数。</param>
        public static List<Tuple<T, string>> GetEnumMenber<T>(Func<T, string> converter)
        {
            return Enum.GetValues(typeof(T)).Cast<T>().Select(r => Tuple.Create(r, converter(r))).ToList();
        }

        /// <summary>
        /// 変換した値が指定の値に等しい列挙型の値を返します。
        /// </summary>
        /// <typeparam name="TEnum">列挙型。</typeparam>
        /// <typeparam name="TValue">比べる値の型。</typeparam>
        /// <param name="value">比べる値。</param>
        /// <param name="converter">列挙型の値を比べる値にする関数。</param>
        /// <exception cref="ArgumentOutOfRangeException">等しい値がない場合。</exception>
        public static TEnum GetEnumItem<TEnum, TValue>(this TValue value, Func<TEnum, TValue> converter)
        {
            foreach (TEnum item in Enum.GetValues(typeof(TEnum)))
            {
                if (EqualityComparer<TValue>.Default.Equals(converter(item), value))
                {
                    return item;
                }
            }

            throw new ArgumentOutOfRangeException("value", value, typeof(TEnum).Name);
        }
    }

    /// <summary>
    /// コンボボックスの補助メソッドです。
    /// </summary>
    public static class ComboBoxExtentions
    {
        /// <summary>
        /// （値, 表示文字）の組をデータソースに設定します。SelectedValue は値になります。
        /// </summary>
        /// <typeparam name="T">値の型。</typeparam>
        /// <param name="comboBox">コンボボックス。</param>
        /// <param name="source">（値, 表示文字）の組。</param>
        public static void SetDataSource<T>(this ComboBox comboBox, IEnumerable<Tuple<T, string>> source)
        {
            comboBox.DisplayMember = "Item2";
            comboBox.ValueMember = "Item1";
            comboBox.DataSource = source.ToList();
        }
    }
}
