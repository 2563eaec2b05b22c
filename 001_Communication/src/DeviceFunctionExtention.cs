/*
 * Maps each DeviceFunction member to four facts the communication layer needs: its function code
 * byte, the base number subtracted from a reference number to get a start address, the byte length
 * of its transferred data, and whether it reads or writes. CommandCode.GetReferenceCommand uses
 * the base number. Every method is a switch over the same fifteen members and throws
 * InvalidEnumArgumentException for any other value, so a new enum member needs a case in all five
 * methods.
 */
using System.ComponentModel;

namespace NorroRio.Communication
{
    /// <summary>
    /// 拡張メソッド
    /// </summary>
    public static class DeviceFunctionExtention
    {
        /// <summary>
        /// ファンクションコードを取得する。
        /// </summary>
        /// <param name="function">ファンクション。</param>
        /// <returns></returns>
        public static byte GetFunctionCode(this DeviceFunction function)
        {
            // The codes 0x01 through 0x10 follow the standard Modbus public function codes; for
            // example AnalogConfigRead gives 0x03 and MultiAnalogWrite gives 0x10.
            switch (function)
            {
                case DeviceFunction.DigitalBitRead:
                    return 0x01;
                case DeviceFunction.DigitalInputRead:
                    return 0x02;
                case DeviceFunction.AnalogConfigRead:
                    return 0x03;
                case DeviceFunction.AnalogInputRead:
                    return 0x04;
                case DeviceFunction.DigitalConfigWrite:
                    return 0x05;
                case DeviceFunction.AnalogConfigWrite:
                    return 0x06;
                case DeviceFunction.LoopbackTest:
                    return 0x08;
                case DeviceFunction.MultiDigitalWrite:
                    return 0x0F;
                case DeviceFunction.MultiAnalogWrite:
                    return 0x10;
                case DeviceFunction.AnarogConfigReadExtension:
                    return 0x3C;
                case DeviceFunction.MultiAnalogWriteExtension:
                    return 0x3D;
                case DeviceFunction.ParamConfigRead:
                    return 0x50;
                case DeviceFunction.ParamConfigWrite:
                    return 0x51;
                case DeviceFunction.MultiParamWrite:
                    return 0x52;
                case DeviceFunction.RealDataRead:
                    return 0x53;
                default:
                    // Any value outside the fifteen handled members, such as an integer cast to
                    // the enum, ends here; each method in this class has the same default.
                    throw new InvalidEnumArgumentException("function", (int)function, function.GetType());
            }
        }

        /// <summary>
        /// リファレンス番号の基準値を取得する。
        /// </summary>
        /// <param name="function">ファンクション。</param>
        /// <returns></returns>
        public static int GetRelativeNum(this DeviceFunction function)
        {
            // CommandCode.GetReferenceCommand subtracts this base from ReferenceNo to get a
            // zero-based start address. For example, ReferenceNo 40010 with AnalogConfigRead gives
            // 40010 - 40001 = 9, and 30001 with AnalogInputRead gives 0. A read and its matching
            // write share a base, so they map the same reference number to the same address.
            switch (function)
            {
                // A base of 0 leaves the reference number unchanged as the address.
                case DeviceFunction.LoopbackTest:
                    return 0;
                case DeviceFunction.DigitalBitRead:
                case DeviceFunction.DigitalConfigWrite:
                case DeviceFunction.MultiDigitalWrite:
                    return 1;
                case DeviceFunction.DigitalInputRead:
                    return 10001;
                case DeviceFunction.AnalogInputRead:
                    return 30001;
                case DeviceFunction.AnalogConfigRead:
                case DeviceFunction.AnalogConfigWrite:
                case DeviceFunction.MultiAnalogWrite:
                    return 40001;
                case DeviceFunction.AnarogConfigReadExtension:
                case DeviceFunction.MultiAnalogWriteExtension:
                    return 50001;
                case DeviceFunction.ParamConfigRead:
                case DeviceFunction.ParamConfigWrite:
                case DeviceFunction.MultiParamWrite:
                    // CommandCode casts the difference to short, so a reference more than 32767
                    // above its base wraps to a negative address.
                    return 70001;
                case DeviceFunction.RealDataRead:
                    return 80001;
                default:
                    throw new InvalidEnumArgumentException("function", (int)function, function.GetType());
            }
        }

