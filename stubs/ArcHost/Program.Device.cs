// ProjectARC（設定ソフトウェア本体）の代わりとなるホストの一部です。機器と通信するコマンド（検索・形式確認・読み書き・
// 編集・CSV・印刷・記録）を、プラグインの IDevice・IConfigure・IRecorder と 001 の通信クラスで実行します。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NorroRio.Communication;
using NorroRio.Communication.Protocol;
using NorroRio.ProjectARC;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.Controls.ProgramGraph;
using NorroRio.ProjectARC.Controls.ThreeStateTreeView;
using NorroRio.ProjectARC.Operation.Communication;
using NorroRio.ProjectARC.Recorder;
using NorroRio.ProjectARC.Recorder.Recording;

namespace ArcHost
{
    /// <summary>
    /// 機器と通信するコマンドです。
    /// </summary>
    public static partial class Program
    {
        /// <summary>
        /// LINK（tcp:HOST:PORT | serial:PORT[:BAUD[:rtu|ascii]] | usb:ADDRESS）の通信を作成します。
        /// </summary>
        public static ICommunication CreateLink(string link, int timeout, int retryCount)
        {
            var parts = link.Split(':');
            switch (parts[0])
            {
                case "tcp":
                    return new Ethernet(new ModbusTCPProtocol(), parts[1], int.Parse(parts[2]), timeout, retryCount);
                case "serial":
                    IProtocol protocol = parts.Length > 3 && parts[3] == "ascii" ? (IProtocol)new ModbusASCIIProtocol() : new ModbusRTUProtocol();
                    return new Serial(protocol, parts[1], parts.Length > 2 ? int.Parse(parts[2]) : 9600, Parity.None, 8, StopBits.One, timeout, retryCount);
                case "usb":
                    return new USB(new USBProtocol(), int.Parse(parts[1]), (uint)timeout, retryCount);
                default:
                    throw new ArgumentException("LINK: " + link);
            }
        }

        private static ICommunication OpenLink(IDevice device, string link)
        {
            var com = CreateLink(link, device.DefaultTimeout, device.DefaultRetryCount);
            com.Open(false);
            return com;
        }

        private static int Scan(IDeviceFactory factory, string link, byte first, byte last)
        {
            // 検索の情報はデバイスから得る。デバイスはウィザードの既定の形式コードで作る。
            IScanable scanable = factory.Create(factory.GetWizard(factory.GetSupportedDevices().First().Key).CreateCode()).CreateScanable();
            var codes = Enumerable.Range(scanable.ScanCommand.ReferenceNo, scanable.ReadCount).Select(r => new CommandCode(r, scanable.ScanCommand.Data));
            int found = 0;

            using (var com = CreateLink(link, 500, 0))
            {
                com.Open(false);
                for (int slave = first; slave <= last; slave++)
                {
                    string model;
                    try
                    {
                        byte[] command = CommandBuilder.CreateCommand((byte)slave, scanable.Function, codes).First();
                        if (scanable.ValidateScanReceive(com.CommProcess(command, 5 + 2 * scanable.ReadCount), out model))
                        {
                            Console.WriteLine("slave {0}: {1}", slave, model);
                            found++;
                        }
                    }
                    catch (CommErrorException)
                    {
                    }
                }
            }

            Console.WriteLine("found: {0}", found);
            return found > 0 ? 0 : 1;
        }

        private static int Check(IDeviceFactory factory, string code, string link)
        {
            IDevice device = CreateDevice(factory, code);
            if (device == null)
            {
                return 1;
            }

            string model;
            using (var com = CreateLink(link, device.DefaultTimeout, device.DefaultRetryCount))
            {
                bool result = device.ValidateModelBeforeComm(com, _slave, out model);
                Console.WriteLine("ValidateModelBeforeComm: {0} (device model \"{1}\")", result, model);
                Console.WriteLine("ValidateMatchModelCode: {0}", device.ValidateMatchModelCode(model));
                Console.WriteLine("ValidateReadableModelCode: {0}", device.ValidateReadableModelCode(model));
                return result ? 0 : 1;
            }
        }

