/*
 * Modbus RTU framing: Encode appends a two-byte CRC from CheckSum and Decode removes it.
 * ValidateCommand checks a received frame's length, the exception-reply bit and the CRC. Members
 * are virtual, and ModbusTCPProtocol inherits all of them unchanged, including the CRC framing and
 * the 50 ms wait.
 */
using System.Linq;

namespace NorroRio.Communication.Protocol
{
    /// <summary>
    /// モドバスRTUプロトコルクラスです。
    /// </summary>
    public class ModbusRTUProtocol : IProtocol
    {
        int _waitTime;

        /// <summary>
        /// 通信に必要な待ち時間の初期化を行います。
        /// </summary>
        public ModbusRTUProtocol()
        {
            // Serial.Read ends a reply after 50 ms without new bytes.
            _waitTime = 50;
        }

        /// <summary>
        /// 通信開始で必要な待ちを取得します。
        /// </summary>
        public virtual int WaitTime
        {
            get { return _waitTime; }
        }

        /// <summary>
        /// コマンドをエンコードします。
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <returns></returns>
        public virtual byte[] Encode(byte[] command)
        {
            return CheckSum.AppendCRC(command);
        }

        /// <summary>
        /// コマンドをデコードします。
        /// </summary>
        /// <param name="command">コマンド。</param>
        /// <returns></returns>
        public virtual byte[] Decode(byte[] command)
        {
            return CheckSum.RemoveCRC(command);
        }

        /// <summary>
        /// 受信したコマンドを検査します。
        /// </summary>
        /// <param name="command">受信したコマンド。</param>
        public virtual void ValidateCommand(byte[] command)
        {
            // Fewer than three bytes cannot hold the address, function code and a third byte,
            // which the exception-reply branch reads.
            if (command.Length < 3)
            {
                throw new CommErrorException(CommErrorType.ReadCommandError.GetMessage(),
                                             CommErrorType.ReadCommandError);
            }

            // A set high bit in the function code marks an exception reply; bytes 0 to 2 give the
            // address, function and exception code.
            if ((command[1] & 0x80) == 0x80)
            {
                throw new CommErrorException(CommErrorType.NAK.GetMessage(),
                                             CommErrorType.NAK,
                                             command[0], command[1], command[2]);
            }

            // The CRC is recomputed over all but the last two bytes and compared byte by byte in
            // the order CreateCRC returns them.
            var crc = CheckSum.CreateCRC(command.Take(command.Length - 2).ToArray());

            //チェックサム
            if (command[command.Length - 2] != crc[0] 
             || command[command.Length - 1] != crc[1])
            {
                throw new CommErrorException(CommErrorType.CheckSum.GetMessage(),
                                             CommErrorType.CheckSum);
            }
        }

    }

    /// <summary>
    /// モドバスTCPプロトコルクラスです。
    /// </summary>
    public class ModbusTCPProtocol : ModbusRTUProtocol
    {
        /// <summary>
        /// ModbusTCPProtocolクラスの新しいインスタンスを初期化します。
        /// </summary>
        public ModbusTCPProtocol()
        {
        }

    }
    
}
