/*
 * Builds raw request frames for a slave device from CommandCode entries, without adding any check
 * value. Functions that address one item go through the single-command CreateCommand, which
 * returns a fixed six-byte frame. Functions in the multi list are sorted by ReferenceNo and
 * grouped by the chained extension calls. Each group then becomes one frame from a read,
 * analog-write or digital-write builder chosen by the function. The multi builders start every
 * frame with the slave number, the function code, two address bytes from the group's first entry
 * and a two-byte count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorroRio.Communication.Extentions;

namespace NorroRio.Communication
{
    /// <summary>
    /// クラス：コマンド作成・クラス
    /// </summary>
    public static class CommandBuilder
    {
        /// <summary>
        /// データ分割数を取得する。初期値64
        /// </summary>
        public static int DataDivideSpan
        {
            // A constant; the value is fed to Divide in the grouping pipeline of the multi-command
            // CreateCommand.
            get { return 64; }
        }

        /// <summary>
        /// int型のデータから、デジタルデータを作成する。
        /// </summary>
        /// <param name="datas">データ</param>
        /// <returns>デジタルデータ</returns>
        private static IEnumerable<byte> CreateDigitalData(IEnumerable<int> datas)
        {
            // Any value above zero counts as on; zero and negative values count as off.
            return CreateDigitalData(datas.Select(r => r > 0));
        }

        /// <summary>
        /// short型のデータから、デジタルデータを作成する。
        /// </summary>
        /// <param name="datas">データ</param>
        /// <returns>デジタルデータ</returns>
        private static IEnumerable<byte> CreateDigitalData(IEnumerable<short> datas)
        {
            return CreateDigitalData(datas.Select(r => r > 0));
        }

        /// <summary>
        /// バイト型のデータから、デジタルデータを作成する。
        /// </summary>
        /// <param name="datas">データ</param>
        /// <returns>デジタルデータ</returns>
        private static IEnumerable<byte> CreateDigitalData(IEnumerable<byte> datas)
        {
            // Bytes are never negative, so any nonzero byte counts as on.
            return CreateDigitalData(datas.Select(r => r > 0));
        }

        /// <summary>
        /// デジタルデータから、デジタル書き込みコマンドの書き込みデータを作成する。
        /// </summary>
        /// <param name="datas">デジタルデータ</param>
        /// <returns>可変長の書き込みデータ</returns>
        private static IEnumerable<byte> CreateDigitalData(IEnumerable<bool> datas)
        {
            // Packs the flags eight per byte, least significant bit first: the flag at position
            // index sets bit 2^index. Example: true, false, true gives 0x05. Ten flags give two
            // bytes, the second holding flags 8 and 9 in its two low bits.
            byte value = 0;
            Int32 index = 0;

            foreach (var data in datas)
            {
                if (data)
                {
                    Byte bit = (Byte)Math.Pow(2, index);
                    value |= bit;
                }

                index++;

                if (index >= 8)
                {
                    yield return value;

                    index = 0;
                    value = 0;
                }
            }

            // A partial final byte is still emitted with its unused high bits zero; an empty input
            // yields no bytes.
            if (index > 0)
            {
                yield return value;
            }
        }

        /// <summary>
        /// コマンドを作成する。
        /// </summary>
        /// <param name="slave">スレーブ No.を指定</param>
        /// <param name="func">ファンクションを指定</param>
        /// <param name="commands">CommandCodeを指定。ただし、ReferenceNo.はすべて同じアドレスを照会するもの</param>
        /// <returns>各コマンドを生成するIEnumerable</returns>
        public static IEnumerable<byte[]> CreateCommand(Byte slave, DeviceFunction func, IEnumerable<CommandCode> commands)
        {
            // Because this method is an iterator, none of this code, including the switch, runs
            // until the result is enumerated, and each enumeration rebuilds the frames.
            switch (func)
            {
                case DeviceFunction.DigitalBitRead:
                case DeviceFunction.DigitalInputRead:
                case DeviceFunction.AnalogConfigRead:
                case DeviceFunction.AnalogInputRead:
                case DeviceFunction.MultiDigitalWrite:
                case DeviceFunction.MultiAnalogWrite:
                case DeviceFunction.AnarogConfigReadExtension:
                case DeviceFunction.MultiAnalogWriteExtension:
                case DeviceFunction.ParamConfigRead:
                case DeviceFunction.ParamConfigWrite:
                case DeviceFunction.MultiParamWrite:
                case DeviceFunction.RealDataRead:
                    break;

                // 上記以外は、1コマンドずつ生成する。
                default:
                    // Functions outside the list produce one frame per CommandCode, in input
                    // order, with no grouping.
                    foreach (var command in commands)
                    {
                        yield return CreateCommand(slave, func, command);
                    }
                    yield break;
            }

            // The query is lazy and runs in the loop below. Each element of divCmds is one group
            // of CommandCode handed to a builder, which takes the start address from the group's
            // first entry and the count from the group's size.
            var divCmds = 
                commands
                    .OrderBy(r => r.ReferenceNo)                                // 生成コマンドをReferenceNoで並び替える。
                    .Differences(r => r.ReferenceNo)                            // ReferenceNoの差分を生成する。
                    .Split((r, index) => r.Item2 != 1)                          // ReferenceNoの差分が1でないところで分割する。
                    .Select(r => r.Select(r2 => r2.Item1))                      // Tupleから元のCommandCodeに戻す。
                    .Select(r => r.Divide(DataDivideSpan))                      // DataDivideSpanでコマンドを分割する。
                    .SelectMany(r => r.Divide(1))                               // 1つずつコマンド列を生成することでDataDivideSpanの最大値は256以上となる。
                    .SelectMany(r => r)
                    ;

            // ParamConfigWrite and MultiParamWrite share the analog multi-write layout. The read
            // functions, including ParamConfigRead and RealDataRead, fall to the six-byte read
            // layout.
            Func<byte, DeviceFunction, IEnumerable<CommandCode>, byte[]> builder = null;
            switch (func)
            {
                case DeviceFunction.MultiAnalogWrite:
                case DeviceFunction.MultiAnalogWriteExtension:
                case DeviceFunction.ParamConfigWrite:
                case DeviceFunction.MultiParamWrite:
                    builder = CreateMultiAnalogWriteCommand;
                    break;

                case DeviceFunction.MultiDigitalWrite:
                    builder = CreateMultiDigitalWriteCommand;
                    break;

                default:
                    builder = CreateReadCommand;
                    break;
            }

            foreach (var divCmd in divCmds)
            {
                yield return builder(slave, func, divCmd);
            }
        }

        /// <summary>
        /// 読み込みコマンドを作成する。
        /// </summary>
        /// <param name="slave">スレーブ No.を指定</param>
        /// <param name="func">ファンクションを指定</param>
        /// <param name="commands">CommandCodeを指定。ただし、ReferenceNo.はすべて同じアドレスを照会するもの</param>
        /// <returns>各コマンドを生成するIEnumerable</returns>
        private static byte[] CreateReadCommand(Byte slave, DeviceFunction func, IEnumerable<CommandCode> commands)
        {
            // perform
            Int32 count = commands.Count();
            // Frame layout: slave, function code, start address, count, with no data part. The
            // group must be non-empty, since First throws on an empty sequence.
            Byte[] command = new Byte[6];

            // Slave
            command[0] = slave;

            // Func
            command[1] = func.GetFunctionCode();

            // CommandCode
            CommandCode firstCommand = commands.First();
            byte[] commandCode = firstCommand.GetReferenceCommand(func);

            // The two reference bytes are written in the reverse of the order in which
            // GetReferenceCommand returns them.
            command[2] = commandCode[1];
            command[3] = commandCode[0];

            // No
            byte[] dataNoCommand = BitConverter.GetBytes((short)count);
            // On a little-endian host BitConverter puts the low byte at [0], so this writes the
            // count high byte first; a count of 10 gives 0x00, 0x0A.
            command[4] = dataNoCommand[1];
            command[5] = dataNoCommand[0];

            return command;
        }

        /// <summary>
        /// アナログの複数書き込みコマンドを作成する。
        /// </summary>
        /// <param name="slave">スレーブ No.を指定</param>
        /// <param name="func">ファンクションを指定</param>
        /// <param name="commands">CommandCodeを指定。ただし、ReferenceNo.はすべて同じアドレスを照会するもの</param>
        /// <returns>各コマンドを生成するIEnumerable</returns>
        private static byte[] CreateMultiAnalogWriteCommand(Byte slave, DeviceFunction func, IEnumerable<CommandCode> commands)
        {
            // perform
            Int32 count = commands.Count();
            // Every entry contributes GetDataLength() bytes. Example: three entries with a data
            // length of 2 give 6 data bytes and a 13-byte frame, with 6 in the seventh byte. The
            // byte cast keeps only the low eight bits of the length.
            Int32 datalength = count * func.GetDataLength();
            Byte[] command = new Byte[7 + datalength];            

            // Slave
            command[0] = slave;

            // Func
            command[1] = func.GetFunctionCode();

            // CommandCode
            CommandCode firstCommand = commands.First();
            byte[] commandCode = firstCommand.GetReferenceCommand(func);

            command[2] = commandCode[1];
            command[3] = commandCode[0];

            // No
            byte[] dataNoCommand = BitConverter.GetBytes((short)count);
            command[4] = dataNoCommand[1];
            command[5] = dataNoCommand[0];

            // Length
            command[6] = (byte)datalength;

            // Write data
            int position = 7;
            // Each entry's Data is copied from its start for exactly the function's data length,
            // so Data must hold at least that many bytes or the copy throws
            // IndexOutOfRangeException.
            int length = 0, i = 0;
            foreach (var command2 in commands)
            {
                length = func.GetDataLength();

                for (i = 0; i < length; i++)
                {
                    command[position + i] = command2.Data[i];
                }

                position += length;
            }

            return command;
        }

        /// <summary>
        /// デジタルの複数書き込みコマンドを作成する。
        /// </summary>
        /// <param name="slave">スレーブ No.を指定</param>
        /// <param name="func">ファンクションを指定</param>
        /// <param name="commands">CommandCodeを指定。ただし、ReferenceNo.はすべて同じアドレスを照会するもの</param>
        /// <returns>各コマンドを生成するIEnumerable</returns>
        private static byte[] CreateMultiDigitalWriteCommand(Byte slave, DeviceFunction func, IEnumerable<CommandCode> commands)
        {
            // perform
            Int32 count = commands.Count();
            // One data byte per started group of eight flags, which is count divided by 8 rounded
            // up: ten entries give 2 data bytes and a 9-byte frame.
            Int32 datalength = count / 8 + (count % 8 == 0 ? 0 : 1);
            Byte[] command = new Byte[7 + datalength];

            // Slave
            command[0] = slave;

            // Func
            command[1] = func.GetFunctionCode();

            // CommandCode
            CommandCode firstCommand = commands.First();
            byte[] commandCode = firstCommand.GetReferenceCommand(func);

            command[2] = commandCode[1];
            command[3] = commandCode[0];

            // No
            byte[] dataNoCommand = BitConverter.GetBytes((short)count);
            command[4] = dataNoCommand[1];
            command[5] = dataNoCommand[0];

            // Length
            command[6] = (byte)datalength;

            // Write data
            var datas = CreateDigitalData
            (
                commands.Select(r => BitConverter.ToInt16(r.Data, 0))
            );

            // Each entry's first two Data bytes are read as a short in host byte order, and a
            // positive value switches that flag on. CreateDigitalData yields exactly the
            // datalength bytes computed above, so these writes stay inside the array.
            int position = 7;
            foreach (var data in datas)
            {
                command[position] = data;
                position++;
            }

            return command;
        }

        /// <summary>
        /// コマンドを作成する。
        /// </summary>
        /// <param name="slave">スレーブ No.を指定</param>
        /// <param name="func">ファンクションを指定</param>
        /// <param name="command">CommandCodeを指定。</param>
        /// <returns>生成されたコマンドを格納したByte配列</returns>
        public static byte[] CreateCommand(Byte slave, DeviceFunction func, CommandCode command)
        {
            // perform
            int dataNo = 1;
            // The single-command frame is always six bytes; functions not named in the switch
            // below keep zeros in bytes 4 and 5.
            Byte[] commands = new Byte[6];

            // Slave
            commands[0] = slave;

            // Func
            commands[1] = func.GetFunctionCode();

            // CommandCode
            if (func != DeviceFunction.LoopbackTest)
            {
                // Address bytes come from the command in reversed order, as in the multi-command
                // builders.
                var commandCode = command.GetReferenceCommand(func);
                commands[2] = commandCode[1];
                commands[3] = commandCode[0];
            }
            else
            {
                // LoopbackTest carries no address, so the command's reference is not consulted
                // here.
                commands[2] = 0x00;
                commands[3] = 0x00;
            }

            // data No.
            switch (func)
            {
                // Device No.を設定
                case DeviceFunction.DigitalBitRead:
                case DeviceFunction.DigitalInputRead:
                case DeviceFunction.AnalogConfigRead:
                case DeviceFunction.AnalogInputRead:
                    // Read functions ask for exactly one item, with the count encoded as in the
                    // multi builders: 0x00, 0x01 on a little-endian host.
                    byte[] dataNoCommand = BitConverter.GetBytes((short)dataNo);
                    commands[4] = dataNoCommand[1];
                    commands[5] = dataNoCommand[0];
                    break;

                // データを設定
                case DeviceFunction.AnalogConfigWrite:
                case DeviceFunction.LoopbackTest:
                    // The first two Data bytes are sent unchanged as the value, so Data needs at
                    // least two bytes.
                    commands[4] = command.Data[0];
                    commands[5] = command.Data[1];
                    break;

                // デジタルは見た目上はON(0xff00)/OFF(0x0000)のみ扱う。
                case DeviceFunction.DigitalConfigWrite:
                    // Each Data byte maps on its own: 0x01 becomes 0xFF and any other value
                    // becomes 0x00, so Data 0x01, 0x00 is sent as 0xFF, 0x00.
                    commands[4] = command.Data[0] == 0x01 ? (byte)0xff : (byte)0x00;
                    commands[5] = command.Data[1] == 0x01 ? (byte)0xff : (byte)0x00;
                    break;
            }

            return commands;
        }
    }
}