        private static int Read(IDeviceFactory factory, string code, string link)
        {
            IConfigure device;
            var dataSet = GetData(factory, code, link, out device);
            if (dataSet == null)
            {
                return 1;
            }

            foreach (var node in dataSet.Nodes)
            {
                PrintNode(node, 0, true);
            }

            foreach (var table in GetTables(dataSet).OfType<ConfigDataProgramTable>().Where(r => r.GetDefaultStepInfos != null))
            {
                var steps = table.GetDefaultStepInfos();
                using (var com = OpenLink((IDevice)device, link))
                {
                    var io = new DeviceIO(com, _slave);
                    io.Select(table, steps);
                    io.Read(steps.Values.SelectMany(r => r));
                }

                foreach (var step in steps)
                {
                    Console.WriteLine("{0} default step {1}: {2}", table.Name, step.Key, string.Join(" | ", step.Value.Select(r => GetText(r, r.GetValue()))));
                }
            }

            return 0;
        }

        private static int Write(IDeviceFactory factory, string code, string link, IEnumerable<string> assignments)
        {
            return Change(factory, code, link, dataSet =>
            {
                var cells = new List<IConfigDataCell>();
                foreach (var assignment in assignments)
                {
                    var pair = assignment.Split(new[] { '=' }, 2);
                    var cell = FindCell(dataSet, pair[0]);
                    if (!cell.SetValue(ParseValue(cell, pair[1])))
                    {
                        Console.WriteLine("refused: {0} (the cell's rule does not accept it); nothing written", assignment);
                        return null;
                    }

                    Console.WriteLine("set: {0} = {1}", pair[0], GetText(cell, cell.GetValue()));
                    cells.Add(cell);
                }

                return cells;
            });
        }

        private static int Edit(IDeviceFactory factory, string code, string link, string path)
        {
            return Change(factory, code, link, dataSet =>
            {
                var cell = FindCell(dataSet, path);
                var editor = cell.CreateEditor();
                Console.WriteLine("editor: {0}, value: {1}", editor.GetType().Name, GetText(cell, cell.GetValue()));
                if (ShowDialog(path, new[] { editor }, () => SetEditorValue(editor, cell.GetValue())) != DialogResult.OK)
                {
                    return null;
                }

                object value = GetEditorValue(editor);
                if (value == null || !cell.SetValue(value))
                {
                    Console.WriteLine("refused: {0} (the cell's rule does not accept it); nothing written", value ?? "(fixed cell)");
                    return null;
                }

                return new[] { cell };
            });
        }

        /// <summary>
        /// 機器から読み込んだ設定データのセルを set で設定し、設定したセルと、その変更で値が変わったセルを書き込みます。
        /// set が null を返したときは何も書き込みません。
        /// </summary>
        private static int Change(IDeviceFactory factory, string code, string link, Func<ConfigDataSet, IEnumerable<IConfigDataCell>> set)
        {
            IDevice device = CreateDevice(factory, code);
            if (device == null)
            {
                return 1;
            }

            var dataSet = ((IConfigure)device).GetData();
            using (var com = OpenLink(device, link))
            {
                var io = new DeviceIO(com, _slave);
                ReadAll(io, dataSet);
                var before = GetAllCells(dataSet).ToDictionary(r => r, r => r.GetCommand());
                var cells = set(dataSet);
                if (cells == null)
                {
                    return 1;
                }

                var changed = cells.Concat(before.Where(r => !r.Value.SequenceEqual(r.Key.GetCommand())).Select(r => r.Key)).Distinct().ToList();
                SelectPrograms(io, dataSet);
                io.Write(changed);
                foreach (var cell in changed)
                {
                    Console.WriteLine("written: {0} = {1}", cell.ReferenceCode, GetText(cell, cell.GetValue()));
                }
            }

            return 0;
        }

        private static int Csv(IDeviceFactory factory, string code, string link, string file)
        {
            IConfigure device;
            var dataSet = GetData(factory, code, link, out device);
            if (dataSet == null)
            {
                return 1;
            }

            File.WriteAllText(file, device.GetCsv(dataSet));
            Console.WriteLine("csv: {0}", file);
            return 0;
        }

