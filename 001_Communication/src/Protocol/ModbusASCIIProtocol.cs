/*
 * Modbus ASCII framing. Encode appends an LRC byte from CheckSum and writes each byte as two
 * uppercase hex characters. It wraps the result in ':' and CR LF and returns the characters as
 * bytes. ValidateCommand and Decode parse a received frame back to binary. ValidateCommand rejects
 * short frames, exception replies and LRC mismatches, and Serial.Read calls it before Decode.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorroRio.Communication.Protocol
{
    /// <summary>
    /// モドバスASCIIプロトコルクラスです。
    /// </summary>
    public class ModbusASCIIProtocol : IProtocol
    {
        int _waitTime;

        /// <summary>
        /// 通信に必要な待ち時間の初期化を行います。
        /// </summary>
        public ModbusASCIIProtocol()
        {
            // Serial.Read treats this many milliseconds of silence as the end of a reply.
            _waitTime = 1000;
        }

        /// <summary>
        /// 通信開始で必要な待ちを取得します。
        /// </summary>
        public int WaitTime
        {
            get { return _waitTime; }
        }        

        /// <summary>
        /// コマンドをASCIIにエンコードします。
        /// </summary>
        /// <param name="command">エンコードするコマンド。</param>
        /// <returns></returns>
        public byte[] Encode(byte[] command)
        {
            string result = string.Empty;

            var LRC = CheckSum.AppendLRC(command);

            for (int i = 0; i < LRC.Length; i++)
            {
                // X2 gives two uppercase hex digits per byte, for example 0x0A becomes "0A", so
                // the text is twice as long as the binary frame.
                result += LRC[i].ToString("X2");
            }

            result = string.Concat(":", result, "\r\n");

            return ConvertToBytes(result);
        }

        /// <summary>
        /// コマンドをASCIIからデコードします。
        /// </summary>
        /// <param name="command">デコードするコマンド。</param>
        /// <returns></returns>
        public byte[] Decode(byte[] command)
        {
            // The LRC is removed only after the hex text has been turned back into bytes.
            return CheckSum.RemoveLRC(ConvertASCIIToRTU(command));
        }

        /// <summary>
        /// 受信したコマンドを検査します。
        /// </summary>
        /// <param name="command">受信したコマンド。</param>
        public void ValidateCommand(byte[] command)
        {
            var RTUCmd = ConvertASCIIToRTU(command);

            // Fewer than three bytes cannot hold an address, function code and one more byte,
            // which the exception-reply check reads.
            if (RTUCmd.Length < 3)
            {
                throw new CommErrorException(CommErrorType.ReadCommandError.GetMessage(), 
                                             CommErrorType.ReadCommandError);
            }
            // A set high bit in the function code marks an exception reply. Its address, function
            // code and exception code are copied into the thrown exception.
            if ((RTUCmd[1] & 0x80) == 0x80)
            {
                throw new CommErrorException(CommErrorType.NAK.GetMessage(),
                                             CommErrorType.NAK,
                                             RTUCmd[0], RTUCmd[1], RTUCmd[2]);

            }

            // The LRC is recomputed over every byte but the last and compared with that last byte.
            var lrc = CheckSum.CreateLRC(RTUCmd.Take(RTUCmd.Length - 1).ToArray());

            //push check sum.
            if (RTUCmd[RTUCmd.Length - 1] != lrc)
            {
                throw new CommErrorException(CommErrorType.CheckSum.GetMessage(),
                                             CommErrorType.CheckSum);
            }
        }

        /// <summary>
        /// byte配列を文字列に変換し返します。</summary>
        /// <param name="command">byte配列。</param>
        /// <returns></returns>
        private string ConvertToText(IEnumerable<byte> command)
        {
            // Each byte becomes the char with the same code, which keeps ASCII hex text intact.
            return new string(command.Select(item => (char)item).ToArray());
        }

        /// <summary>
        /// 文字列をbytr配列に変換し返します。
        /// </summary>
        /// <param name="text">文字列。</param>
        /// <returns></returns>
        private byte[] ConvertToBytes(string text)
        {
            return Array.ConvertAll(text.ToCharArray(), item => (byte)item);
        }

        /// <summary>
        /// ASCIIからRTUに変換し返します。
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        private byte[] ConvertASCIIToRTU(byte[] command)
        {
            var list = new List<byte>();

            string text = ConvertToText(command);

            // Drops the first and last characters. For ":0103AB\r\n", Substring(1, 7) gives
            // "0103AB\r". The loop then parses 01, 03 and AB and leaves the unpaired '\r'. Text
            // shorter than two characters gives an empty result, which ValidateCommand rejects.
            var hex = (text.Length < 2 ? string.Empty : text.Substring(1, text.Length - 2)).ToCharArray();

            for (int i = 0; i + 1 < hex.Length; i += 2)
            {
                var value = string.Format("{0}{1}", hex[i], hex[i + 1]);
                // A pair that is not valid hex makes Convert.ToByte throw FormatException instead
                // of CommErrorException.
                list.Add(Convert.ToByte(value, 16));
            }

            return list.ToArray();
        }
    }
}
