/*
 * Converts TransmissionType members to localized display names, short codes and two-byte command
 * arrays, and converts a short or a byte array back to a TransmissionType. GetCode and GetCommand
 * carry the same numbers, 0x0000 to 0x0004, in separate switches, so a change to one must be
 * copied to the other. GetTransmissionType matches a number against GetCode and returns null when
 * nothing matches, while GetValue casts the first two bytes directly without using GetCode. The
 * forward methods throw InvalidEnumArgumentException for undefined values.
 */
using System;
using System.ComponentModel;
using System.Text;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// DB6.遠方/信号入力の拡張メソッドクラス
    /// </summary>
    public static class TransmissionTypeExtentions
    {
        /// <summary>
        /// 独自の表示用の名称を取得する
        /// </summary>
        /// <param name="transmissionType">
        /// DB6.遠方/信号入力の値
        /// </param>
        /// <returns>
        /// 独自の表示用の名称
        /// </returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// 引数transmissionTypeの値が定義されていません
        /// </exception>
        public static string GetDisplayName( this TransmissionType transmissionType )
        {
            // Each of the five members reads its own Resources entry; any other value throws.
            switch ( transmissionType )
            {
                case TransmissionType.SV:
                    return Resources.TransmissionType_SV;
                case TransmissionType.PV:
                    return Resources.TransmissionType_PV;
                case TransmissionType.MV:
                    return Resources.TransmissionType_MV;
                case TransmissionType.MV2:
                    return Resources.TransmissionType_MV2;
                case TransmissionType.MFB:
                    return Resources.TransmissionType_MFB;
                default:
                    throw new InvalidEnumArgumentException
                        ( "transmissionType", ( int ) transmissionType, transmissionType.GetType() );
            }
        }

        /// <summary>
        /// HEXコードを取得する
        /// </summary>
        /// <param name="transmissionType">
        /// DB6.遠方/信号入力の値
        /// </param>
        /// <returns>
        /// HEXコード
        /// </returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// 引数transmissionTypeの値が定義されていません
        /// </exception>
        public static short GetCode( this TransmissionType transmissionType )
        {
            // Codes follow member order: SV 0x0000, PV 0x0001, MV 0x0002, MV2 0x0003 and MFB
            // 0x0004.
            switch ( transmissionType )
            {
                case TransmissionType.SV:
                    return 0x0000;
                case TransmissionType.PV:
                    return 0x0001;
                case TransmissionType.MV:
                    return 0x0002;
                case TransmissionType.MV2:
                    return 0x0003;
                case TransmissionType.MFB:
                    return 0x0004;
                default:
                    throw new InvalidEnumArgumentException
                        ( "transmissionType", ( int ) transmissionType, transmissionType.GetType() );
            }
        }

        /// <summary>
        /// 通信に使うバイト配列を取得する
        /// </summary>
        /// <param name="mode">値</param>
        /// <returns>
        /// 通信に使うバイト配列
        /// </returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// 引数modeの値が定義されていません
        /// </exception>
        public static byte[] GetCommand( this TransmissionType mode )
        {
            // Each case turns its short code into two bytes with BitConverter.GetBytes, in the
            // machine's byte order, so on a little-endian host MV2 becomes { 0x03, 0x00 }. The
            // literals repeat the values from GetCode rather than calling it.
            switch ( mode )
            {
                case TransmissionType.SV:
                    return BitConverter.GetBytes( ( short ) 0x0000 );
                case TransmissionType.PV:
                    return BitConverter.GetBytes( ( short ) 0x0001 );
                case TransmissionType.MV:
                    return BitConverter.GetBytes( ( short ) 0x0002 );
                case TransmissionType.MV2:
                    return BitConverter.GetBytes( ( short ) 0x0003 );
                case TransmissionType.MFB:
                    return BitConverter.GetBytes( ( short ) 0x0004 );
                default:
                    throw new InvalidEnumArgumentException
                        ( "mode", ( int ) mode, mode.GetType() );
            }
        }

        /// <summary>
        /// <para>
        /// 16進数を表現する数値のバイト値から一致する遠方/信号入力を取得します。
        /// </para>
        /// </summary>
        /// <param name="number">
        /// 16進数を現わす数値
        /// </param>
        /// <returns>
        /// 遠方/信号入力のバイト値
        /// </returns>
        public static Nullable<TransmissionType> GetTransmissionType( short number )
        {
            // Stays null when the number matches no code, so 0x0005 or -1 returns null instead of
            // throwing.
            Nullable<TransmissionType> result = null;

            // Each branch compares against GetCode, so this lookup follows any change there. The
            // tests run in member order and stop at the first match, and because the codes are
            // distinct, at most one can match.
            if ( TransmissionTypeExtentions.GetCode( TransmissionType.SV ).CompareTo( number ) == 0 )
            {
                result = TransmissionType.SV;
            }
            else if ( TransmissionTypeExtentions.GetCode( TransmissionType.PV ).CompareTo( number ) == 0 )
            {
                result = TransmissionType.PV;
            }
            else if ( TransmissionTypeExtentions.GetCode( TransmissionType.MV ).CompareTo( number ) == 0 )
            {
                result = TransmissionType.MV;
            }
            else if ( TransmissionTypeExtentions.GetCode(TransmissionType.MV2).CompareTo(number) == 0 )
            {
                result = TransmissionType.MV2;
            }
            else if ( TransmissionTypeExtentions.GetCode( TransmissionType.MFB ).CompareTo( number ) == 0 )
            {
                result = TransmissionType.MFB;
            }

            return result;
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
        public static TransmissionType GetValue( byte[] command )
        {
            // Reads bytes 0 and 1 with BitConverter.ToInt16, in the same byte order GetCommand
            // writes, so GetValue(GetCommand(x)) returns the number GetCode(x) gives, cast to
            // TransmissionType. Whether that equals x depends on the enum's numeric values. Throws
            // for a null array or one shorter than two bytes.
            return ( TransmissionType ) BitConverter.ToInt16( command, 0 );
        }
    }
}