        private static int Print(IDeviceFactory factory, string code, string link, string prefix)
        {
            IConfigure device;
            var dataSet = GetData(factory, code, link, out device);
            if (dataSet == null)
            {
                return 1;
            }

            var document = device.GetPrintDocument(dataSet);
            var controller = new PngPrintController(prefix);
            document.PrintController = controller;
            document.Print();
            Console.WriteLine("pages: {0}", controller.PageCount);
            return 0;
        }

        private static int Record(IDeviceFactory factory, string code, string link, int count)
        {
            IDevice device = CreateDevice(factory, code);
            if (device == null)
            {
                return 1;
            }

            using (var com = OpenLink(device, link))
            {
                var io = new DeviceIO(com, _slave);
                for (int i = 1; i <= count; i++)
                {
                    if (i > 1)
                    {
                        Thread.Sleep(device.DefaultUpdateCycle);
                    }

                    foreach (var parameter in ((IRecorder)device).SupportedParameters)
                    {
                        var primaryDatas = new Dictionary<IParameterInfo, object>();
                        foreach (var primary in parameter.PrimaryParameters)
                        {
                            primaryDatas[primary] = primary.Converter(io.Read(primary.Function, primary.ReferenceNo), primaryDatas);
                        }

                        object value = parameter.Converter(io.Read(parameter.Function, parameter.ReferenceNo), primaryDatas);
                        var alarms = parameter.Alarms.Select(alarm => string.Format("{0}={1} {2}", alarm.Name,
                            io.Read(alarm.Function, alarm.ReferenceNo)[0] == 1 ? "ON" : "off",
                            alarm.Status.Converter(io.Read(alarm.Status.Function, alarm.Status.ReferenceNo)).Name));

                        Console.WriteLine("{0} {1}={2} ({3}) {4}", i, parameter.Name, Convert.ToString(value, CultureInfo.InvariantCulture),
                            parameter.GetStatus(value, primaryDatas), string.Join(", ", alarms));
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// 設定データを作ります。LINK があれば機器から読み込みます。
        /// </summary>
        private static ConfigDataSet GetData(IDeviceFactory factory, string code, string link, out IConfigure configure)
        {
            IDevice device = CreateDevice(factory, code);
            configure = device as IConfigure;
            if (device == null)
            {
                return null;
            }

            var dataSet = configure.GetData();
            if (link != null)
            {
                using (var com = OpenLink(device, link))
                {
                    ReadAll(new DeviceIO(com, _slave), dataSet);
                }
            }

            return dataSet;
        }

        /// <summary>
        /// 設定データのすべてのセルを読み込みます。依存されるセル（表の ExistCells）を先に読みます。
        /// 読み込みで増えたセル（ステップ数で増える列など）も、なくなるまで読みます。
        /// </summary>
        private static int ReadAll(DeviceIO io, ConfigDataSet dataSet)
        {
            var done = new HashSet<IConfigDataCell>();
            int count = 0;
            while (true)
            {
                var cells = GetAllCells(dataSet).Where(r => !done.Contains(r)).ToList();
                if (cells.Count == 0)
                {
                    return count;
                }

                SelectPrograms(io, dataSet);
                count += io.Read(cells);
                done.UnionWith(cells);
            }
        }

        /// <summary>
        /// プログラムの表のセルを、その表のパターン（ステップの表ではさらにステップ）を選んでから読み書きするようにします。
        /// </summary>
        private static void SelectPrograms(DeviceIO io, ConfigDataSet dataSet)
        {
            foreach (var table in GetTables(dataSet).OfType<ConfigDataProgramTable>().Where(r => r.PatternCell != null))
            {
                io.Select(table, table.isStepsTable && table.GetStepInfos != null ? table.GetStepInfos() : null);
            }
        }

        private static IEnumerable<ConfigDataTable> GetTables(ConfigDataSet dataSet)
        {
            Func<TreeNode, IEnumerable<TreeNode>> flatten = null;
            flatten = node => new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(flatten));
            return dataSet.Nodes.SelectMany(flatten).Select(r => ((ThreeTreeNode)r).Item).OfType<ConfigDataTable>();
        }

        private static IEnumerable<IConfigDataCell> GetAllCells(ConfigDataSet dataSet)
        {
            var tables = GetTables(dataSet).ToList();
            var dependencies = tables.Where(r => r.ExistCells != null).SelectMany(r => r.ExistCells());
            var cells = tables.SelectMany(table => table.Rows.List.SelectMany(row => table.Cols.List.Select(col => table[col, row])));
            return dependencies.Concat(cells).Where(r => r != null).Distinct();
        }

        /// <summary>
        /// TABLE/ROW/COL（表・行・列の名前）の、編集できるセルを探します。
        /// </summary>
        private static IConfigDataCell FindCell(ConfigDataSet dataSet, string path)
        {
            var names = path.Split('/');
            var table = GetTables(dataSet).First(r => r.Name == names[0]);
            var row = table.Rows[names[1]];
            var col = table.Cols[names[2]];
            var cell = table[col, row];
            if (cell == null)
            {
                throw new ArgumentException("no cell: " + path);
            }

            if (!row.AllowEditing || !col.AllowEditing)
            {
                throw new ArgumentException("not editable: " + path);
            }

            return cell;
        }

        /// <summary>
        /// 文字（表示文字、列挙型の名前、数値）をセルの値の型にします。
        /// </summary>
        private static object ParseValue(IConfigDataCell cell, string text)
        {
            if (cell.DataMap != null)
            {
                foreach (System.Collections.DictionaryEntry entry in cell.DataMap)
                {
                    if (text == Convert.ToString(entry.Value))
                    {
                        return entry.Key;
                    }
                }
            }

            if (cell.ValueType.IsEnum)
            {
                return Enum.Parse(cell.ValueType, text, true);
            }

            if (cell.ValueType == typeof(EndCellObject))
            {
                return new EndCellObject { Value = decimal.Parse(text, CultureInfo.InvariantCulture) };
            }

            return Convert.ChangeType(text, cell.ValueType, CultureInfo.InvariantCulture);
        }

        private static void SetEditorValue(Control editor, object value)
        {
            if (editor is NumericUpDown)
            {
                var numeric = (NumericUpDown)editor;
                numeric.Value = Math.Max(numeric.Minimum, Math.Min(numeric.Maximum, Convert.ToDecimal(value)));
            }
            else if (editor is ComboBox)
            {
                ((ComboBox)editor).SelectedValue = value;
            }
            else if (editor is EndCellObjectEditor)
            {
                ((EndCellObjectEditor)editor).Value = (EndCellObject)value;
            }
        }

        private static object GetEditorValue(Control editor)
        {
            if (editor is NumericUpDown)
            {
                return ((NumericUpDown)editor).Value;
            }

            if (editor is ComboBox)
            {
                return ((ComboBox)editor).SelectedValue;
            }

            if (editor is EndCellObjectEditor)
            {
                return ((EndCellObjectEditor)editor).Value;
            }

            return null;
        }

        /// <summary>
        /// 印刷するページを PNG ファイル（PREFIX-1.png ...）にする印刷コントローラーです。
        /// </summary>
        private class PngPrintController : PrintController
        {
            private readonly string _prefix;
            private Bitmap _page;

            public PngPrintController(string prefix)
            {
                this._prefix = prefix;
            }

            public int PageCount { get; private set; }

            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                this._page = new Bitmap(e.PageBounds.Width, e.PageBounds.Height);
                this._page.SetResolution(100, 100);
                var graphics = Graphics.FromImage(this._page);
                graphics.Clear(Color.White);
                return graphics;
            }

            public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
            {
                e.Graphics.Dispose();
                this.PageCount++;
                this._page.Save(string.Format("{0}-{1}.png", this._prefix, this.PageCount), ImageFormat.Png);
                this._page.Dispose();
            }
        }
    }
}
