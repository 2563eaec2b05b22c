/*
 * Builds the device's input-parameter configuration table. The table is a two-column grid with one
 * header row and eleven setting rows, and each value cell bundles a numeric code, device
 * functions, an editor factory, a validator and a pair of byte encode and decode delegates. The
 * table also receives three deferred providers: four key cells, the cells with non-negative
 * reference codes from five other parameter tables, and the eight pattern tables when the program
 * type is Enable. Two change handlers link the cells: changing the SV point rescales several
 * cells, and changing the range resets the range limits. The limit cells convert values using the
 * range cell's current value, so the range must hold the right kind before those cells are encoded
 * or decoded.
 */
using NorroRio.Communication;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.DB6Series.Properties;
using NorroRio.ProjectARC.Extentions;
using NorroRio.ProjectARC.Recorder;
using NorroRio.Extensions;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace NorroRio.ProjectARC.DB6Series
{
    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {
        /// <summary>
        /// Each call builds a new table and reassigns the cell fields it uses. Providers and
        /// validators read those fields when they run, so after a second call an earlier table
        /// reads the new cells.
        /// </summary>
        ConfigDataTable GetInputParameterTable()
        {
            // Runs only when the table invokes it, so it collects cells from the other parameter
            // tables as they stand at that moment, in the fixed order event, execute, running,
            // group, remote.
            var gen = new Func<IEnumerable<IConfigDataCell>>(() =>
            {
                var list = new List<IConfigDataCell>();

                // A table that has not been built yet is skipped, so it adds nothing to the list.
                if (_eventParameterTable != null)
                {
                    foreach (var row in _eventParameterTable.Rows.List)
                    {
                        foreach (var col in _eventParameterTable.Cols.List)
                        {
                            IConfigDataCell cell = _eventParameterTable[col, row];

                            // Skips empty grid positions and cells with a negative reference code;
                            // a code of zero is kept.
                            if (cell != null && 0 <= cell.ReferenceCode)
                                list.Add(cell);
                        }
                    }
                }

                if (_executeParameterTable != null)
                {
                    foreach (var row in _executeParameterTable.Rows.List)
                    {
                        foreach (var col in _executeParameterTable.Cols.List)
                        {
                            IConfigDataCell cell = _executeParameterTable[col, row];

                            if (cell != null && 0 <= cell.ReferenceCode)
                                list.Add(cell);
                        }
                    }
                }

                if (_runningParameterTable != null)
                {
                    foreach (var row in _runningParameterTable.Rows.List)
                    {
                        foreach (var col in _runningParameterTable.Cols.List)
                        {
                            IConfigDataCell cell = _runningParameterTable[col, row];

                            if (cell != null && 0 <= cell.ReferenceCode)
                                list.Add(cell);
                        }
                    }
                }

                if (_groupParameterTable != null)
                {
                    foreach (var row in _groupParameterTable.Rows.List)
                    {
                        foreach (var col in _groupParameterTable.Cols.List)
                        {
                            IConfigDataCell cell = _groupParameterTable[col, row];

                            if (cell != null && 0 <= cell.ReferenceCode)
                                list.Add(cell);
                        }
                    }
                }

                if (_remoteParameterTable != null)
                {
                    foreach (var row in _remoteParameterTable.Rows.List)
                    {
                        foreach (var col in _remoteParameterTable.Cols.List)
                        {
                            IConfigDataCell cell = _remoteParameterTable[col, row];

                            if (cell != null && 0 <= cell.ReferenceCode)
                                list.Add(cell);
                        }
                    }
                }

                return list;
            });
            var tables = new Func<IEnumerable<IConfigDataTable>>(() =>
            {
                var list = new List<IConfigDataTable>();
                // For any other program type the provider returns an empty list, not null.
                if (_programType == ProgramType.Enable)
                {
                    list.Add(_pattern1GenTable);
                    list.Add(_pattern1Table);
                    list.Add(_pattern2GenTable);
                    list.Add(_pattern2Table);
                    list.Add(_pattern3GenTable);
                    list.Add(_pattern3Table);
                    list.Add(_pattern4GenTable);
                    list.Add(_pattern4Table);
                }
                return list;
            });

            // The key-cell list is a lambda, so the four fields are read when the table invokes
            // it; when it is created here they are not yet assigned by this call.
            var table = new ConfigDataTable("InputParameterTable", () => new List<IConfigDataCell>
            {
                _rangeCell,
                _svPointCell,
                _rangeLowerLimitCell,
                _rangeUpperLimitCell
            }, gen, tables);


            table.HasReadSyncTable = true;

            // The first column is flagged true like the header row and has no caption; both widths
            // come from resource strings converted to int.
            var col1Col = new ConfigDataColumn(table, "Header", true) { Width = Resources.DB600Device_InputParameter_Column1.ConvertTo<int>(), Caption = string.Empty };
            table.Cols.Add(col1Col);
            var ValueCol = new ConfigDataColumn(table, "Value", false) { Width = Resources.DB600Device_InputParameter_Column2.ConvertTo<int>(), Caption = Resources.ColCaption_Value };
            table.Cols.Add(ValueCol);

            // The header row is added first, so the setting rows follow it in the order they are
            // added below.
            var HeaderRow = new ConfigDataRow(table, "Header", true) { Caption = string.Empty };
            table.Rows.Add(HeaderRow);

            var RangeRow = new ConfigDataRow(table, "Range", false) { Caption = Resources.DB600Device_RowCaption_InputType };
            table.Rows.Add(RangeRow);

            var RangeZeroRow = new ConfigDataRow(table, "RangeZero", false) { Caption = Resources.RowCaption_RangeMin };
            table.Rows.Add(RangeZeroRow);

            var RangeSpanRow = new ConfigDataRow(table, "RangeSpan", false) { Caption = Resources.RowCaption_RangeMax };
            table.Rows.Add(RangeSpanRow);

            var SVPointRow = new ConfigDataRow(table, "SVPoint", false) { Caption = Resources.RowCaption_SVPoint };
            table.Rows.Add(SVPointRow);

            var LinearScaleMinRow = new ConfigDataRow(table, "LinearScaleMin", false) { Caption = Resources.RowCaption_LinearScaleZero };
            table.Rows.Add(LinearScaleMinRow);

            var LinearScaleMaxRow = new ConfigDataRow(table, "LinearScaleMax", false) { Caption = Resources.RowCaption_LinearScaleSpan };
            table.Rows.Add(LinearScaleMaxRow);

            var OffsetRow = new ConfigDataRow(table, "Offset", false) { Caption = Resources.RowCaption_SensorRevision };
            table.Rows.Add(OffsetRow);

            var DigitalFilterRow = new ConfigDataRow(table, "DigitalFilter", false) { Caption = Resources.RowCaption_DigitalFilter };
            table.Rows.Add(DigitalFilterRow);

            var SvLimitMinRow = new ConfigDataRow(table, "SVLimitMin", false) { Caption = Resources.RowCaption_SvLimitMin };
            table.Rows.Add(SvLimitMinRow);

            var SvLimitMaxRow = new ConfigDataRow(table, "SVLimitMax", false) { Caption = Resources.RowCaption_SvLimitMax };
            table.Rows.Add(SvLimitMaxRow);

            var DisplaySVPointRow = new ConfigDataRow(table, "DisplaySVPoint", false) { Caption = Resources.RowCaption_DisplaySVPoint };
            table.Rows.Add(DisplaySVPointRow);

            {
                // The range validator accepts every value. To encode, the kind's code goes through
                // BitConverter.GetBytes and then ReverseCommand.
                _rangeCell = new ConfigDataCell<RangeKind>(40001, new DeviceFunction[] { DeviceFunction.AnalogConfigRead, DeviceFunction.AnalogConfigWrite }, () =>
                {
                    return GetComboBox<RangeKind>(r => r.GetDisplayName());
                }
                    , r => true
                    , r => ReverseCommand(BitConverter.GetBytes(r.GetCode()))
                    , (byte[] r) =>
                    {
                        // Decoding applies ReverseCommand to the received bytes, reads an Int16,
                        // and finds the RangeKind whose GetCode equals it.
                        return FindValue<RangeKind, Int16>(BitConverter.ToInt16(ReverseCommand(r), 0), type => type.GetCode());
                    }) { DefaultValue = RangeKind.K1, DataMap = EnumExtentions.GetEnumDataMap<RangeKind>(r => r.GetDisplayName()) };
                table[ValueCol, RangeRow] = _rangeCell;

                // The SV point is accepted only from 0 to 4 and only while IsDirectVoltage holds.
                _svPointCell = new ConfigDataCell<Int16>(40008, new DeviceFunction[] { DeviceFunction.AnalogConfigRead, DeviceFunction.AnalogConfigWrite }, GetDecimalPlaceEditer
                    , r => ValidateScale(r, 0, 4) && IsDirectVoltage
                    , r => ReverseCommand(BitConverter.GetBytes(r))
                    , r => BitConverter.ToInt16(ReverseCommand(r), 0)) { DefaultValue = 1 };
                table[ValueCol, SVPointRow] = _svPointCell;

                // The validator reads _rangeUpperLimitCell when it runs, and that field is
                // assigned just below. Encoding and decoding use the decimal places of the range
                // selected at call time, and the default comes from the range kind this cell holds
                // at construction.
                _rangeLowerLimitCell = new ConfigDataCell<decimal>(40004, AnalogReadWriteFunction, GetRangeLimitScaleEditer
                     , r => ValidateByRange(r) && ValidateScaleRelationNormal(r, _rangeUpperLimitCell.Value)
                     , r => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, RangeKindExtentions.GetRange(_rangeCell.Value).DecimalPlaces)))
                     , r => GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), RangeKindExtentions.GetRange(_rangeCell.Value).DecimalPlaces)) { DefaultValue = RangeKindExtentions.GetRange(_rangeCell.Value).LimitMin, DisplayFormat = "F1" };
                table[ValueCol, RangeZeroRow] = _rangeLowerLimitCell;

                // This mirrors the lower limit, with the lower cell passed as the first argument
                // of ValidateScaleRelationNormal.
                _rangeUpperLimitCell = new ConfigDataCell<decimal>(40005, AnalogReadWriteFunction, GetRangeLimitScaleEditer
                     , r => ValidateByRange(r) && ValidateScaleRelationNormal(_rangeLowerLimitCell.Value, r)
                     , r => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, RangeKindExtentions.GetRange(_rangeCell.Value).DecimalPlaces)))
                     , r => GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), RangeKindExtentions.GetRange(_rangeCell.Value).DecimalPlaces)) { DefaultValue = RangeKindExtentions.GetRange(_rangeCell.Value).LimitMax, DisplayFormat = "F1" };
                table[ValueCol, RangeSpanRow] = _rangeUpperLimitCell;

                // The raw bounds -19999 and 30000 go through the same GetCellValue(…, true)
                // conversion as stored values, so the limits follow the current scaling. The
                // linear scale is accepted only while IsDirectVoltage holds.
                table[ValueCol, LinearScaleMinRow] = new ConfigDataCell<decimal>(40006, AnalogReadWriteFunction, GetSharedScaleValueEditer
                    , r => ValidateScale(r, GetCellValue(-19999, true), GetCellValue(30000, true)) && IsDirectVoltage
                , r => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true)))
                , r => GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true)) { DefaultValue = 0, DisplayFormat = "F1" };

                table[ValueCol, LinearScaleMaxRow] = new ConfigDataCell<decimal>(40007, AnalogReadWriteFunction, GetSharedScaleValueEditer
                    , r => ValidateScale(r, GetCellValue(-19999, true), GetCellValue(30000, true)) && IsDirectVoltage
                , r => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true)))
                , r => GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true)) { DefaultValue = 2000, DisplayFormat = "F1" };

                // The lower SV limit must not exceed the upper one, and equal values pass.
                // _svUpperLimitCell is assigned below but is only read when validation runs.
                _svLowerLimitCell = new ConfigDataCell<decimal>(40009, AnalogReadWriteFunction, GetSharedScaleValueEditer
                    , r => ValidateScale(r, GetCellValue(-19999, true), GetCellValue(30000, true)) && r <= _svUpperLimitCell.Value
                , r => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true)))
                , r => GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true)) { DefaultValue = -200, DisplayFormat = "F1" };
                table[ValueCol, SvLimitMinRow] = _svLowerLimitCell;

                // The upper SV limit must be at least the lower one. With the defaults -200 and
                // 1370, both checks pass.
                _svUpperLimitCell = new ConfigDataCell<decimal>(40010, AnalogReadWriteFunction, GetSharedScaleValueEditer
                    , r => ValidateScale(r, GetCellValue(-19999, true), GetCellValue(30000, true)) && _svLowerLimitCell.Value <= r
                , r => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true)))
                , r => GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true)) { DefaultValue = 1370, DisplayFormat = "F1" };
                table[ValueCol, SvLimitMaxRow] = _svUpperLimitCell;

                // Stored in tenths: 2.5 is sent as 25 and 25 is read back as 2.5. The cast drops
                // extra digits, so 2.55 becomes 25. The maximum, 99.9, is sent as 999.
                table[ValueCol, DigitalFilterRow] = new ConfigDataCell<decimal>(40012, AnalogReadWriteFunction, () => GetNumericEditor<decimal>(2, 1, 99.9M, 0)
                    , r => ValidateScale(r, 0M, 99.9M)
                , r => ReverseCommand(BitConverter.GetBytes((Int16)(r * 10)))
                , r => (decimal)BitConverter.ToInt16(ReverseCommand(r), 0) / 10) { DefaultValue = 0.1M, DisplayFormat = "F1" };

                // Accepts the same 0 to 4 range as the SV point but does not require
                // IsDirectVoltage.
                table[ValueCol, DisplaySVPointRow] = new ConfigDataCell<Int16>(40020, AnalogReadWriteFunction, () => GetNumericEditor<Int16>(1, 0, 4, 0)
                   , r => ValidateScale(r, 0, 4)
                , r => ReverseCommand(BitConverter.GetBytes(r))
                , r => BitConverter.ToInt16(ReverseCommand(r), 0)) { DefaultValue = 1 };

                // The offset uses its own conversion and validation helpers instead of the shared
                // scaling.
                table[ValueCol, OffsetRow] = new ConfigDataCell<decimal>(40213, AnalogReadWriteFunction, GetSensorRevisionEditer
                , r => ValidateSensorRevisionCell(r)
               , r => ReverseCommand(BitConverter.GetBytes(GetSensorRevisionCommandValue(r)))
               , r => GetSensorRevisionCellValue(BitConverter.ToInt16(ReverseCommand(r), 0))) { DefaultValue = 0 };

                // When the SV point changes, the four scaled cells and the offset cell are updated
                // to match the new point count.
                _svPointCell.ValueChanged += ((sender, e) =>
                {
                    var cell = sender as IConfigDataCell;
                    if (cell != null)
                    {
                        // A value that is not a boxed short becomes null here.
                        var value = cell.GetValue() as short?;

                        // Offset index mapping: 0 gives 1, 1 gives 2, 3 gives 4, 4 or more gives
                        // 4, and null keeps 2.
                        var idx = 2;
                        if (value.HasValue && value.Value < 4)
                            idx = value.Value + 1;
                        else if (value.HasValue)
                            idx = 4;

                        // If the value is missing, the scaled cells fall back to 1, which matches
                        // the SV point cell's default.
                        UpdateCellValue_FromTargetPoint(table[ValueCol, LinearScaleMinRow], value.HasValue ? (Int16)value : (Int16)1);

                        UpdateCellValue_FromTargetPoint(table[ValueCol, LinearScaleMaxRow], value.HasValue ? (Int16)value : (Int16)1);

                        UpdateCellValue_FromTargetPoint(table[ValueCol, SvLimitMinRow], value.HasValue ? (Int16)value : (Int16)1);

                        UpdateCellValue_FromTargetPoint(table[ValueCol, SvLimitMaxRow], value.HasValue ? (Int16)value : (Int16)1);

                        // The offset cell gets the mapped index, not the raw point count.
                        UpdateCellValue_FromTargetPoint(table[ValueCol, OffsetRow], (Int16)idx);
                    }
                });

                _rangeCell.ValueChanged += ((sender, e) =>
                {
                    // The range is read from the field, not from the event sender.
                    Range rs = _rangeCell.Value.GetRange();

                    // The display precision follows the range: a range with 2 decimal places gives
                    // "F2".
                    table[ValueCol, RangeZeroRow].DisplayFormat = string.Format("F{0}", rs.DecimalPlaces);
                    // Each range change overwrites both limits with the range's own bounds, so
                    // limits entered earlier are replaced.
                    table[ValueCol, RangeZeroRow].SetValue(rs.LimitMin);
                    table[ValueCol, RangeSpanRow].DisplayFormat = string.Format("F{0}", rs.DecimalPlaces);
                    table[ValueCol, RangeSpanRow].SetValue(rs.LimitMax);
                });
                // The table is returned only after both handlers are attached, so changes made
                // after this point update the linked cells.
                return table;
            }
        }
    }
}
