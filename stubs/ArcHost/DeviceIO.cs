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
        private static readonly IConfigDataCell[] NoSelectors = new IConfigDataCell[0];
        private readonly Dictionary<IConfigDataCell, IConfigDataCell[]> _selectors = new Dictionary<IConfigDataCell, IConfigDataCell[]>();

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
        /// プログラムの表のセルを、読み書きの前にその表のパターン番号のセルを書き込むようにします。
        /// steps の各ステップのセルは、さらにそのステップの最初のセル（ステップ番号）を書き込んでから読み書きします。
        /// </summary>
        /// <param name="table">パターン番号のセルを持つプログラムの表。</param>
        /// <param name="steps">ステップ番号ごとのセル。ないときは null。</param>
        public void Select(ConfigDataProgramTable table, Dictionary<short, IEnumerable<IConfigDataCell>> steps)
        {
            var pattern = new[] { table.PatternCell };
            foreach (var cell in table.Rows.List.SelectMany(row => table.Cols.List.Select(col => table[col, row])).Where(r => r != null))
            {
                this._selectors[cell] = pattern;
            }

            foreach (var step in steps ?? new Dictionary<short, IEnumerable<IConfigDataCell>>())
            {
                var selectors = new[] { table.PatternCell, step.Value.First() };
                foreach (var cell in step.Value.Skip(1))
                {
                    this._selectors[cell] = selectors;
                }
            }
        }

        /// <summary>
        /// 読み込みのファンクションを持つセルを機器から読み込み、並びの順に値にします。
        /// Select したセルは、パターン・ステップを選ぶセルを書き込んでから読み込みます。
        /// </summary>
        /// <returns>読み込んだセルの数。</returns>
        public int Read(IEnumerable<IConfigDataCell> cells)
        {
            var readable = cells.Where(r => r != null && r.ReferenceCode >= 0 && r.Functions.Any(f => f.IsReadFunction())).Distinct().ToList();
            var datas = new Dictionary<IConfigDataCell, byte[]>();

            foreach (var window in readable.GroupBy(this.GetSelectors))
            {
                this.WriteCells(window.Key);
                foreach (var group in window.GroupBy(r => r.Functions.First(f => f.IsReadFunction())))
                {
                    var received = new Dictionary<int, byte[]>();
                    var codes = group.Select(r => r.ReferenceCode).Distinct().Select(r => new CommandCode(r, new byte[0]));
                    foreach (var command in CommandBuilder.CreateCommand(this._slave, group.Key, codes))
                    {
                        foreach (var data in this.ReadCommand(group.Key, command))
                        {
                            received[data.Key] = data.Value;
                        }
                    }

                    foreach (var cell in group)
                    {
                        datas[cell] = received[cell.ReferenceCode];
                    }
                }
            }

            foreach (var cell in readable)
            {
                cell.SetCommand(datas[cell]);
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
        /// セルの値を機器に書き込みます。Select したセルは、パターン・ステップを選ぶセルを書き込んでから書き込みます。
        /// </summary>
        public void Write(IEnumerable<IConfigDataCell> cells)
        {
            foreach (var window in cells.GroupBy(this.GetSelectors))
            {
                this.WriteCells(window.Key);
                this.WriteCells(window);
            }
        }

        private IConfigDataCell[] GetSelectors(IConfigDataCell cell)
        {
            IConfigDataCell[] selectors;
            return this._selectors.TryGetValue(cell, out selectors) ? selectors : NoSelectors;
        }

        /// <summary>
        /// セルの値を機器に書き込みます。複数書き込みのファンクションを持つセルはまとめて書き込みます。
        /// </summary>
        private void WriteCells(IEnumerable<IConfigDataCell> cells)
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
