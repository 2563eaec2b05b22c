/*
 * Checks that editing a configuration cell through SetValue is accepted or refused by rules that
 * depend on other cells, and that each kind of cell creates its own editor control. Each test
 * builds a ConfigDataSet from a model code through DB6SeriesDeviceFactory. It finds a table by
 * name by flattening the node tree, and addresses a cell by row and column name. SetCommand with
 * Register bytes puts a raw device value straight into a cell, which sets up the state a later
 * SetValue is judged against.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.Controls;
using NorroRio.ProjectARC.Controls.ProgramGraph;
using NorroRio.ProjectARC.Controls.ThreeStateTreeView;
using NorroRio.ProjectARC.DB6Series;
using Xunit;

namespace NorroRio.Tests
{
    /// <summary>
    /// 編集で値を受け入れるかどうかを決めるセルの規則と、セルが作る編集コントロール。
    /// </summary>
    public class CellRuleTests
    {
        /// <summary>プログラム・第2出力・通信・伝送・遠隔入力あり。</summary>
        private const string ProgramModel = "DB67115S1AP10A";

        /// <summary>調節出力1 が ON-OFF サーボ、プログラムなし。</summary>
        private const string ServoModel = "DB67120000-00A";

        [Fact]
        public void EventTypes_DecideTheirOptionsAndDeadBand()
        {
            var data = GetData(ProgramModel);
            var option = Cell(data, "AlarmParameter", "Event1", "EventEx");
            var deadBand = Cell(data, "AlarmParameter", "Event1", "DeadZone");

            // With the event type the model is created with, both the option and the dead band
            // accept values.
            Assert.True(option.SetValue(EventExType.WAIT));
            Assert.True(deadBand.SetValue(1.5M));

            // Setting the event type to TIMER1 through its own cell narrows the option: KEEP and
            // the dead band are then refused, while NON is still accepted.
            Assert.True(Cell(data, "AlarmParameter", "Event1", "Event").SetValue(EventType.TIMER1));
            Assert.False(option.SetValue(EventExType.KEEP));
            Assert.False(deadBand.SetValue(1.5M));
            Assert.True(option.SetValue(EventExType.NON));
        }

        [Fact]
        public void SvLimits_BoundTheSv_AndTheRangeBoundsItsLimits()
        {
            var data = GetData(ProgramModel);
            var sv = Cell(data, "RunningParameterTable", "SV");
            var svMax = Cell(data, "InputParameterTable", "SVLimitMax");

            Assert.True(sv.SetValue(150M));
            // SV 150 passes at first, but once SVLimitMax is 100 the same 150 is refused.
            // SVLimitMin then may not be 120, which is above that maximum.
            Assert.True(svMax.SetValue(100M));
            Assert.False(sv.SetValue(150M));
            Assert.False(Cell(data, "InputParameterTable", "SVLimitMin").SetValue(120M));

            // K1 の範囲は -200.0～1370.0
            Assert.False(Cell(data, "InputParameterTable", "RangeZero").SetValue(-300M));
            Assert.True(Cell(data, "InputParameterTable", "RangeZero").SetValue(-100M));
            // A RangeSpan of -150 is refused even though it lies inside the K1 range.
            Assert.False(Cell(data, "InputParameterTable", "RangeSpan").SetValue(-150M));
        }

        [Fact]
        public void DecimalPoint_ChangesOnlyForDirectVoltage_AndRescalesTheSvCells()
        {
            var data = GetData(ProgramModel);
            var point = Cell(data, "InputParameterTable", "SVPoint");
            var svMax = Cell(data, "InputParameterTable", "SVLimitMax");
            var compensation = Cell(data, "EightKindsParameter", "ActTempCompensation", "Value8");

            // With the range as created, the SV decimal point cannot be changed; it is accepted
            // only after Range becomes DC5V.
            Assert.False(point.SetValue((short)2));

            Assert.True(Cell(data, "InputParameterTable", "Range").SetValue(RangeKind.DC5V));
            // Choosing DC5V also sets RangeSpan to 5.
            Assert.Equal(5M, Cell(data, "InputParameterTable", "RangeSpan").GetValue());
            // The raw value 50 is set before the point moves, so the test can tell a rescale from
            // a rewrite.
            compensation.SetCommand(Register(50));
            Assert.True(point.SetValue((short)2));
            // After the point change, SVLimitMax displays with two decimals.
            Assert.Equal("F2", svMax.DisplayFormat);
            Assert.Equal(137M, svMax.GetValue());

            // プログラムありの実温度補正も、機器のレジスタ値 (50) のまま小数点位置だけが変わる
            Assert.Equal(0.5M, compensation.GetValue());
            // The command bytes stay Register(50). Only the scale read through GetValue changed,
            // turning 50 into 0.5.
            Assert.Equal(Register(50), compensation.GetCommand());
        }

        [Fact]
        public void PatternCopyAndClear_OnlyInTheResetDriveState()
        {
            var data = GetData(ProgramModel);
            var clear = Cell(data, "Program", "PatternClear");
            var source = Cell(data, "Program", "PatternCopySrc");
            var destination = Cell(data, "Program", "PatternCopyDest");
            var drive = Cell(data, "RunningTable", "ProgramDrive");

            // Pattern1 is given a step count of 2 before the clear and copy cells are tried.
            Cell(data, "Pattern1", "StepCount").SetCommand(Register(2));
            Assert.True(clear.SetValue(PatternType.PTN1));
            Assert.True(source.SetValue(PatternType.PTN1));
            Assert.True(destination.SetValue(PatternType.PTN2));
            // A copy destination equal to the source, PTN1, is refused.
            Assert.False(destination.SetValue(PatternType.PTN1));

            // Writing the RUN code into ProgramDrive leaves the reset drive state, after which
            // clear and copy destination are both refused.
            drive.SetCommand(Register(DriveType.RUN.GetCode()));
            Assert.False(clear.SetValue(PatternType.PTN1));
            Assert.False(destination.SetValue(PatternType.PTN3));
        }

        [Fact]
        public void FeedbackTuning_StartsOnlyForServoOutput_InAutoWithoutAutoTuning()
        {
            var data = GetData(ServoModel);
            var tuning = Cell(data, "RunningTable", "Tuning");

            // Start is accepted once, a second Start is refused while tuning runs, and End is
            // accepted.
            Assert.True(tuning.SetValue(FeedbackTuningMode.Start));
            Assert.False(tuning.SetValue(FeedbackTuningMode.Start));
            Assert.True(tuning.SetValue(FeedbackTuningMode.End));

            // With AT1 in the AutoTuning register, Start is refused.
            Cell(data, "RunningTable", "AutoTuning").SetCommand(Register(AutoTuningMode.AT1.GetCode()));
            Assert.False(tuning.SetValue(FeedbackTuningMode.Start));

            var pulse = GetData("DB67110000-00A");
            // For this model, unlike ServoModel, the first table under the first node has no
            // Tuning row, so the row lookup returns null.
            Assert.Null(pulse.Nodes.First().Nodes.Cast<ThreeTreeNode>().Select(r => (ConfigDataTable)r.Item).First().Rows["Tuning"]);
        }

        [Fact]
        public void AutoTuning_CannotStartAgainBeforeItEnds_NorInAProgramReset()
        {
            var data = GetData(ServoModel);
            var autoTuning = Cell(data, "RunningTable", "AutoTuning");

            Assert.True(autoTuning.SetValue(AutoTuningMode.AT1));
            // A second start (AT2) before End is refused; after End, AT1 is accepted again.
            Assert.False(autoTuning.SetValue(AutoTuningMode.AT2));
            Assert.True(autoTuning.SetValue(AutoTuningMode.End));
            Assert.True(autoTuning.SetValue(AutoTuningMode.AT1));

            // A freshly built program model is in its reset state, so AT1 is refused there.
            Assert.False(Cell(GetData(ProgramModel), "RunningTable", "AutoTuning").SetValue(AutoTuningMode.AT1));
        }

        [Fact]
        public void RemoteBias_TakesPlusMinus99_9_ItsDefaultIncluded()
        {
            var bias = Cell(GetData(ProgramModel), "RemoteTable", "Bias");

            // The default value itself passes. 99.9 is the upper end, and -100 falls below -99.9.
            Assert.True(bias.SetValue(bias.GetDefaultValue()));
            Assert.True(bias.SetValue(99.9M));
            Assert.False(bias.SetValue(-100M));
        }

        [Fact]
        public void ResetSv_IsEditableOnlyWhileTheFunctionIsTransmission()
        {
            var data = GetData(ProgramModel);
            // AllowEditing belongs to the row, not to a cell. It follows the Function register: 1
            // makes ResetSV editable and 0 does not.
            var resetSv = Table(data, "Program").Rows["ResetSV"];

            Cell(data, "CommunicationParameter", "Function").SetCommand(Register(1));
            Assert.True(resetSv.AllowEditing);
            Cell(data, "CommunicationParameter", "Function").SetCommand(Register(0));
            Assert.False(resetSv.AllowEditing);
        }

        [Fact]
        public void EachKindOfCell_GetsItsOwnEditor()
        {
            var data = GetData(ProgramModel);

            // SVLimitMax gets a numeric editor with one decimal place and bounds -1999.9 to 3000.
            var numeric = Assert.IsType<NumericCellEditor>(Cell(data, "InputParameterTable", "SVLimitMax").CreateEditor());
            Assert.Equal(1, numeric.DecimalPlace);
            Assert.Equal(3000M, numeric.Maximum);
            Assert.Equal(-1999.9M, numeric.Minimum);

            var combo = Assert.IsType<ComboCellEditor>(Cell(data, "InputParameterTable", "Range").CreateEditor());
            // The Range combo's data source holds one (value, display name) tuple per RangeKind
            // member.
            var pairs = ((System.Collections.IEnumerable)combo.DataSource).Cast<Tuple<RangeKind, string>>().ToList();
            Assert.Equal(Enum.GetValues(typeof(RangeKind)).Length, pairs.Count);
            Assert.Contains(Tuple.Create(RangeKind.DC5V, RangeKind.DC5V.GetDisplayName()), pairs);

            // End output cells get their own editor with a maximum of 105 and the invalid-check
            // text CONTROL.
            var end = Assert.IsType<EndCellObjectEditor>(Cell(data, "Pattern1", "EndOutput1").CreateEditor());
            Assert.Equal(105M, end.Maximum);
            Assert.Equal("CONTROL", end.InvalidCheckText);

            var table = Table(data, "Pattern1");
            // The Header/Header cell of a pattern table gives a plain Label that shows the
            // pattern's display name.
            var label = Assert.IsType<Label>(table[table.Cols["Header"], table.Rows["Header"]].CreateEditor());
            Assert.Equal(PatternType.PTN1.GetDisplayName(), label.Text);
        }

        private static ConfigDataSet GetData(string model)
        {
            // The cast requires the created device to implement IConfigure.
            return ((IConfigure)new DB6SeriesDeviceFactory().Create(model)).GetData();
        }

        private static ConfigDataTable Table(ConfigDataSet data, string name)
        {
            // flatten is declared as null first and assigned afterwards, so the lambda can call
            // itself. It yields a node and then all of its descendants, depth first.
            Func<TreeNode, System.Collections.Generic.IEnumerable<TreeNode>> flatten = null;
            flatten = node => new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(flatten));
            // First throws if no table in the tree has the name.
            return data.Nodes.SelectMany(flatten).Select(r => ((ThreeTreeNode)r).Item).OfType<ConfigDataTable>().First(r => r.Name == name);
        }

        private static IConfigDataCell Cell(ConfigDataSet data, string table, string row, string col = "Value")
        {
            var found = Table(data, table);
            // The indexer takes the column first and the row second; col defaults to Value.
            return found[found.Cols[col], found.Rows[row]];
        }

        /// <summary>機器のレジスタの値（上位バイトから）。</summary>
        private static byte[] Register(short value)
        {
            // The high byte comes first: Register(50) gives {0x00, 0x32} and Register(300) gives
            // {0x01, 0x2C}.
            return new[] { (byte)(value >> 8), (byte)value };
        }
    }
}
