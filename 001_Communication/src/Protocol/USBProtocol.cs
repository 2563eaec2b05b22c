using System;

namespace NorroRio.Communication.Protocol
{
    /// <summary>
    /// クラス：USBプロトコル・クラス
    /// </summary>
    public class USBProtocol : ModbusRTUProtocol
    {
        /// <summary>
        /// USBプロトコル・クラスのインスタンスを作成する。
        /// </summary>
        public USBProtocol()
        {
        }

        /// <summary>
        /// 受信待ちの時間を取得する。
        /// </summary>
        public new int WaitTime
        {
            // Hidden with new, so calls through a ModbusRTUProtocol reference still reach the base
            // member.
            get { throw new NotSupportedException(); }
        }
    }
}
