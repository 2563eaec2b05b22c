/*
 * Builds the two configuration tables for pattern 2 of the DB600 device: a pattern table with step
 * count, PV start type, start SV, end outputs and linked pattern, and a step table holding only
 * pattern and step header cells. Each cell pairs a register number with AnalogReadWriteFunction,
 * an editor factory, a validator, an encoder to bytes and a decoder from bytes. The pattern table
 * shares _pattern2Table's graph, so the start SV cell drives the graph's first step. The step
 * count cell is also shared with _pattern2Table, and StepChanged resets _pattern2Table's default
 * step provider.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    using NorroRio.Communication;
    using NorroRio.Extensions;
    using NorroRio.ProjectARC.Configure;
    using NorroRio.ProjectARC.Configure.ConfigDataSet;
    using NorroRio.ProjectARC.Controls.ProgramGraph;
    using NorroRio.ProjectARC.DB6Series.Properties;
    using NorroRio.ProjectARC.Extentions;
    using NorroRio.ProjectARC.Recorder;
    using System;
    using System.Linq;
    using System.Windows.Forms;

    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {
        #region ConfigDataSet

        /// <summary>
        /// Rows are added in display order, so the optional EndOutput2 row sits between EndOutput1
        /// and PatternLink; cells are attached afterwards by column and row.
        /// </summary>
        private ConfigDataProgramTable GetPattern2Table()
        {
            // Passing _pattern2Table.Graph makes the steps added below land in the graph
            // _pattern2Table already uses.
            var table = new ConfigDataProgramTable(@"Pattern2", _pattern2Table.Graph);
            var col1 = new ConfigDataColumn(table, @"Header", true) { Width = Resources.DB600Device_Pattern2_Column1.ConvertTo<int>(), Caption = string.Format(Resources.DB600Device_RowCaption_PatternFormat, 2) };
            table.Cols.Add(col1);
            var col2 = new ConfigDataColumn(table, @"Value") { Width = Resources.DB600Device_Pattern2_Column2.ConvertTo<int>(), Caption = Resources.ColCaption_Value };
            table.Cols.Add(col2);
            var row1 = new ConfigDataRow(table, @"Header", true) { Caption = string.Empty };
            table.Rows.Add(row1);
            var row2 = new ConfigDataRow(table, @"StepCount") { Caption = Resources.DB600Device_RowCaption_StepCount };
            table.Rows.Add(row2);
            var row3 = new ConfigDataRow(table, @"StartType") { Caption = Resources.DB600Device_RowCaption_PVStart };
            table.Rows.Add(row3);
            var row4 = new ConfigDataRow(table, @"StartSV") { Caption = Resources.DB600Device_RowCaption_StartSV };
            table.Rows.Add(row4);
            var row5 = new ConfigDataRow(table, @"EndOutput1") { Caption = Resources.DB600Device_RowCaption_EndOutput };
            table.Rows.Add(row5);

            // The second end output row and its cell at 49045 exist only when _adjustment2 is not
            // Non.
            if (_adjustment2 != AdjustmentOutputType.Non)
            {
                var row6 = new ConfigDataRow(table, @"EndOutput2") { Caption = Resources.DB600Device_RowCaption_EndOutput2 };
                table.Rows.Add(row6);

                // Values are stored in tenths: 50.5 passes the -5 to 105 check and encodes as the
                // short 505, and reading 505 back gives 50.5.
                table[col2, row6] = new ConfigDataCell<EndCellObject>(49045,
                AnalogReadWriteFunction,
                () => GetEndCellObjectEditor(),
                r => r.Value.InRange(-5, 105) || r.Value == short.MaxValue / 10m,
                r => ReverseCommand(BitConverter.GetBytes((short)(r.Value * 10))),
                r => new EndCellObject
                {
                    Value = BitConverter.ToInt16(ReverseCommand(r), 0) / 10.0m
                })
                {
                    // The default 3276.7 is the one value outside -5 to 105 that validates, and
                    // times ten it encodes as short.MaxValue, 32767.
                    DefaultValue = new EndCellObject { Value = short.MaxValue / 10m }
                };
            }

            var row7 = new ConfigDataRow(table, @"PatternLink") { Caption = Resources.DB600Device_RowCaption_LinkedPattern };
            table.Rows.Add(row7);

            //Pattern Type
            table[col1, row1] = new ConfigDataCell<PatternType>(49003, AnalogReadWriteFunction,
                () => new Label { Text = PatternType.PTN2.GetDisplayName() },
                r => true,
                r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                r => PatternType.PTN2)
            {
                // The decoder ignores the bytes and the validator accepts anything, so this header
                // cell always reads back as PTN2, matching its default.
                DefaultValue = PatternType.PTN2
            };
            //Start Type
            table[col2, row3] = new ConfigDataCell<PVStartType>(49042, AnalogReadWriteFunction,
                () => GetComboBox<PVStartType>(r => r.GetDisplayName()),
                r => true,
                r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                r => FindValue<PVStartType, short>(BitConverter.ToInt16(ReverseCommand(r), 0), target => target.GetCode()))
            {
                // The decoder finds the PVStartType whose code equals the read short, and the
                // DataMap supplies the display names for the combo editor.
                DefaultValue = PVStartType.OFF,
                DataMap = EnumExtentions.GetEnumDataMap<PVStartType>(r => r.GetDisplayName())
            };
            //Start SV
            var svStartCell = new ConfigDataCell<decimal>(49041, AnalogReadWriteFunction,
                GetSVScaleEditer,
                r => ValidateBySV(r),
                r => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))),
                r => GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true))
            {
                DefaultValue = 0
            };
            // The graph's first step is seeded from the cell's current value, so it exists before
            // any ValueChanged event updates it.
            table.Graph.Steps.Add(new StepInfo(svStartCell.Value, 0, 0));
            svStartCell.ValueChanged += (sender, e) =>
            {
                // Keeps step 0 of the shared graph equal to the start SV whenever the cell
                // changes.
                table.Graph.Steps[0].Value = svStartCell.Value;
            };
            table[col2, row4] = svStartCell;
            //Step Count
            _pattern2StepCountCell = new ConfigDataCell<short>(49040,
                AnalogReadWriteFunction,
                () => this.GetNumericEditor<short>(2, 0, 12, 0),
                r => ValidateScale(r, 0, 12),
                r => ReverseCommand(BitConverter.GetBytes(r)),
                r => BitConverter.ToInt16(ReverseCommand(r), 0))
            {
                // The editor and ValidateScale both bound the step count to 0 through 12.
                DefaultValue = 0
            };
            // Every change to the count is passed to StepCountChanged together with
            // _pattern2Table.
            _pattern2StepCountCell.ValueChanged += (sender, e) => StepCountChanged(_pattern2Table, _pattern2StepCountCell);
            table.PatternCell = table[col1, row1];
            table.StepCountCell = _pattern2StepCountCell;
            // The same cell instance serves both tables, so a count set in one is seen by the
            // other.
            _pattern2Table.StepCountCell = _pattern2StepCountCell;
            // The handler reverses the received bytes before conversion; on a little-endian
            // machine, bytes 00 05 become 05 00 and give a step count of 5.
            table.StepChanged += rmd =>
            {
                //stepInfos输入列表
                short stepCount = BitConverter.ToInt16(rmd.Reverse().ToArray(), 0);
                // Clearing the delegate first keeps a single provider; with += alone, each
                // StepChanged would add another, and the multicast call would return only the last
                // result.
                _pattern2Table.GetDefaultStepInfos = null;
                _pattern2Table.GetDefaultStepInfos += () => GetDefaultStepInfos(stepCount);
            };
            table[col2, row2] = _pattern2StepCountCell;
            //EndOutputp1
            table[col2, row5] = new ConfigDataCell<EndCellObject>(49044,
                AnalogReadWriteFunction,
                () => GetEndCellObjectEditor(),
                r => r.Value.InRange(-5, 105) || r.Value == short.MaxValue / 10m,
                r => ReverseCommand(BitConverter.GetBytes((short)(r.Value * 10))),
                r => new EndCellObject
                {
                    Value = BitConverter.ToInt16(ReverseCommand(r), 0) / 10.0m
                })
            {
                // Same tenths encoding, range and 3276.7 default as the second end output cell at
                // 49045.
                DefaultValue = new EndCellObject { Value = short.MaxValue / 10m }
            };
            //PatternLink
            table[col2, row7] = new ConfigDataCell<LinkPatternType>(49043,
                AnalogReadWriteFunction,
                () => GetLinkPatternEditor(),
                r => true,
                r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                r => FindValue<LinkPatternType, short>(BitConverter.ToInt16(ReverseCommand(r), 0), target => target.GetCode()))
            {
                // Decoding matches the read short against each LinkPatternType code, defaulting to
                // NON.
                DefaultValue = LinkPatternType.NON,
                DataMap = EnumExtentions.GetEnumDataMap<LinkPatternType>(r => r.GetDisplayName())
            };

            return table;
        }

        private ConfigDataProgramTable GetPattern2StepTable()
        {
            // Unlike the pattern table, this one is created without a graph.
            var table = new ConfigDataProgramTable(@"Pattern2Step");
            var col1 = new ConfigDataColumn(table, @"Header", true) { Width = Resources.DB600Device_Pattern2Step_Column1.ConvertTo<int>(), Caption = string.Format(Resources.DB600Device_RowCaption_PatternFormat, 2) };
            table.Cols.Add(col1);

            var row1 = new ConfigDataRow(table, @"Header", true) { Caption = string.Empty };
            table.Rows.Add(row1);
            // The SV, time and parameter rows get no cells in this method.
            var row2 = new ConfigDataRow(table, @"SV") { Caption = @"SV" };
            table.Rows.Add(row2);
            var row3 = new ConfigDataRow(table, @"HourOrMinite") { Caption = Resources.DB600Device_RowCaption_Time_HourOfMinute };
            table.Rows.Add(row3);
            var row4 = new ConfigDataRow(table, @"MiniteOrSecond") { Caption = Resources.DB600Device_RowCaption_Time_MinuteOfSecond };
            table.Rows.Add(row4);
            var row5 = new ConfigDataRow(table, @"ExecuteParamNo") { Caption = Resources.DB600Device_RowCaption_Execution8ParameterNumber };
            table.Rows.Add(row5);

            //PatternNumber
            table[col1, row1] = new ConfigDataCell<PatternType>(49003, AnalogReadWriteFunction,
                () => new Label { Text = PatternType.PTN2.GetDisplayName() },
                r => true,
                r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                r => PatternType.PTN2)
            {
                DefaultValue = PatternType.PTN2
            };
            // The StepCell set next always encodes two zero bytes and decodes to 0, whatever the
            // step.
            table.PatternCell = table[col1, row1];
            //StepNumber
            table.StepCell = new ConfigDataCell<short>(49004, AnalogReadWriteFunction,
                () => new Label(),
                r => true,
                r => BitConverter.GetBytes((short)0),
                r => 0)
            { DefaultValue = 0 };

            return table;
        }

        #endregion
    }
}
