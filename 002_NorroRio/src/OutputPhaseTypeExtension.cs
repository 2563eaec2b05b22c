/*
 * Maps OutputPhaseType's two members, NORMAL and REVERSE, to localized display names and to the
 * short codes 0x0000 and 0x0001. Both methods throw InvalidEnumArgumentException for any other
 * value, including numbers cast to the enum.
 */
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// OutputPhaseTypeの拡張メソッドクラス
    /// </summary>
    public static class OutputPhaseTypeExtension
    {
        /// <summary>
        /// 独自の表示用の名称を取得する
        /// </summary>
        /// <param name="type">
        /// OutputPhaseTypeの値
        /// </param>
        /// <returns>
        /// 独自の表示用の名称
        /// </returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// 引数typeの値が定義されていません
        /// </exception>
        public static string GetDisplayName( this OutputPhaseType type )
        {
            // NORMAL reads OutputPhaseType_Normal and REVERSE reads OutputPhaseType_Reverse; no
            // other value is mapped.
            switch ( type )
            {
                case OutputPhaseType.NORMAL:
                    return Resources.OutputPhaseType_Normal;
                case OutputPhaseType.REVERSE:
                    return Resources.OutputPhaseType_Reverse;
                default:
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }

        /// <summary>
        /// HEXコードを取得する
        /// </summary>
        /// <param name="type">
        /// OutputPhaseTypeの値
        /// </param>
        /// <returns>
        /// HEXコード
        /// </returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// 引数typeの値が定義されていません
        /// </exception>
        public static short GetCode( this OutputPhaseType type )
        {
            // NORMAL returns 0x0000 and REVERSE returns 0x0001, as a short.
            switch ( type )
            {
                case OutputPhaseType.NORMAL:
                    return 0x0000;
                case OutputPhaseType.REVERSE:
                    return 0x0001;
                default:
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }
    }
}
