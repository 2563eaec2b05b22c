/*
 * Test helpers that turn written frames into bytes: spaced hex tokens for binary frames, or
 * characters for Modbus ASCII frames.
 */
using System;
using System.Linq;
using System.Text;

namespace NorroRio.Tests
{
    /// <summary>
    /// テスト用のバイト列表記 ("01 03 00 0A") とASCIIフレーム表記の変換。
    /// </summary>
    internal static class Hex
    {
        /// <summary>
        /// 空白区切りの16進表記をバイト列にする。
        /// </summary>
        public static byte[] Bytes(string hex)
        {
            // Empty entries are dropped, so repeated spaces are harmless; each token is parsed in
            // base 16, so a non-hex token or one above FF throws.
            return hex.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                      .Select(r => Convert.ToByte(r, 16))
                      .ToArray();
        }

        /// <summary>
        /// 文字列 (ASCIIフレーム) をバイト列にする。
        /// </summary>
        public static byte[] Ascii(string text)
        {
            // Each character, including the \r\n terminator, becomes one byte.
            return Encoding.ASCII.GetBytes(text);
        }
    }
}
