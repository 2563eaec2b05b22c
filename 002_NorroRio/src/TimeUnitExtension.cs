using System.ComponentModel;
using NorroRio.ProjectARC.Recorder;



namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// 時間単位情報を操作するユーティリティクラスです。
    /// </summary>
    /// <remarks>
    /// <para>DB6_Manual.pdf - P5-4 (35/38)</para>
    /// </remarks>
    public static class TimeUnitExtension
    {

        /// <summary>
        /// <see cref="TimeUnit"/> の表示名を取得します。
        /// </summary>
        /// <param name="unit">表示名を取得したい <see cref="TimeUnit"/></param>
        /// <returns><paramref name="unit"/> の表示名</returns>
        /// <exception cref="InvalidEnumArgumentException"><paramref name="unit"/> が 列挙体の許容値以外でした。</exception>
        public static string GetDisplayName(this TimeUnit unit)
        {
            // The labels come from resources, so their text can follow the UI culture, while
            // GetCode always returns the same numbers.
            switch (unit)
            {
                case TimeUnit.HM:
                    return Properties.Resources.TimeUnit_H_M;
                case TimeUnit.MS:
                    return Properties.Resources.TimeUnit_M_S;
                default:
                    throw new InvalidEnumArgumentException("unit", (int)unit, unit.GetType());
            }
        }

        /// <summary>
        /// <see cref="TimeUnit"/> に対応するコードを取得します。
        /// </summary>
        /// <returns><paramref name="unit"/> の値に対応するコード</returns>
        /// <exception cref="InvalidEnumArgumentException"><paramref name="unit"/> が 列挙体の許容値以外でした。</exception>
        public static short GetCode(this TimeUnit unit)
        {
            // HM maps to 0 and MS to 1. These are literals written here rather than the enum's
            // underlying values.
            switch (unit)
            {
                case TimeUnit.HM:
                    return 0;
                case TimeUnit.MS:
                    return 1;
                default:
                    // Any other value, such as an arbitrary integer cast to TimeUnit, throws
                    // instead of returning a code.
                    throw new InvalidEnumArgumentException("unit", (int)unit, unit.GetType());
            }
        }

    }
}
