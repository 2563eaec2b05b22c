// ProjectARC（設定ソフトウェア本体）の代わりとなるホストの一部です。セルとパラメーターを機器と読み書きします。
using System;
using System.Collections.Generic;
using System.Linq;
using NorroRio.Communication;
using NorroRio.ProjectARC.Configure.ConfigDataSet;

namespace ArcHost
{
    /// <summary>
    /// 通信でセルの値を機器と読み書きします。コマンドは CommandBuilder でまとめます。
    /// </summary>
    public class DeviceIO
    {
        private readonly ICommunication _com;
        private readonly byte _slave;

        /// <summary>
        /// 読み書きを初期化します。
        /// </summary>
        /// <param name="com">通信。</param>
        /// <param name="slave">スレーブアドレス。</param>
        public DeviceIO(ICommunication com, byte slave)
        {
            this._com = com;
            this._slave = slave;
        }

        /// <summary>
        /// 読み込みのファンクションを持つセルを、並びの順に機器から読み込んで値にします。
        /// </summary>
        /// <returns>読み込んだセルの数。</returns>
        public int Read(IEnumerable<IConfigDataCell> cells)
        {
            var readable = cells.Where(r => r != null && r.ReferenceCode >= 0 && r.Functions.Any(f => f.IsReadFunction())).Distinct().ToList();
            var datas = new Dictionary<Tuple<DeviceFunction, int>, byte[]>();

            foreach (var group in readable.GroupBy(r => r.Functions.First(f => f.IsReadFunction())))
            {
                var codes = group.Select(r => r.ReferenceCode).Distinct().Select(r => new CommandCode(r, new byte[0]));
                foreach (var command in CommandBuilder.CreateCommand(this._slave, group.Key, codes))
                {
                    foreach (var data in this.ReadCommand(group.Key, command))
                    {
                        datas[Tuple.Create(group.Key, data.Key)] = data.Value;
                    }
                }
            }

            foreach (var cell in readable)
            {
                cell.SetCommand(datas[Tuple.Create(cell.Functions.First(f => f.IsReadFunction()), cell.ReferenceCode)]);
            }

            return readable.Count;
        }

        /// <summary>
        /// リファレンス番号をひとつ読み込みます。
        /// </summary>
        /// <returns>受信データ（レジスタは上位バイトから2バイト、ビットは下位バイトから2バイト）。</returns>
        public byte[] Read(DeviceFunction function, int referenceNo)
        {
            return this.ReadCommand(function, CommandBuilder.CreateCommand(this._slave, function, new CommandCode(referenceNo, new byte[0])))[referenceNo];
        }

        /// <summary>
        /// セルの値を機器に書き込みます。複数書き込みのファンクションを持つセルはまとめて書き込みます。
        /// </summary>
        public void Write(IEnumerable<IConfigDataCell> cells)
        {
            var writable = cells.Where(r => r.ReferenceCode >= 0 && r.Functions.Any(f => f.IsWriteFunction()))
                                .GroupBy(r => r.ReferenceCode).Select(r => r.Last());

            foreach (var group in writable.GroupBy(r => r.Functions.Where(f => f.IsWriteFunction())
                                                            .OrderBy(f => f == DeviceFunction.MultiAnalogWrite || f == DeviceFunction.MultiDigitalWrite ? 0 : 1)
                                                            .First()))
            {
                var codes = group.Select(r => new CommandCode(r.ReferenceCode, r.GetCommand()));
                foreach (var command in CommandBuilder.CreateCommand(this._slave, group.Key, codes))
                {
                    this._com.CommProcess(command, 8);
                }
            }
        }

        private Dictionary<int, byte[]> ReadCommand(DeviceFunction function, byte[] command)
        {
            int start = (command[2] << 8 | command[3]) + function.GetRelativeNum();
            int count = command[4] << 8 | command[5];
            bool isBit = function == DeviceFunction.DigitalBitRead || function == DeviceFunction.DigitalInputRead;
            int length = isBit ? (count + 7) / 8 : count * function.GetDataLength();

            byte[] receive = this._com.CommProcess(command, 5 + length);
            var result = new Dictionary<int, byte[]>();

            for (int i = 0; i < count; i++)
            {
                result[start + i] = isBit
                    ? new byte[] { (byte)((receive[3 + i / 8] >> (i % 8)) & 1), 0 }
                    : receive.Skip(3 + i * 2).Take(2).ToArray();
            }

            return result;
        }
    }
}
