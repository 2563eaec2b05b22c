/*
 * Gives each of the three CycleType members a localized display name and a short code from 0x0000
 * to 0x0002. Both switches list the same members and throw InvalidEnumArgumentException for any
 * other value, so a new member needs a case in each.
 */
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    ///  制御周期の拡張メソッドクラス
    ///  </summary>
    public static class CycleTypeExtentions
    {

        /// <summary>
        /// 独自の表示用の名称を取得する
        /// </summary>
        /// <param name="type">
        /// 制御周期の値
        /// </param>
        /// <returns>
        /// 独自の表示用の名称
        /// </returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// 引数typeの値が定義されていません
        /// </exception>
        public static string GetDisplayName( this CycleType type )
        {
            // Each member has its own Resources entry and there is no fallback text, so an
            // undefined value throws instead of showing an empty name.
            switch ( type )
            {
                case CycleType.Cycle100:
                    return Resources.CycleType_Cycle100;
                case CycleType.Cycle200:
                    return Resources.CycleType_Cycle200;
                case CycleType.Cycle1000:
                    return Resources.CycleType_Cycle1000;
                default:
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }

        /// <summary>
        /// HEXコードを取得する
        /// </summary>
        /// <param name="type">
        /// 制御周期の値
        /// </param>
        /// <returns>
        /// HEXコード
        /// </returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// 引数typeの値が定義されていません
        /// </exception>
        public static short GetCode( this CycleType type )
        {
            // Codes follow member order rather than the numbers in the names: Cycle100 is 0x0000,
            // Cycle200 is 0x0001 and Cycle1000 is 0x0002.
            switch ( type )
            {
                case CycleType.Cycle100:
                    return 0x0000;
                case CycleType.Cycle200:
                    return 0x0001;
                case CycleType.Cycle1000:
                    return 0x0002;
                default:
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }
    }
}
