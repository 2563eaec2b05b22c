/*
 * Converts RunSvDisplay members to localized display names and to byte codes, and reads a
 * RunSvDisplay back from a byte array. GetDisplayName and GetCode throw
 * InvalidEnumArgumentException for undefined values. GetValue casts whatever number it reads, so
 * it can return a value that those two methods then reject.
 */
using System;
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// RunSvDisplayの拡張メソッドクラス
    /// </summary>
    public static class RunSvDisplayExtension
    {
        /// <summary>
        /// 独自の表示用の名称を取得する
        /// </summary>
        /// <param name="type">
        /// RunSvDisplayの値
        /// </param>
        /// <returns>
        /// 独自の表示用の名称
        /// </returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// 引数typeの値が定義されていません
        /// </exception>
        public static string GetDisplayName( this RunSvDisplay type )
        {
            // SV_DISPLAY, BLANK_DISPLAY and MULTI_DISPLAY each read their own Resources entry.
            switch ( type )
            {
                case RunSvDisplay.SV_DISPLAY:
                    return Resources.RunSvDisplay_SV;
                case RunSvDisplay.BLANK_DISPLAY:
                    return Resources.RunSvDisplay_Blank;
                case RunSvDisplay.MULTI_DISPLAY:
                    return Resources.RunSvDisplay_Multiple;
                default:
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }

        /// <summary>
        /// HEXコードを取得する
        /// </summary>
        /// <param name="type">
        /// RunSvDisplayの値
        /// </param>
        /// <returns>
        /// HEXコード
        /// </returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// 引数typeの値が定義されていません
        /// </exception>
        public static byte GetCode( this RunSvDisplay type )
        {
            // Unlike the other code methods here, this one returns a byte: SV_DISPLAY gives 0x00,
            // BLANK_DISPLAY 0x01 and MULTI_DISPLAY 0x02.
            switch ( type )
            {
                case RunSvDisplay.SV_DISPLAY:
                    return 0x00;
                case RunSvDisplay.BLANK_DISPLAY:
                    return 0x01;
                case RunSvDisplay.MULTI_DISPLAY:
                    return 0x02;
                default:
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }

        /// <summary>
        /// コマンドを変換する
        /// </summary>
        /// <param name="command">
        /// コマンド
        /// </param>
        /// <returns>
        /// コマンド
        /// </returns>
        public static RunSvDisplay GetValue( byte[] command )
        {
            // Reads bytes 0 and 1 as a 16-bit integer in the machine's byte order, so on a
            // little-endian host { 0x02, 0x00 } gives 2. BitConverter throws for a null array or
            // one shorter than two bytes. The number is cast directly to RunSvDisplay, without
            // being matched against GetCode.
            return ( RunSvDisplay ) BitConverter.ToInt16( command, 0 );
        }
    }
}
