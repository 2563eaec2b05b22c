/*
 * Gives each PowerVoltage member, A and D, a one-letter code and a localized display name from
 * Resources. Any other value throws InvalidEnumArgumentException.
 */
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// 電源電圧の拡張メソッドクラス
    /// </summary>
    public static class PowerVoltageExtension
    {
        /// <summary>
        /// コードを取得する
        /// </summary>
        /// <param name="type">
        /// 電源電圧
        /// </param>
        /// <returns>
        /// コード
        /// </returns>
        public static string GetCode( this PowerVoltage type )
        {
            // The code strings are written out per case rather than taken from ToString(), so
            // renaming a member does not change its code.
            switch ( type )
            {
                case PowerVoltage.A:
                    return "A";
                case PowerVoltage.D:
                    return "D";
                default:
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }

        /// <summary>
        /// 表示名を取得する
        /// </summary>
        /// <param name="type">
        /// 電源電圧
        /// </param>
        /// <returns>
        /// 表示名
        /// </returns>
        public static string GetDisplayName( this PowerVoltage type )
        {
            // Each member reads its own Resources entry, with no shared fallback text.
            switch ( type )
            {
                case PowerVoltage.A:
                    return Resources.PowerVoltage_A;
                case PowerVoltage.D:
                    return Resources.PowerVoltage_D;
                default:
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }
    }
}
