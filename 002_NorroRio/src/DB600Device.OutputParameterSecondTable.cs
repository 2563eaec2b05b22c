/*
 * Builds the table that configures a second control output: a header column and an editable value
 * column, and a fixed list of rows covering control method, PID terms, gap, dead band, adjustment
 * operation, preset, split, pulse cycle, limiters, rate limits and manual preset. Each value cell
 * ties a register number to AnalogReadWriteFunction and supplies an editor factory, a validation
 * predicate, an encoder and a decoder. Values travel as 16-bit integers passed through
 * ReverseCommand, usually after multiplying by ten so that one decimal place survives. Almost
 * every validator also rejects edits while _adjustment2 is Non, and the two limiter cells, held in
 * fields, validate against each other.
 */
using System;
using System.Windows.Forms;
using NorroRio.Communication;
using NorroRio.Extensions;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.DB6Series.Properties;
using NorroRio.ProjectARC.Extentions;
using NorroRio.ProjectARC.Recorder;

namespace NorroRio.ProjectARC.DB6Series
{
    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {
        #region Method

        /// <summary>
        /// Creates a new table on each call. _adjustment2 and _algorithm are read once here for the
        /// pulse row's AllowEditing flag and the gap default, while the validation lambdas read
        /// _adjustment2, IsSplitControl and the limiter cells each time they run.
        /// </summary>
        private ConfigDataTable GetOutputParameterSecondTable()
        {
            ConfigDataTable table = new ConfigDataTable("OutputParameterSecond");

            //Cols
            ConfigDataColumn headerCol = new ConfigDataColumn(table, "Header", true)
            {
                Width = Resources.DB600Device_OutputParameterSecond_Column1.ConvertTo<int>(),
            };
            // Column widths are stored as resource strings and converted to int when the table is
            // built.
            table.Cols.Add(headerCol);

            ConfigDataColumn valueCol = new ConfigDataColumn(table, "Value", false)
            {
                Width = Resources.DB600Device_OutputParameterSecond_Column2.ConvertTo<int>(),
                Caption = Resources.ColCaption_Value,
            };
            table.Cols.Add(valueCol);

            //Rows
            ConfigDataRow headerRow = new ConfigDataRow(table, "Header", true)
            {
                Caption = string.Empty,
            };
            table.Rows.Add(headerRow);

            // Rows appear in the order they are added. Cells are attached afterwards by row
            // object, so moving a Rows.Add call changes the display order without changing which
            // register a row binds to.
            ConfigDataRow controlRow = new ConfigDataRow(table, "Control", false)
            {
                Caption = Resources.RowCaption_ControlMethod,
            };
            table.Rows.Add(controlRow);

            ConfigDataRow pRow = new ConfigDataRow(table, "P", false)
            {
                Caption = "P",
            };
            table.Rows.Add(pRow);

            ConfigDataRow iRow = new ConfigDataRow(table, "I", false)
            {
                Caption = "I",
            };
            table.Rows.Add(iRow);
            ConfigDataRow dRow = new ConfigDataRow(table, "D", false)
            {
                Caption = "D",
            };
            table.Rows.Add(dRow);
            ConfigDataRow gapRow = new ConfigDataRow(table, "Gap", false)
            {
                Caption = Resources.RowCaption_Gap,
            };
            table.Rows.Add(gapRow);
            ConfigDataRow deadZoneRow = new ConfigDataRow(table, "DeadZoneSecond", false)
            {
                Caption = Resources.DB600Device_RowCaption_PIDDeadBand_OutputDeadBand,
            };
            table.Rows.Add(deadZoneRow);
            ConfigDataRow alignmentRow = new ConfigDataRow(table, "AlignmentSecond", false)
            {
                Caption = Resources.RowCaption_AdjustmentOperation,
            };
            table.Rows.Add(alignmentRow);

            ConfigDataRow outputPresetRow = new ConfigDataRow(table, "OutputPreset", false)
            {
                Caption = Resources.RowCaption_OutputPreset,
            };
            table.Rows.Add(outputPresetRow);
            ConfigDataRow splitDirectRow = new ConfigDataRow(table, "SplitDirect", false)
            {
                Caption = Resources.RowCaption_SplitDirect,
            };
            table.Rows.Add(splitDirectRow);

            ConfigDataRow splitReverseRow = new ConfigDataRow(table, "SplitReverse", false)
            {
                Caption = Resources.RowCaption_SplitReverse,
            };
            table.Rows.Add(splitReverseRow);

            // AllowEditing is computed once from _adjustment2 at build time. A later change to
            // _adjustment2 does not update this flag, although the cell validator below re-checks
            // the same condition on every edit.
            ConfigDataRow pulseCycleRow = new ConfigDataRow(table, "PulseCycleSecond", false)
            {
                Caption = Resources.RowCaption_PulseCycle,
                AllowEditing = _adjustment2 == AdjustmentOutputType.OnOffPulse ||
                              _adjustment2 == AdjustmentOutputType.SSR,
            };
            table.Rows.Add(pulseCycleRow);

            // The pulse cycle is sent unscaled: the decimal is cast straight to short, so the
            // default 30 is written as 30. Its validator also requires the value column's
            // AllowEditing flag and accepts 1 to 180. The last two editor arguments, 180 and 1,
            // match the upper and lower bounds used by the validator, and the same pattern holds
            // for the other numeric cells.
            table[valueCol, pulseCycleRow] = new ConfigDataCell<decimal>(40027, AnalogReadWriteFunction,
                () => GetNumericEditor<decimal>(3, 0, 180, 1),
                e => valueCol.AllowEditing &&
                     ValidateScale(e, 1, 180) && (_adjustment2 == AdjustmentOutputType.OnOffPulse ||
                                                _adjustment2 == AdjustmentOutputType.SSR),
                e => ReverseCommand(BitConverter.GetBytes((short)e)),
                e => BitConverter.ToInt16(ReverseCommand(e), 0))
            {
                DefaultValue = 30,
            };

            ConfigDataRow limitMinRow = new ConfigDataRow(table, "LimitMin", false)
            {
                Caption = Resources.RowCaption_OutputLimiterMin,
            };
            table.Rows.Add(limitMinRow);

            ConfigDataRow limitMaxRow = new ConfigDataRow(table, "LimitMax", false)
            {
                Caption = Resources.RowCaption_OutputLimiterMax,
            };
            table.Rows.Add(limitMaxRow);
            ConfigDataRow changeLimitDownRow = new ConfigDataRow(table, "ChangeLimitDown", false)
            {
                Caption = Resources.RowCaption_OutputRateLimitDown,
            };
            table.Rows.Add(changeLimitDownRow);

            ConfigDataRow changeLimitUpRow = new ConfigDataRow(table, "ChangeLimitUp", false)
            {
                Caption = Resources.RowCaption_OutputRateLimitUp,
            };
            table.Rows.Add(changeLimitUpRow);

            ConfigDataRow secondManualRow = new ConfigDataRow(table, "SecondManual", false)
            {
                Caption = Resources.RowCaption_PresetManual,
            };
            table.Rows.Add(secondManualRow);

            //Cells
            table[valueCol, alignmentRow] = new ConfigDataCell<AlignmentType>(40026, AnalogReadWriteFunction,
                () => GetComboBox<AlignmentType>(r => r.GetDisplayName()),
                r => _adjustment2 != AdjustmentOutputType.Non,
                e => ReverseCommand(BitConverter.GetBytes(e.GetCode())),
                e => FindValue<AlignmentType, short>(BitConverter.ToInt16(ReverseCommand(e), 0),
                    conv => conv.GetCode()))
            {
                // The alignment cell encodes the enum by its GetCode value as two bytes. On read,
                // FindValue looks for the AlignmentType member whose code equals the decoded
                // short.
                DefaultValue = AlignmentType.Direct,
                DataMap = EnumExtentions.GetEnumDataMap<AlignmentType>(r => r.GetDisplayName()),
            };

            // The control form cell is kept in _controlFormCell as well as being placed in the
            // table, so other members of the class can reach it directly. It is encoded and
            // decoded the same way as the alignment cell.
            _controlFormCell = new ConfigDataCell<ControlForm>(40028, AnalogReadWriteFunction,
                () => GetComboBox<ControlForm>(r => r.GetDisplayName()),
                r => _adjustment2 != AdjustmentOutputType.Non,
                e => ReverseCommand(BitConverter.GetBytes(e.GetCode())),
                e => FindValue<ControlForm, short>(BitConverter.ToInt16(ReverseCommand(e), 0),
                    conv => conv.GetCode()))
            {
                DefaultValue = ControlForm.Pid,
                DataMap = EnumExtentions.GetEnumDataMap<ControlForm>(r => r.GetDisplayName()),
            };
            table[valueCol, controlRow] = _controlFormCell;

            // Scaled encoding, for example: -12.5 becomes -125 as a short, is written as two bytes
            // through ReverseCommand, and reads back as -125 / 10m = -12.5. A value with more
            // decimals loses them, because the cast truncates toward zero: 12.34 becomes 123.
            table[valueCol, outputPresetRow] = new ConfigDataCell<decimal>(40705, AnalogReadWriteFunction,
                () => GetNumericEditor<decimal>(3, 1, 100, -100),
                e => ValidateScale(e, -100, 100) && _adjustment2 != AdjustmentOutputType.Non,
                e => ReverseCommand(BitConverter.GetBytes((short)(e * 10))),
                e => BitConverter.ToInt16(ReverseCommand(e), 0) / 10m)
            {
                DefaultValue = 0,
                DisplayFormat = "F1",
            };

            // The manual preset accepts -5 to 105, a wider range than the output preset's -100 to
            // 100.
            table[valueCol, secondManualRow] = new ConfigDataCell<decimal>(40708, AnalogReadWriteFunction,
                () => GetNumericEditor<decimal>(3, 1, 105, -5),
                e => ValidateScale(e, -5, 105) && _adjustment2 != AdjustmentOutputType.Non,
                e => ReverseCommand(BitConverter.GetBytes((short)(e * 10))),
                e => BitConverter.ToInt16(ReverseCommand(e), 0) / 10m)
            {
                DefaultValue = 0,
                DisplayFormat = "F1",
            };

            // The minimum limiter validates against the live value of the maximum cell, calling
            // ValidateScaleRelationNormal(e, max). The lambda reads the _output2LimitMaxCell field
            // when it runs, not when it is created, so it still sees the cell assigned a few lines
            // below.
            _output2LimitMinCell = new ConfigDataCell<decimal>(40105, AnalogReadWriteFunction,
                () => GetNumericEditor<decimal>(3, 1, 100, -5),
                e => ValidateScale(e, -5, 100) && _adjustment2 != AdjustmentOutputType.Non &&
                     ValidateScaleRelationNormal(e, _output2LimitMaxCell.GetValue()),
                e => ReverseCommand(BitConverter.GetBytes((short)(e * 10))),
                e => BitConverter.ToInt16(ReverseCommand(e), 0) / 10m)
            {
                DefaultValue = 0,
                DisplayFormat = "F1",
            };
            table[valueCol, limitMinRow] = _output2LimitMinCell;

            // The maximum limiter passes (min, e), keeping the argument order lower then upper as
            // in the minimum cell. The defaults 0 and 100 give a consistent pair from the start.
            _output2LimitMaxCell = new ConfigDataCell<decimal>(40106, AnalogReadWriteFunction,
                () => GetNumericEditor<decimal>(3, 1, 105, 0),
                e => ValidateScale(e, 0, 105) && _adjustment2 != AdjustmentOutputType.Non &&
                     ValidateScaleRelationNormal(_output2LimitMinCell.GetValue(), e),
                e => ReverseCommand(BitConverter.GetBytes((short)(e * 10))),
                e => BitConverter.ToInt16(ReverseCommand(e), 0) / 10m)
            {
                DefaultValue = 100,
                DisplayFormat = "F1",
            };
            table[valueCol, limitMaxRow] = _output2LimitMaxCell;

            // The dead band is limited to 0 to 9.9, so the largest encoded value is 99.
            table[valueCol, deadZoneRow] = new ConfigDataCell<decimal>(40123, AnalogReadWriteFunction,
                () => GetNumericEditor<decimal>(1, 1, 9.9m, 0),
                e => ValidateScale(e, 0, 9.9m) && _adjustment2 != AdjustmentOutputType.Non,
                e => ReverseCommand(BitConverter.GetBytes((short)(e * 10))),
                e => BitConverter.ToInt16(ReverseCommand(e), 0) / 10m)
            {
                DefaultValue = 0,
                DisplayFormat = "F1",
            };

            // The upward rate limit starts at 0.1 rather than 0. The downward limit below uses the
            // mirrored negative range, so the sign of the stored value carries the direction.
            table[valueCol, changeLimitUpRow] = new ConfigDataCell<decimal>(40702, AnalogReadWriteFunction,
                () => GetNumericEditor<decimal>(3, 1, 100, 0.1m),
                e => ValidateScale(e, 0.1m, 100) && _adjustment2 != AdjustmentOutputType.Non,
                e => ReverseCommand(BitConverter.GetBytes((short)(e * 10))),
                e => BitConverter.ToInt16(ReverseCommand(e), 0) / 10m)
            {
                DefaultValue = 100,
                DisplayFormat = "F1",
            };

            // Accepts -100 to 0, and its default of -100 mirrors the upward default of 100. Both
            // are written as tenths, for example -100 is written as -1000.
            table[valueCol, changeLimitDownRow] = new ConfigDataCell<decimal>(40701, AnalogReadWriteFunction,
                () => GetNumericEditor<decimal>(3, 1, 0, -100),
                e => ValidateScale(e, -100, 0) && _adjustment2 != AdjustmentOutputType.Non,
                e => ReverseCommand(BitConverter.GetBytes((short)(e * 10))),
                e => BitConverter.ToInt16(ReverseCommand(e), 0) / 10m)
            {
                DefaultValue = -100,
                DisplayFormat = "F1",
            };

            //Split
            table[valueCol, splitDirectRow] = new ConfigDataCell<decimal>(40121, AnalogReadWriteFunction,
                () => GetNumericEditor<decimal>(2, 1, 60, 0),
                e => ValidateScale(e, 0, 60) && _adjustment2 != AdjustmentOutputType.Non && IsSplitControl,
                e => ReverseCommand(BitConverter.GetBytes((short)(e * 10))),
                e => BitConverter.ToInt16(ReverseCommand(e), 0) / 10m)
            {
                // Both split cells also require IsSplitControl, which the validator reads each
                // time an edit is checked. The direct split accepts 0 to 60.
                DefaultValue = 0,
                DisplayFormat = "F1",
            };
            // The reverse split accepts 40 to 100 and defaults to 100, so its range overlaps the
            // direct split only between 40 and 60.
            table[valueCol, splitReverseRow] = new ConfigDataCell<decimal>(40122, AnalogReadWriteFunction,
                () => GetNumericEditor<decimal>(3, 1, 100, 40),
                e => ValidateScale(e, 40, 100) && _adjustment2 != AdjustmentOutputType.Non && IsSplitControl,
                e => ReverseCommand(BitConverter.GetBytes((short)(e * 10))),
                e => BitConverter.ToInt16(ReverseCommand(e), 0) / 10m)
            {
                DefaultValue = 100,
                DisplayFormat = "F1",
            };

            // The gap default depends on the control algorithm chosen when the table is built: 50
            // for ZPID or ZPID2, otherwise 0.
            decimal gapValue = _algorithm == ControlAlgorithmType.ZPID || _algorithm == ControlAlgorithmType.ZPID2 ? 50 : 0;

            //PID
            table[valueCol, gapRow] = new ConfigDataCell<decimal>(40101, AnalogReadWriteFunction,
                () => GetNumericEditor<decimal>(3, 1, 100, -100),
                e => ValidateScale(e, -100, 100) && _adjustment2 != AdjustmentOutputType.Non,
                e => ReverseCommand(BitConverter.GetBytes((short)(e * 10))),
                e => BitConverter.ToInt16(ReverseCommand(e), 0) / 10m)
            {
                DefaultValue = gapValue,
                DisplayFormat = "F1",
            };
            // P is stored in tenths. Its maximum of 999.9 becomes 9999, which fits in a signed
            // short.
            table[valueCol, pRow] = new ConfigDataCell<decimal>(40102, AnalogReadWriteFunction,
                () => GetNumericEditor<decimal>(3, 1, 999.9m, 0),
                e => ValidateScale(e, 0, 999.9m) && _adjustment2 != AdjustmentOutputType.Non,
                e => ReverseCommand(BitConverter.GetBytes((short)(e * 10))),
                e => BitConverter.ToInt16(ReverseCommand(e), 0) / 10m)
            {
                DefaultValue = 5,
                DisplayFormat = "F1",
            };
            table[valueCol, iRow] = new ConfigDataCell<decimal>(40103, AnalogReadWriteFunction,
                () => GetNumericEditor<decimal>(4, 0, 9999, 0),
                e => ValidateScale(e, 0, 9999) && _adjustment2 != AdjustmentOutputType.Non,
                e => ReverseCommand(BitConverter.GetBytes((short)e)),
                e => BitConverter.ToInt16(ReverseCommand(e), 0))
            {
                DefaultValue = 60,
            };
            // D uses the same encoding and range as I, with a default of 30.
            table[valueCol, dRow] = new ConfigDataCell<decimal>(40104, AnalogReadWriteFunction,
                () => GetNumericEditor<decimal>(4, 0, 9999, 0),
                e => ValidateScale(e, 0, 9999) && _adjustment2 != AdjustmentOutputType.Non,
                e => ReverseCommand(BitConverter.GetBytes((short)e)),
                e => BitConverter.ToInt16(ReverseCommand(e), 0))
            {
                DefaultValue = 30,
            };

            // The header row and header column receive no cells here, so only the value column
            // holds register bindings.
            return table;
        }
        #endregion
    }
}
