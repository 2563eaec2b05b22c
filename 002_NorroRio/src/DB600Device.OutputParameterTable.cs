/*
 * Builds a two-column table of the device's output settings, with a header column and a value
 * column. Each row has a value cell that ties a numeric address to AnalogReadWriteFunction, a
 * factory for its editor, a validator, and a pair of lambdas that convert the value to and from a
 * 16-bit integer passed through ReverseCommand. Whether a row can be edited depends on the fields
 * _adjustment1 and _algorithm. Those fields are read once when the table is built, and read again
 * each time a validator runs. The feedback zero and span cells are kept in fields so that other
 * validators can compare their current values.
 */
#region

using System;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.Extensions;
using NorroRio.Communication;
using NorroRio.ProjectARC.Extentions;
using NorroRio.ProjectARC.Recorder;

#endregion

namespace NorroRio.ProjectARC.DB6Series
{
    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {
        #region Private Methodss

        /// <summary>
        /// Each call builds a new table. Rows are added first and their value cells are attached
        /// later by indexing [column2, row]. The validator lambdas are stored, not run here, so
        /// they see the field values as they are whenever they are later invoked.
        /// </summary>
        private ConfigDataTable GetOutputParameterTable()
        {
            //HEADER = CAPTION | VALUE 

            var dt = new ConfigDataTable("OutputParameter");
            //Col setting
            var column1 = new ConfigDataColumn(dt, "Header", true)
            {
                Width = Properties.Resources.DB600Device_OutputParameter_Column1.ConvertTo<int>()
            };
            dt.Cols.Add(column1);
            var column2 = new ConfigDataColumn(dt, "Value", false)
            {
                Width = Properties.Resources.DB600Device_OutputParameter_Column2.ConvertTo<int>(),
                Caption = Properties.Resources.ColCaption_Value
            };
            dt.Cols.Add(column2);

            // The header row has an empty caption. No value cell is attached to it.
            var header = new ConfigDataRow(dt, "Header", true) {Caption = string.Empty};
            dt.Rows.Add(header);

            // AllowEditing is a plain bool computed once here. If _adjustment1 changes afterwards,
            // this flag keeps its old value until the table is rebuilt. The validator below, by
            // contrast, reads _adjustment1 each time it is invoked.
            var pulseCycle = new ConfigDataRow(dt, "PulseCycle", false)
            {
                Caption = Properties.Resources.RowCaption_PulseCycle,
                AllowEditing = _adjustment1 == AdjustmentOutputType.OnOffPulse ||
                              _adjustment1 == AdjustmentOutputType.SSR
            };
            dt.Rows.Add(pulseCycle);
            // The pulse cycle is not scaled: (short)r is written as is, so 30 is stored as 30. The
            // validator accepts 1 to 180, and only while _adjustment1 is OnOffPulse or SSR.
            dt[column2, pulseCycle] = new ConfigDataCell<decimal>(40022, AnalogReadWriteFunction,
                () => GetNumericEditor<decimal>(3, 0, new decimal(180), new decimal(1)),
                r => ValidateScale(r, new decimal(1), new decimal(180)) &&
                     (_adjustment1 == AdjustmentOutputType.OnOffPulse ||
                      _adjustment1 == AdjustmentOutputType.SSR), r => ReverseCommand(BitConverter.GetBytes((short) r)),
                r => BitConverter.ToInt16(ReverseCommand(r), 0)) {DefaultValue = new decimal(30)};

            // The zero, span and dead-zone rows can be edited only when the output type is
            // OnOffServo. Their validators repeat that check.
            var zero = new ConfigDataRow(dt, "Zero", false)
            {
                Caption = Properties.Resources.RowCaption_FBZero, AllowEditing = _adjustment1 == AdjustmentOutputType.OnOffServo
            };
            dt.Rows.Add(zero);

            var span = new ConfigDataRow(dt, "Span", false)
            {
                Caption = Properties.Resources.RowCaption_FBSpan, AllowEditing = _adjustment1 == AdjustmentOutputType.OnOffServo
            };
            dt.Rows.Add(span);

            var deadZone = new ConfigDataRow(dt, "FeedbackDeadZone", false)
            {
                Caption = Properties.Resources.RowCaption_FBDeadBand,
                AllowEditing = _adjustment1 == AdjustmentOutputType.OnOffServo
            };
            dt.Rows.Add(deadZone);

            // Values are stored times ten. For example, 12.3 is encoded as (short)123, and on
            // reading, 123 / 10 gives 12.3 again. Besides the range -5 to 104.9, the candidate is
            // checked with ValidateScaleRelationNormal against the span cell's current value. The
            // lambda reads _feedBackSpanCell only when invoked, and that field is assigned just
            // below.
            _feedBackZeroCell = new ConfigDataCell<decimal>(40023, AnalogReadWriteFunction,
                () => GetNumericEditor<decimal>(3, 1, new decimal(104.9), new decimal(-5)), r =>
                    ValidateScale(r, new decimal(-5), new decimal(104.9)) && _adjustment1 == AdjustmentOutputType.OnOffServo &&
                    ValidateScaleRelationNormal(r, (decimal) _feedBackSpanCell.GetValue()),
                r => ReverseCommand(BitConverter.GetBytes((short) (r*new decimal(10)))),
                r => BitConverter.ToInt16(ReverseCommand(r), 0)/new decimal(10))
                {
                    DefaultValue = new decimal(0), DisplayFormat = "F1"
                };
            dt[column2, zero] = _feedBackZeroCell;
            // The span range (-4.9 to 105) is the zero range shifted up by 0.1. This cell is
            // stored in a field before it is put into the table, because the zero and dead-zone
            // validators read it.
            _feedBackSpanCell = new ConfigDataCell<decimal>(40024, AnalogReadWriteFunction,
                () => GetNumericEditor<decimal>(3, 1, new decimal(105), new decimal(-4.9)), r =>
                    ValidateScale(r, new decimal(-4.9), new decimal(105)) && _adjustment1 == AdjustmentOutputType.OnOffServo,
                r => ReverseCommand(BitConverter.GetBytes((short) (r*new decimal(10)))),
                r => BitConverter.ToInt16(ReverseCommand(r), 0)/new decimal(10)) { DefaultValue = new decimal(100), DisplayFormat = "F1" };
            dt[column2, span] = _feedBackSpanCell;
            // The dead-zone validator checks its own value against 1 to 20. It also rechecks the
            // relation between the zero and span cells' current values, so the zero/span pair must
            // still pass for a dead-zone edit to be accepted. Example: 4.0 is stored as 40.
            dt[column2, deadZone] = new ConfigDataCell<decimal>(40025, AnalogReadWriteFunction,
                () => GetNumericEditor<decimal>(2, 1, new decimal(20), new decimal(1)), r =>
                    ValidateScale(r, new decimal(1), new decimal(20)) && _adjustment1 == AdjustmentOutputType.OnOffServo &&
                    ValidateScaleRelationNormal((decimal) _feedBackZeroCell.GetValue(), (decimal) _feedBackSpanCell.GetValue()),
                r => ReverseCommand(BitConverter.GetBytes((short) (r*new decimal(10)))),
                r => BitConverter.ToInt16(ReverseCommand(r), 0)/new decimal(10)) {DefaultValue = new decimal(4), DisplayFormat = "F1" };

            // The rows from here to PowerOnAction are added now. Their cells are filled in after
            // the algorithm-dependent row.
            var outputDeadband = new ConfigDataRow(dt, "DeadZone", false)
            {
                Caption = Properties.Resources.DB600Device_RowCaption_PIDDeadBand_OutputDeadBand
            };
            dt.Rows.Add(outputDeadband);

            var alignment = new ConfigDataRow(dt, "Alignment", false) {Caption = Properties.Resources.RowCaption_AdjustmentOperation};
            dt.Rows.Add(alignment);

            var outputPreset = new ConfigDataRow(dt, "OutputPreset", false) {Caption = Properties.Resources.RowCaption_OutputPreset};
            dt.Rows.Add(outputPreset);

            var limitMin = new ConfigDataRow(dt, "OutputRateMin", false) {Caption = Properties.Resources.RowCaption_OutputRateLimitDown};
            dt.Rows.Add(limitMin);

            var limitMax = new ConfigDataRow(dt, "OutputRateMax", false) {Caption = Properties.Resources.RowCaption_OutputRateLimitUp};
            dt.Rows.Add(limitMax);

            var pvError = new ConfigDataRow(dt, "PVError", false) {Caption = Properties.Resources.DB600Device_RowCaption_PVErrorOutput};
            dt.Rows.Add(pvError);

            var manual = new ConfigDataRow(dt, "Manual", false) {Caption = Properties.Resources.RowCaption_PresetManual};
            dt.Rows.Add(manual);

            var powerOn = new ConfigDataRow(dt, "PowerOnAction", false) {Caption = Properties.Resources.DB600Device_RowCaption_PowerOnAction};
            dt.Rows.Add(powerOn);
            // At most one extra row is added. PID and PID2 get the Algorithm row, and ZPID and
            // ZPID2 get the feed-forward Switch row. Any other _algorithm adds neither row.
            if (_algorithm == ControlAlgorithmType.PID || _algorithm == ControlAlgorithmType.PID2)
            {
                var pidAlgorithm = new ConfigDataRow(dt, "Algorithm", false) {Caption = Properties.Resources.RowCaption_Algorithm};
                dt.Rows.Add(pidAlgorithm);
                // An enum value is written as the bytes of its GetCode() result. On reading, the
                // Int16 is mapped back by FindValue, which picks the AlgorithmType whose GetCode()
                // equals it. The validator accepts any value while the algorithm is still PID or
                // PID2.
                dt[column2, pidAlgorithm] = new ConfigDataCell<AlgorithmType>(40148, AnalogReadWriteFunction,
                    () => GetComboBox<AlgorithmType>(r => r.GetDisplayName()), r => _algorithm == ControlAlgorithmType.PID || _algorithm == ControlAlgorithmType.PID2,
                    r => ReverseCommand(BitConverter.GetBytes(r.GetCode())), 
                        r => FindValue<AlgorithmType, short>(BitConverter.ToInt16(ReverseCommand(r), 0),
                        conv => conv.GetCode())) {DefaultValue = AlgorithmType.POSITION, DataMap = EnumExtentions.GetEnumDataMap<AlgorithmType>(r => r.GetDisplayName())};
            }
            else if (_algorithm == ControlAlgorithmType.ZPID || _algorithm == ControlAlgorithmType.ZPID2)
            {
                var ffControlMode = new ConfigDataRow(dt, "Switch", false) {Caption = Properties.Resources.DB600Device_RowCaption_FeedForwardControlSwitch};
                dt.Rows.Add(ffControlMode);
                // This cell follows the same enum encoding as the Algorithm cell, using
                // FFControlMode codes. Its validator is tied to ZPID and ZPID2 instead.
                dt[column2, ffControlMode] = new ConfigDataCell<FFControlMode>(40149, AnalogReadWriteFunction,
                    () => GetComboBox<FFControlMode>(r => r.GetDisplayName()), r => _algorithm == ControlAlgorithmType.ZPID || _algorithm == ControlAlgorithmType.ZPID2,
                    r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                    r =>
                     FindValue<FFControlMode, short>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode())) { DefaultValue = FFControlMode.OFF, DataMap = EnumExtentions.GetEnumDataMap<FFControlMode>(r=>r.GetDisplayName()) };
            }

            // Alignment has no constraint, so r => true accepts every AlignmentType. DataMap lists
            // each member with its display name for the combo box.
            dt[column2, alignment] = new ConfigDataCell<AlignmentType>(40021, AnalogReadWriteFunction, () => GetComboBox<AlignmentType>(r => r.GetDisplayName()),
                r => true, r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                    r => FindValue<AlignmentType, short>(BitConverter.ToInt16(ReverseCommand(r), 0),
                    conv => conv.GetCode())) { DefaultValue = AlignmentType.Reverse, DataMap = EnumExtentions.GetEnumDataMap<AlignmentType>(r=>r.GetDisplayName()) };

            // PV-error output uses the same -5 to 105 range and ×10 scaling as the manual preset.
            // For example, -5 is stored as -50.
            dt[column2, pvError] = new ConfigDataCell<decimal>(40113, AnalogReadWriteFunction, () => GetNumericEditor<decimal>(3, 1, new decimal(105), new decimal(-5)),
                r => ValidateScale(r, new decimal(-5), new decimal(105)),
                r => ReverseCommand(BitConverter.GetBytes((short)(r * new decimal(10)))),
                r => BitConverter.ToInt16(ReverseCommand(r), 0)/new decimal(10)) { DefaultValue = new decimal(0), DisplayFormat = "F1" };

            // Output preset accepts -100 to 100. At the ends, ±100 becomes ±1000, which fits in a
            // short.
            dt[column2, outputPreset] = new ConfigDataCell<decimal>(40216, AnalogReadWriteFunction, () => GetNumericEditor<decimal>(3, 1, new decimal(100), new decimal(-100)),
                r => ValidateScale(r, new decimal(-100), new decimal(100)),
                r => ReverseCommand(BitConverter.GetBytes((short)(r * new decimal(10)))),
                r => BitConverter.ToInt16(ReverseCommand(r), 0) / new decimal(10)) { DefaultValue = new decimal(50), DisplayFormat = "F1" };

            dt[column2, manual] = new ConfigDataCell<decimal>(40707, AnalogReadWriteFunction, () => GetNumericEditor<decimal>(3, 1, new decimal(105), new decimal(-5)),
                r => ValidateScale(r, new decimal(-5), new decimal(105)),
                r => ReverseCommand(BitConverter.GetBytes((short) (r*new decimal(10)))),
                r => BitConverter.ToInt16(ReverseCommand(r), 0)/new decimal(10)) { DefaultValue = new decimal(0), DisplayFormat = "F1" };

            // The output dead band accepts 0 to 9.9, so the encoded value ranges from 0 to 99.
            dt[column2, outputDeadband] = new ConfigDataCell<decimal>(40124, AnalogReadWriteFunction, () => GetNumericEditor<decimal>(1, 1, new decimal(9.9), new decimal(0)),
                r => ValidateScale(r, new decimal(0), new decimal(9.9)),
                r => ReverseCommand(BitConverter.GetBytes((short) (r*new decimal(10)))),
                r => BitConverter.ToInt16(ReverseCommand(r), 0)/new decimal(10)) { DefaultValue = new decimal(0), DisplayFormat = "F1" };

            // The down-rate limit accepts only negative values, -100 to -1. Its default of -100
            // sits at the lower bound.
            dt[column2, limitMin] = new ConfigDataCell<decimal>(40211, AnalogReadWriteFunction, () => GetNumericEditor<decimal>(3, 1, new decimal(-1), new decimal(-100)),
                r => ValidateScale(r, new decimal(-100), new decimal(-1)),
                r => ReverseCommand(BitConverter.GetBytes((short) (r*new decimal(10)))),
                r => BitConverter.ToInt16(ReverseCommand(r), 0)/new decimal(10)) { DefaultValue = new decimal(-100), DisplayFormat = "F1" };

            // The up-rate limit accepts 0.1 to 100. The smallest value, 0.1, encodes to 1, so zero
            // cannot be entered.
            dt[column2, limitMax] = new ConfigDataCell<decimal>(40212, AnalogReadWriteFunction, () => GetNumericEditor<decimal>(3, 1, new decimal(100), new decimal(0.1)),
                r => ValidateScale(r, new decimal(0.1), new decimal(100)),
                r => ReverseCommand(BitConverter.GetBytes((short) (r*new decimal(10)))),
                r => BitConverter.ToInt16(ReverseCommand(r), 0)/new decimal(10)) { DefaultValue = new decimal(100), DisplayFormat = "F1" };

            // The power-on action is an enum cell like Alignment: any member is accepted, the
            // value is encoded by GetCode(), and it is decoded through FindValue. The default is
            // CONTINUE.
            dt[column2, powerOn] = new ConfigDataCell<PowerOnAction>(40092, AnalogReadWriteFunction,
                () => GetComboBox<PowerOnAction>(r => r.GetDisplayName()), r => true,
                r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                r => FindValue<PowerOnAction, short>(BitConverter.ToInt16(ReverseCommand(r), 0),
                    conv => conv.GetCode())) {DefaultValue = PowerOnAction.CONTINUE, DataMap = EnumExtentions.GetEnumDataMap<PowerOnAction>(r=>r.GetDisplayName()) };

            // The returned table holds the validators' closures over this instance, so they read
            // its current fields for as long as the table is used.
            return dt;
        }

        #endregion
    }
}
