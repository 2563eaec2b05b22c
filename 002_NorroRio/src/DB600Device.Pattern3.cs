/*
 * Builds the two configuration tables for pattern 3 of the device. Each cell ties a register
 * number to AnalogReadWriteFunction, an editor factory, a validator, an encoder that turns the
 * value into bytes passed through ReverseCommand, and a decoder that does the reverse.
 * GetPattern3Table shares its graph, step-count cell and default-step callback with the
 * _pattern3Table field, so that field must exist before the method is called. The start SV cell is
 * mirrored into graph step 0, and step-count edits are routed to StepCountChanged.
 * GetPattern3StepTable builds only the header and step cells for the per-step rows.
 */
using NorroRio.Communication;
using NorroRio.Extensions;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.Controls;
using NorroRio.ProjectARC.Controls.ProgramGraph;
using NorroRio.ProjectARC.DB6Series.Properties;
using NorroRio.ProjectARC.Extentions;
using NorroRio.ProjectARC.Recorder;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text;

namespace NorroRio.ProjectARC.DB6Series
{
    public partial class DB600Device
    {
        private ConfigDataProgramTable GetPattern3Table()
        {
            // The new table uses _pattern3Table.Graph, so steps added below appear in the graph
            // that _pattern3Table already holds.
            var table = new ConfigDataProgramTable("Pattern3", _pattern3Table.Graph);
            var col1 = new ConfigDataColumn(table,
                "Header", true) { Width = Resources.DB600Device_Pattern3_Column1.ConvertTo<int>(), Caption = string.Format(Resources.DB600Device_RowCaption_PatternFormat, 3) };
            table.Cols.Add(col1);
            var col2 = new ConfigDataColumn(table,
                "Value") { Width = Resources.DB600Device_Pattern3_Column2.ConvertTo<int>(), Caption = Resources.ColCaption_Value };
            table.Cols.Add(col2);

            var row1 = new ConfigDataRow(table,
                "Header", true) { Caption = string.Empty };
            table.Rows.Add(row1);
            var row2 = new ConfigDataRow(table, "StepCount")
            { Caption = Resources.DB600Device_RowCaption_StepCount };
            table.Rows.Add(row2);
            var row3 = new ConfigDataRow(table, "StartType")
            { Caption = Resources.DB600Device_RowCaption_PVStart };
            table.Rows.Add(row3);
            var row4 = new ConfigDataRow(table, "StartSV")
            { Caption = Resources.DB600Device_RowCaption_StartSV };
            table.Rows.Add(row4);
            var row5 = new ConfigDataRow(table, "EndOutput1")
            { Caption = Resources.DB600Device_RowCaption_EndOutput };
            table.Rows.Add(row5);
            // The second end-output row and its cell exist only when a second adjustment output is
            // configured. With AdjustmentOutputType.Non the table has a single end-output row.
            if (_adjustment2 != AdjustmentOutputType.Non)
            {
                var row5B = new ConfigDataRow(table, "EndOutput2")
                { Caption = Resources.DB600Device_RowCaption_EndOutput2 };
                table.Rows.Add(row5B);

                // Values are stored as tenths in a signed 16-bit word: 12.5 encodes as 125, and on
                // read 125 decodes back to 12.5. The validator accepts -5 to 105, or exactly
                // 3276.7. That value is also the default and encodes to 32767, the largest Int16.
                table[col2, row5B] = new ConfigDataCell<EndCellObject>(49045,
                        AnalogReadWriteFunction,
                        () => GetEndCellObjectEditor(),
                        r => (-5 <= r.Value && r.Value <= 105) || r.Value == 32767.0m / 10.0m,
                        r => ReverseCommand(BitConverter.GetBytes((short)(r.Value * 10))),
                        r => new EndCellObject { Value = ((decimal)BitConverter.ToInt16(ReverseCommand(r), 0)) / 10.0m })
                {
                    DefaultValue = new EndCellObject { Value = 32767.0m / 10.0m },
                };
            }
            var row6 = new ConfigDataRow(table, "PatternLink")
            { Caption = Resources.DB600Device_RowCaption_LinkedPattern };
            table.Rows.Add(row6);

            // The header cell only marks the pattern. Its editor is a plain label, and the decoder
            // ignores the bytes it reads and always returns PTN3.
            table[col1, row1] = new ConfigDataCell<PatternType>(
                49003, // 0xBF6B
                AnalogReadWriteFunction,
                () => new Label() { Text = PatternType.PTN3.GetDisplayName() },
                r => true,
                r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                r => PatternType.PTN3) { DefaultValue = PatternType.PTN3 };

            // On read, FindValue matches the decoded short against each PVStartType's GetCode.
            // DataMap supplies display names for the combo box.
            table[col2, row3] = new ConfigDataCell<PVStartType>(
                49042, // 0xBF92
                AnalogReadWriteFunction,
                () => GetComboBox<PVStartType>(r => r.GetDisplayName()),
                r => true,
                r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                r => FindValue(BitConverter.ToInt16(ReverseCommand(r), 0), (PVStartType target) => target.GetCode()))
            {
                DefaultValue = PVStartType.OFF,
                DataMap = EnumExtentions.GetEnumDataMap<PVStartType>(r => r.GetDisplayName())
            };
            // The SV value is converted to and from the device word by GetCommandValue and
            // GetCellValue, and ValidateBySV checks its range.
            var svStartCell = new ConfigDataCell<decimal>(
                    49041, //0xBF91
                    AnalogReadWriteFunction,
                    () => GetSVScaleEditer(),
                    r => ValidateBySV(r),
                    r => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))),
                    r => GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true))
                    { DefaultValue = 0 };
            // The step is added with the cell's current value, which is 0 by default. The handler
            // below writes to Steps[0], so it relies on this step staying first in the graph.
            table.Graph.Steps.Add(new StepInfo(svStartCell.Value, 0, 0));
            svStartCell.ValueChanged += (sender, e) => { table.Graph.Steps[0].Value = svStartCell.Value; };
            table[col2, row4] = svStartCell;

            // The step count is kept in a field so that the returned table and _pattern3Table
            // share one cell. The validator limits it to 0 through 12.
            _pattern3StepCountCell = new ConfigDataCell<short>(
                49040, // 0xBF90
                AnalogReadWriteFunction,
                () => this.GetNumericEditor<short>(2, 0, 12, 0),
                r => ValidateScale(r, 0, 12),
                r => ReverseCommand(BitConverter.GetBytes(r)),
                r => BitConverter.ToInt16(ReverseCommand(r), 0)) { DefaultValue = 0 };

            // Any change to the count goes to StepCountChanged together with _pattern3Table, which
            // lets the graph steps follow the new count.
            _pattern3StepCountCell.ValueChanged += (sender, e) =>
            {
                StepCountChanged(_pattern3Table, _pattern3StepCountCell);
            };

            table.PatternCell = table[col1, row1];
            table.StepCountCell = _pattern3StepCountCell;

            // _pattern3Table is assigned the same cell instance as the returned table, not a copy.
            _pattern3Table.StepCountCell = _pattern3StepCountCell;

            // The raw bytes are reversed before they are read as Int16. On a little-endian
            // machine, {0x00, 0x05} becomes {0x05, 0x00}, which reads as 5.
            table.StepChanged += (rmd) =>
            {
                var stepCount = BitConverter.ToInt16(rmd.Reverse().ToArray(), 0);
                // Clearing the delegate first leaves exactly one subscriber. Each time StepChanged
                // fires, the new stepCount replaces the one captured last time.
                _pattern3Table.GetDefaultStepInfos = null;
                _pattern3Table.GetDefaultStepInfos +=
                    () => GetDefaultStepInfos(stepCount);
            };
            // The cell is placed in the grid after its handlers and table links are set up.
            table[col2, row2] = _pattern3StepCountCell;

            // The first end output uses the same tenths encoding, range and 3276.7 default as
            // EndOutput2.
            table[col2, row5] = new ConfigDataCell<EndCellObject>(
                49044, // 0xBF94
                AnalogReadWriteFunction,
                () => GetEndCellObjectEditor(),
                r => (-5 <= r.Value && r.Value <= 105) || r.Value == 32767.0m / 10.0m,
                r => ReverseCommand(BitConverter.GetBytes((short)(r.Value * 10))),
                r => new EndCellObject { Value = ((decimal)BitConverter.ToInt16(ReverseCommand(r), 0)) / 10.0m })
            { DefaultValue = new EndCellObject { Value = 32767.0m / 10.0m } };

            // Linked-pattern codes are mapped back to LinkPatternType by FindValue. The default is
            // NON.
            table[col2, row6] = new ConfigDataCell<LinkPatternType>(
                49043, // 0xBF93
                AnalogReadWriteFunction,
                () => GetLinkPatternEditor(),
                r => true,
                r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                r => FindValue(BitConverter.ToInt16(ReverseCommand(r), 0), (LinkPatternType target) => target.GetCode()))
            {
                DefaultValue = LinkPatternType.NON,
                DataMap = EnumExtentions.GetEnumDataMap<LinkPatternType>(r => r.GetDisplayName())
            };

            return table;
        }

        private ConfigDataProgramTable GetPattern3StepTable()
        {
            // Unlike the pattern table, this one is created without a graph.
            var table = new ConfigDataProgramTable("Pattern3Step");
            var col1 = new ConfigDataColumn(table,
                "Header", true) { Width = Resources.DB600Device_Pattern3Step_Column1.ConvertTo<int>(), Caption = string.Format(Resources.DB600Device_RowCaption_PatternFormat, 3) };
            table.Cols.Add(col1);

            var row1 = new ConfigDataRow(table, "Header", true)
            { Caption = string.Empty };
            table.Rows.Add(row1);
            var row2 = new ConfigDataRow(table, "SV") { Caption = "SV" };
            table.Rows.Add(row2);
            var row3 = new ConfigDataRow(table, "HourOrMinite")
            { Caption = Resources.DB600Device_RowCaption_Time_HourOfMinute };
            table.Rows.Add(row3);
            var row4 = new ConfigDataRow(table, "MiniteOrSecond")
            { Caption = Resources.DB600Device_RowCaption_Time_MinuteOfSecond };
            table.Rows.Add(row4);
            var row5 = new ConfigDataRow(table, "ExecuteParamNo")
            { Caption = Resources.DB600Device_RowCaption_Execution8ParameterNumber };
            table.Rows.Add(row5);

            table[col1, row1] = new ConfigDataCell<PatternType>(
                49003, // 0xBF6B
                AnalogReadWriteFunction,
                () => new Label() { Text = PatternType.PTN3.GetDisplayName() },
                r => true,
                r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                r => PatternType.PTN3) { DefaultValue = PatternType.PTN3 };
            // The header cell uses the same register and the same always-PTN3 decoding as the
            // pattern table.
            table.PatternCell = table[col1, row1];

            // The step cell always encodes BitConverter.GetBytes(0) without ReverseCommand. Its
            // decoder returns 0 whatever is read.
            table.StepCell =
                new ConfigDataCell<short>(49004, // 0xBF6C
                 AnalogReadWriteFunction,
                () => new Label(),
                r => true,
                r => BitConverter.GetBytes(0),
                r => 0) { DefaultValue = 0 };

            // Only the header and step cells are assigned here; the SV, time and execute-parameter
            // rows get no cells in this method.
            return table;
        }
    }
}
