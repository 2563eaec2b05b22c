// ProjectARC（設定ソフトウェア本体）の代わりとなるホストです。ProjectARC がするとおりに DB6 シリーズのプラグインを
// DB6SeriesDeviceFactory から読み込み、ウィザード・設定データ・通信・記録・CSV・印刷を実行します。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using NorroRio.ProjectARC;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.DB6Series;

namespace ArcHost
{
    /// <summary>
    /// ホストのコマンドを実行します。
    /// </summary>
    public static partial class Program
    {
        private const string Usage =
@"ArcHost COMMAND ...   (LINK = tcp:HOST:PORT | serial:PORT[:BAUD[:rtu|ascii]] | usb:ADDRESS; --slave N, default 1)
  devices                          supported / configure devices of the factory
  validate CODE                    ValidateCode: OK, or its message
  wizard [CODE]                    window with the factory's wizard editors; prints CreateCode()
  tree CODE                        GetData(): the node tree and each table's rows, columns and default values
  scan LINK [FIRST LAST]           scans slave addresses; lists the model codes found
  check CODE LINK                  ValidateModelBeforeComm, ValidateMatchModelCode, ValidateReadableModelCode
  read CODE LINK                   reads every readable cell and prints the tables with values
  write CODE LINK TABLE/ROW/COL=VALUE...   sets cells and writes them to the device
  edit CODE LINK TABLE/ROW/COL     window with the cell's editor; OK sets the value and writes it
  csv CODE [LINK] FILE             GetCsv (after a read when LINK is given)
  print CODE [LINK] PREFIX         GetPrintDocument printed to PNG pages PREFIX-1.png ...
  record CODE LINK [COUNT]         reads SupportedParameters COUNT times; prints values";

        private static byte _slave = 1;

        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            var list = args.ToList();
            int slaveIndex = list.IndexOf("--slave");
            if (slaveIndex >= 0)
            {
                _slave = byte.Parse(list[slaveIndex + 1]);
                list.RemoveRange(slaveIndex, 2);
            }

            IDeviceFactory factory = new DB6SeriesDeviceFactory();
            try
            {
                switch (list.Count > 0 ? list[0] : string.Empty)
                {
                    case "devices": return Devices(factory);
                    case "validate": return Validate(factory, list[1]);
                    case "wizard": return Wizard(factory, list.Count > 1 ? list[1] : null);
                    case "tree": return Tree(factory, list[1]);
                    case "scan": return Scan(factory, list[1], list.Count > 3 ? byte.Parse(list[2]) : (byte)1, list.Count > 3 ? byte.Parse(list[3]) : (byte)247);
                    case "check": return Check(factory, list[1], list[2]);
                    case "read": return Read(factory, list[1], list[2]);
                    case "write": return Write(factory, list[1], list[2], list.Skip(3));
                    case "edit": return Edit(factory, list[1], list[2], list[3]);
                    case "csv": return Csv(factory, list[1], list.Count > 3 ? list[2] : null, list.Last());
                    case "print": return Print(factory, list[1], list.Count > 3 ? list[2] : null, list.Last());
                    case "record": return Record(factory, list[1], list[2], list.Count > 3 ? int.Parse(list[3]) : 1);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("error: {0}", ex.Message);
                return 1;
            }

            Console.Error.WriteLine(Usage);
            return 2;
        }

        private static int Devices(IDeviceFactory factory)
        {
            foreach (var device in factory.GetSupportedDevices())
            {
                Console.WriteLine("supported: {0} ({1})", device.Key, device.Value);
            }

            foreach (var device in factory.GetConfigureDevices())
            {
                Console.WriteLine("configure: {0} ({1})", device.Key, device.Value);
            }

            return 0;
        }

        private static int Validate(IDeviceFactory factory, string code)
        {
            string message;
            bool result = factory.ValidateCode(code, out message);
            Console.WriteLine(result ? "OK" : "NG: " + message);
            return result ? 0 : 1;
        }

        private static int Wizard(IDeviceFactory factory, string code)
        {
            var device = factory.GetSupportedDevices().First().Key;
            IWizard wizard = factory.GetWizard(device);
            wizard.ValueChanged += (sender, e) => Console.WriteLine("code: " + wizard.CreateCode());
            Console.WriteLine("code: " + wizard.CreateCode());
            ShowDialog("Wizard " + device, code == null ? wizard.GetEditors() : wizard.GetEditors(code));
            Console.WriteLine("code at close: " + wizard.CreateCode());
            return 0;
        }

        /// <summary>
        /// コントロールを OK・Cancel ボタン（Enter・Esc キー）のあるウィンドウで表示します。
        /// </summary>
        private static DialogResult ShowDialog(string title, IEnumerable<Control> controls, Action load = null)
        {
            using (var form = new Form { Text = title, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink })
            {
                var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                panel.Controls.AddRange(controls.ToArray());
                panel.Controls.Add(ok);
                panel.Controls.Add(cancel);
                form.Controls.Add(panel);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.Load += (sender, e) => (load ?? (() => { }))();
                return form.ShowDialog();
            }
        }

        private static int Tree(IDeviceFactory factory, string code)
        {
            IDevice device = CreateDevice(factory, code);
            if (device == null)
            {
                return 1;
            }

            var dataSet = ((IConfigure)device).GetData();
            foreach (var node in dataSet.Nodes)
            {
                PrintNode(node, 0, false);
            }

            return 0;
        }

        private static IDevice CreateDevice(IDeviceFactory factory, string code)
        {
            IDevice device = factory.Create(code);
            if (device != null)
            {
                device.DisplayName = device.DeviceName;
            }
            else
            {
                string message;
                factory.ValidateCode(code, out message);
                Console.WriteLine("NG: " + message);
            }

            return device;
        }

        /// <summary>
        /// ノードと、その表の行・列・値を出力します。
        /// </summary>
        private static void PrintNode(TreeNode node, int depth, bool isValue)
        {
            string indent = new string(' ', depth * 2);
            var table = ((NorroRio.ProjectARC.Controls.ThreeStateTreeView.ThreeTreeNode)node).Item as ConfigDataTable;
            Console.WriteLine("{0}+ {1}{2}", indent, node.Text, table == null ? string.Empty : " [" + table.Name + "]");

            if (table != null)
            {
                var cols = table.Cols.List.Where(r => !r.IsHeader).ToList();
                Console.WriteLine("{0}    {1,-28} {2}", indent, "columns:",
                    string.Join(" | ", cols.Select(r => string.Format("{0} \"{1}\"", r.Name, r.Caption))));

                foreach (var row in table.Rows.List.Where(r => !r.IsHeader))
                {
                    var values = cols.Select(col => table[col, row]).Select(cell => cell == null ? "-" : GetText(cell, isValue ? cell.GetValue() : cell.GetDefaultValue()));
                    Console.WriteLine("{0}    {1,-28} {2}", indent, string.Format("{0} \"{1}\"", row.Name, row.Caption), string.Join(" | ", values));
                }
            }

            foreach (TreeNode child in node.Nodes)
            {
                PrintNode(child, depth + 1, isValue);
            }
        }

        /// <summary>
        /// セルの値を、表示書式と表示文字の対応に従った文字にします。
        /// </summary>
        private static string GetText(IConfigDataCell cell, object value)
        {
            if (cell.DataMap != null && value != null && cell.DataMap.Contains(value))
            {
                return Convert.ToString(cell.DataMap[value]);
            }

            var formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(cell.DisplayFormat, CultureInfo.InvariantCulture) : Convert.ToString(value);
        }
    }
}