        /// <summary>
        /// ファンクションの転送データのバイト長を取得する。
        /// </summary>
        /// <param name="function">ファンクション。</param>
        /// <returns></returns>
        public static int GetDataLength(this DeviceFunction function)
        {
            // Returns 2 for the coil, register, extension and loopback functions and 4 for the
            // three Param functions and RealDataRead.
            switch (function)
            {
                case DeviceFunction.LoopbackTest:
                    return 2;
                case DeviceFunction.DigitalBitRead:
                    return 2;
                case DeviceFunction.DigitalInputRead:
                    return 2;
                case DeviceFunction.AnalogConfigRead:
                    return 2;
                case DeviceFunction.AnalogInputRead:
                    return 2;
                case DeviceFunction.DigitalConfigWrite:
                    return 2;
                case DeviceFunction.AnalogConfigWrite:
                    return 2;
                case DeviceFunction.MultiDigitalWrite:
                    return 2;
                case DeviceFunction.MultiAnalogWrite:
                    return 2;
                case DeviceFunction.AnarogConfigReadExtension:
                    return 2;
                case DeviceFunction.MultiAnalogWriteExtension:
                    return 2;
                case DeviceFunction.ParamConfigRead:
                    return 4;
                case DeviceFunction.ParamConfigWrite:
                    return 4;
                case DeviceFunction.MultiParamWrite:
                    return 4;
                case DeviceFunction.RealDataRead:
                    return 4;
                default:
                    throw new InvalidEnumArgumentException("function", (int)function, function.GetType());
            }
        }

        /// <summary>
        /// 読込ファンクションかどうかを返す。
        /// </summary>
        /// <param name="function">ファンクション。</param>
        /// <returns></returns>
        public static bool IsReadFunction(this DeviceFunction function)
        {
            // True for the five plain read members, LoopbackTest, AnarogConfigReadExtension,
            // ParamConfigRead and RealDataRead. For every member the result is the opposite of
            // IsWriteFunction, so no function counts as both or neither.
            switch (function)
            {
                case DeviceFunction.LoopbackTest:
                    return true;
                case DeviceFunction.DigitalBitRead:
                    return true;
                case DeviceFunction.DigitalInputRead:
                    return true;
                case DeviceFunction.AnalogConfigRead:
                    return true;
                case DeviceFunction.AnalogInputRead:
                    return true;
                case DeviceFunction.DigitalConfigWrite:
                    return false;
                case DeviceFunction.AnalogConfigWrite:
                    return false;
                case DeviceFunction.MultiDigitalWrite:
                    return false;
                case DeviceFunction.MultiAnalogWrite:
                    return false;
                case DeviceFunction.AnarogConfigReadExtension:
                    return true;
                case DeviceFunction.MultiAnalogWriteExtension:
                    return false;
                case DeviceFunction.ParamConfigRead:
                    return true;
                case DeviceFunction.ParamConfigWrite:
                    return false;
                case DeviceFunction.MultiParamWrite:
                    return false;
                case DeviceFunction.RealDataRead:
                    return true;
                default:
                    throw new InvalidEnumArgumentException("function", (int)function, function.GetType());
            }
        }

        /// <summary>
        /// 書込ファンクションかどうかを返す。
        /// </summary>
        /// <param name="function">ファンクション。</param>
        /// <returns></returns>
        public static bool IsWriteFunction(this DeviceFunction function)
        {
            // Mirror of IsReadFunction: true only for the seven write members. The two switches
            // must be kept in step when a member is added.
            switch (function)
            {
                case DeviceFunction.LoopbackTest:
                    return false;
                case DeviceFunction.DigitalBitRead:
                    return false;
                case DeviceFunction.DigitalInputRead:
                    return false;
                case DeviceFunction.AnalogConfigRead:
                    return false;
                case DeviceFunction.AnalogInputRead:
                    return false;
                case DeviceFunction.DigitalConfigWrite:
                    return true;
                case DeviceFunction.AnalogConfigWrite:
                    return true;
                case DeviceFunction.MultiDigitalWrite:
                    return true;
                case DeviceFunction.MultiAnalogWrite:
                    return true;
                case DeviceFunction.AnarogConfigReadExtension:
                    return false;
                case DeviceFunction.MultiAnalogWriteExtension:
                    return true;
                case DeviceFunction.ParamConfigRead:
                    return false;
                case DeviceFunction.ParamConfigWrite:
                    return true;
                case DeviceFunction.MultiParamWrite:
                    return true;
                case DeviceFunction.RealDataRead:
                    return false;
                default:
                    throw new InvalidEnumArgumentException("function", (int)function, function.GetType());
            }
        }
    }
}
