/*
 * Computes, appends and strips two kinds of frame check values for byte commands: a 16-bit CRC and
 * an 8-bit LRC. The whole-array overloads pass the range 0..Length-1 to the ranged overloads,
 * whose bounds are both inclusive. The Append methods return a new array with the computed value
 * after the input. The Remove methods drop the trailing two or one bytes without checking them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorroRio.Communication
{
    /// <summary>
    /// クラス：チェック・クラス
    /// </summary>
    public static class CheckSum
    {
        /// <summary>
        /// CRCを作成する。
        /// </summary>
        /// <param name="command">チェックサム対象のバイト配列</param>
        /// <returns>CRC(2バイト)</returns>
        public static Byte[] CreateCRC(Byte[] command)
        {
            // An empty array gives the range 0..-1, so the loop body never runs and the result is
            // the initial value 0xFFFF.
            return CreateCRC(command, 0, command.Length - 1);
        }

        /// <summary>
        /// CRCを作成する。
        /// </summary>
        /// <param name="command">チェックサム対象のバイト配列</param>
        /// <param name="from">チェックサムを作る開始位置</param>
        /// <param name="to">チェックサムを作る終了位置</param>
        /// <returns>CRC(2バイト)</returns>
        public static Byte[] CreateCRC(Byte[] command, int from, int to)
        {
            // Reflected CRC-16: the register starts at 0xFFFF and each input byte is folded in low
            // bit first, XORing the reversed polynomial 0xA001 whenever a 1 bit is shifted out.
            // Example for the single byte 0x01: the register becomes 0xFFFE; the first shift gives
            // 0x7FFF with no XOR because bit 0 was clear; the second shift gives 0x3FFF XOR 0xA001
            // = 0x9FFE.
            ushort crc = 0xFFFF;
            ushort m_POLYNOMINAL = 0xA001;
            ushort c;

            for (int i = from; i <= to; i++)
            {
                c = command[i];
                crc = (UInt16)(crc ^ c);
                for (int j = 0; j < 8; j++)
                {
                    // c keeps the value from before the shift, so the bit that falls off can still
                    // be tested afterwards.
                    c = crc;
                    crc = (UInt16)(crc >> 1);
                    if ((c & 1) != 0)
                    {
                        crc = (UInt16)(crc ^ m_POLYNOMINAL);
                    }
                }
            }

            // BitConverter uses the host byte order, so on little-endian hosts the low CRC byte
            // comes first of the two returned bytes.
            return BitConverter.GetBytes(crc);
        }

        /// <summary>
        /// コマンドの最後に、CRCを追加したバイト配列を返す
        /// </summary>
        /// <param name="command">チェックサム対象のバイト配列</param>
        /// <returns>CRCを追加したバイト配列</returns>
        public static Byte[] AppendCRC(Byte[] command)
        {
            var crc = CheckSum.CreateCRC(command);
            // The CRC bytes follow the command in the order CreateCRC returns them; the input
            // array is left unchanged.
            return command.Concat(crc).ToArray();
        }
        
        /// <summary>
        /// コマンドの最後に追加されているCRCを除去する。
        /// </summary>
        /// <param name="command">チェックサム対象のバイト配列</param>
        /// <returns>CRCを除去したバイト配列</returns>
        public static Byte[] RemoveCRC(Byte[] command)
        {
            List<Byte> returnCommand = new List<byte>();
            // Arrays shorter than three bytes yield an empty result, since the bound Length - 2
            // leaves nothing to copy.
            for (int index = 0; index < command.Length - 2; index++)
            {
                returnCommand.Add(command[index]);
            }

            return returnCommand.ToArray();
        }
        
        /// <summary>
        /// コマンドのLRCを作成する。
        /// </summary>
        /// <param name="command">チェックサム対象のバイト配列</param>
        /// <returns>LRC</returns>
        public static Byte CreateLRC(Byte[] command)
        {
            return CreateLRC(command, 0, command.Length - 1);
        }
        
        /// <summary>
        /// コマンドのLRCを作成する。
        /// </summary>
        /// <param name="command">チェックサム対象のバイト配列</param>
        /// <param name="from">チェックサムを作る開始位置</param>
        /// <param name="to">チェックサムを作る終了位置</param>
        /// <returns>LRC</returns>
        public static Byte CreateLRC(Byte[] command, int from, int to)
        {
            // The sum is kept in a byte, so it wraps modulo 256; ~lrc + 1 is its two's-complement
            // negation, so all bytes plus the LRC add up to zero modulo 256. Example: bytes 0x01
            // and 0x02 sum to 0x03, giving 0xFD, and 0x03 + 0xFD = 0x100, which wraps to 0.
            byte lrc = 0;

            for (int i = from; i <= to; i++)
            {
                lrc += command[i];
            }

            return unchecked((byte)(~lrc + 1));
        }
        
        /// <summary>
        /// コマンドの最後に、LRCを追加したバイト配列を返す。
        /// </summary>
        /// <param name="command">チェックサム対象のバイト配列</param>
        /// <returns>LRCを追加したバイト配列</returns>
        public static Byte[] AppendLRC(Byte[] command)
        {
            // Wrapping the single LRC byte in an array lets Concat append it after the command.
            Byte[] lrc = { CheckSum.CreateLRC(command) };
            return command.Concat(lrc).ToArray();
        }

        /// <summary>
        /// コマンドの最後に追加されているLRCを除去する。
        /// </summary>
        /// <param name="command">チェックサム対象のバイト配列</param>
        /// <returns>LRCを除去したバイト配列</returns>
        public static Byte[] RemoveLRC(Byte[] command)
        {
            List<Byte> returnCommand = new List<byte>();
            // An empty input yields an empty result; otherwise only the last byte is dropped,
            // whether or not it holds a matching LRC.
            for (int index = 0; index < command.Length - 1; index++)
            {
                returnCommand.Add(command[index]);
            }

            return returnCommand.ToArray();
        }
    }
}
