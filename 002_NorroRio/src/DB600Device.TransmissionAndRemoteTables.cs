/*
 * Builds two settings grids for the device as ConfigDataTables, each with a caption column, a
 * value column and one row per setting. One grid holds the transmission type and its scale zero
 * and span; the other holds the remote switch, shift, filter and tracking, plus optional scale,
 * ratio and bias rows. Every value cell carries a number, AnalogReadWriteFunction, an editor
 * factory, a validity predicate, and a pair of delegates that turn the value into bytes through
 * ReverseCommand and back. Both methods subscribe to _svPointCell.ValueChanged so that scale and
 * shift cells are recomputed whenever that cell changes. The transmission scale cells read
 * _transmissionTypeCell on every conversion, so their bytes depend on the type selected at that
 * moment.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using NorroRio.Communication;
using NorroRio.Extensions;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.Extentions;
using NorroRio.ProjectARC.DB6Series.Properties;
using NorroRio.ProjectARC.Recorder;

namespace NorroRio.ProjectARC.DB6Series
{
    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {
        #region metho-  ConfigDataTable : TransmissionParameter

        /// <summary> アナログ 伝送 パラメータ テーブル 作成し 取得 </summary>
        private ConfigDataTable GetTransmissionParameterTable()
        {
            // The delegate handed to the table yields _svPointCell in a fresh array on each call;
            // it is the same cell whose ValueChanged event the handler further down subscribes to.
            Func<IEnumerable<IConfigDataCell>> GetCell =
                () => new IConfigDataCell[] {
                    _svPointCell
                };

            var table = new ConfigDataTable("TransmissionParameter", GetCell);

            // The Header column and Header row are created with true as the third argument, unlike
            // the Value column and the setting rows, and their captions stay empty; widths come
            // from resource strings converted to int.
            var col = new ConfigDataColumn(table, "Header", true)
            {
                Width = Resources.DB600Device_CommInputParameter_Column1.ConvertTo<int>(),
                Caption = string.Empty
            };
            table.Cols.Add(col);

            var valueCol = new ConfigDataColumn(table, "Value", false)
            {
                Width = Resources.DB600Device_CommInputParameter_Column2.ConvertTo<int>(),
                Caption = Resources.ColCaption_Value
            };
            table.Cols.Add(valueCol);

            var row = new ConfigDataRow(table, "Header", true)
            {
                Caption = string.Empty,
            };
            table.Rows.Add(row);

            // Rows are added in display order: header, transmission type, scale zero, scale span.
            var transmissionTypeRow = new ConfigDataRow(table, "Kind", false)
            {
                Caption = Resources.RowCaption_TransmissionType
            };
            table.Rows.Add(transmissionTypeRow);

            var scaleZeroRow = new ConfigDataRow(table, "ScaleZero", false)
            {
                Caption = Resources.RowCaption_TransmissionScaleZero
            };
            table.Rows.Add(scaleZeroRow);

            var scaleSpanRow = new ConfigDataRow(table, "ScaleSpan", false)
            {
                Caption = Resources.RowCaption_TransmissionScaleSpan
            };
            table.Rows.Add(scaleSpanRow);

            // The type cell is kept in a field because both scale cells below read its current
            // Value whenever they encode or decode. Writing sends the enum's code as a short
            // through ReverseCommand; reading passes the bytes through ReverseCommand, takes a
            // short and looks up the TransmissionType member with that code through FindValue.
            _transmissionTypeCell = new ConfigDataCell<TransmissionType>(
                                            40051,
                                            AnalogReadWriteFunction,
                                            GetTransmissionEditor,
                                            r => AnalogTransmissionValidate(r), 
                                            r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                                            r => FindValue<TransmissionType, short>(BitConverter.ToInt16(ReverseCommand(r), 0),
                                                           conv => conv.GetCode()))
            {
                // DataMap pairs each enum member with its display name so the value shows as text
                // rather than as a code.
                DefaultValue = TransmissionType.PV,
                DataMap = EnumExtentions.GetEnumDataMap<TransmissionType>(r => r.GetDisplayName())
            };
            // Indexing the table by column and row places the cell in the grid; the header column
            // and header row get no cells.
            table[valueCol, transmissionTypeRow] = _transmissionTypeCell;


            // Scale zero and span share editor, validation and conversion. The scaling index comes
            // from GetTransmissionPointIndex of the currently selected transmission type, so the
            // same raw short can decode to a different decimal after the type changes, and the
            // type should be settled before these cells are read or written.
            table[valueCol, scaleZeroRow] = new ConfigDataCell<decimal>(
                                            40052,
                                            AnalogReadWriteFunction,
                                            GetTransScaleEditer, 
                                            r => ValidateTransmissionScale(r), 
                                            r => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, 
                                                                                                      GetTransmissionPointIndex(_transmissionTypeCell.Value)))), 
                                            r => GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), 
                                                              GetTransmissionPointIndex(_transmissionTypeCell.Value)))
            {
                // The default is the lower limit of the range cell's range at the moment the table
                // is built; later changes to _rangeCell do not move it.
                DefaultValue = _rangeCell.Value.GetRange().LimitMin,
                DisplayFormat = "F1"
            };


            table[valueCol, scaleSpanRow] = new ConfigDataCell<decimal>(
                                            40053,
                                            AnalogReadWriteFunction,
                                            GetTransScaleEditer, 
                                            r => ValidateTransmissionScale(r), 
                                            r => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r,
                                                                                                      GetTransmissionPointIndex(_transmissionTypeCell.Value)))), 
                                            r => GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0),
                                                              GetTransmissionPointIndex(_transmissionTypeCell.Value)))
            {
                // The default is the upper limit of the range, likewise fixed when the table is
                // built.
                DefaultValue = _rangeCell.Value.GetRange().LimitMax,
                DisplayFormat = "F1"
            };


            // When the SV point cell changes, both scale cells are passed together with the
            // changed cell to UpdateCellValue_FromSvPoint; the handler captures this table and
            // these rows, so it keeps acting on these cells for as long as the subscription lives.
            _svPointCell.ValueChanged += (sender, e) =>
                {
                    var cell = sender as IConfigDataCell;

                    if (cell != null)
                    {
                        UpdateCellValue_FromSvPoint(table[valueCol, scaleZeroRow], cell);
                        UpdateCellValue_FromSvPoint(table[valueCol, scaleSpanRow], cell);
                    }
                };

            

            return table;

        }

        #endregion

        #region methods -  ConfigDataTable : Remote

        /// <summary>リモート テーブルの作成</summary>
        private ConfigDataTable GetRemoteTable()
        {
            // As in the transmission table, the delegate yields _svPointCell, here inside a List.
            Func<IEnumerable<IConfigDataCell>> GetCell =
                        () => new List<IConfigDataCell>
            { 
               _svPointCell
            };

            var table = new ConfigDataTable("RemoteTable", GetCell);

            var col = new ConfigDataColumn(table, "Header", true)
            {
                Width = Resources.DB600Device_Remote_Column1.ConvertTo<int>(),
                Caption = string.Empty
            };
            table.Cols.Add(col);

            var ValueCol = new ConfigDataColumn(table, "Value", false)
            {
                Width = Resources.DB600Device_Remote_Column2.ConvertTo<int>(),
                Caption = Resources.ColCaption_Value
            };
            table.Cols.Add(ValueCol);

            var row = new ConfigDataRow(table, "Header", true)
            {
                Caption = string.Empty,
            };
            table.Rows.Add(row);

            // Switch, shift, filter and tracking rows are always added here, while their cells are
            // assigned after the optional block, so these rows keep their place ahead of the
            // optional ones.
            var SwitchRow = new ConfigDataRow(table, "RemoteSwitch", false)
            {
                Caption = Resources.RowCaption_RemoteSwitch
            };
            table.Rows.Add(SwitchRow);

            var ShiftRow = new ConfigDataRow(table, "RemoteShift", false)
            {
                Caption = Resources.RowCaption_RemoteShift
            };
            table.Rows.Add(ShiftRow);

            var FilterRow = new ConfigDataRow(table, "RemoteFilter", false)
            {
                Caption = Resources.RowCaption_RemoteFilter
            };
            table.Rows.Add(FilterRow);

            var TrackingRow = new ConfigDataRow(table, "Tracking", false)
            {
                Caption = Resources.DB600Device_RowCaption_Tracking
            };
            table.Rows.Add(TrackingRow);

            // Scale, ratio and bias rows exist only when HasRemoteInput is true at the moment the
            // table is built; their validators check it again, so these cells are judged invalid
            // if the remote input later reports none.
            if (_remoteInputType.HasRemoteInput())
            {
                var ScaleMinRow = new ConfigDataRow(table, "RemoteScaleMin", false)
                {
                    Caption = Resources.RowCaption_RemoteScaleZero
                };
                table.Rows.Add(ScaleMinRow);

                // Scale min and max encode with GetCommandValue(r, true) and decode with
                // GetCellValue(raw, true); the validity bounds are the raw limits -19999 and 30000
                // converted through the same GetCellValue call, so the limits follow the same
                // scaling as the stored value.
                table[ValueCol, ScaleMinRow] = new ConfigDataCell<decimal>(
                                        40144,
                                        AnalogReadWriteFunction,
                                        GetSharedScaleValueEditer, 
                                        r => ValidateScale(r, GetCellValue(-19999, true), GetCellValue(30000, true)) && _remoteInputType.HasRemoteInput(), 
                                        r => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))),
                                        r => GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true))
                {
                    DefaultValue = 0,
                    DisplayFormat = "F1"
                };

                // Each remote scale cell gets its own handler, so it is refreshed from the SV
                // point cell just like the transmission scale cells.
                _svPointCell.ValueChanged += (sender, e) =>
                    {
                        var cell = sender as IConfigDataCell;

                        if (cell != null)
                        {
                            UpdateCellValue_FromSvPoint(table[ValueCol, ScaleMinRow], cell);
                        }
                    };


                var ScaleMaxRow = new ConfigDataRow(table, "RemoteScaleMax", false)
                {
                    Caption = Resources.RowCaption_RemoteScaleSpan
                };
                table.Rows.Add(ScaleMaxRow);

                table[ValueCol, ScaleMaxRow] = new ConfigDataCell<decimal>(
                                        40145,
                                        AnalogReadWriteFunction,
                                        GetSharedScaleValueEditer, 
                                        r => ValidateScale(r, GetCellValue(-19999, true), GetCellValue(30000, true)) && _remoteInputType.HasRemoteInput(), 
                                        r => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))), 
                                        r => GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true))
                {
                    // Defaults here are the fixed decimals 0 and 2000, not values taken from the
                    // range cell as in the transmission table.
                    DefaultValue = 2000,
                    DisplayFormat = "F1"
                };

                _svPointCell.ValueChanged += (sender, e) =>
                    {
                        var cell = sender as IConfigDataCell;

                        if (cell != null)
                        {
                            UpdateCellValue_FromSvPoint(table[ValueCol, ScaleMaxRow], cell);
                        }
                    };


                var RatioRow = new ConfigDataRow(table, "Ratio", false)
                {
                    Caption = Resources.DB600Device_RowCaption_Cascade_Ratio
                };
                table.Rows.Add(RatioRow);

                // Ratio is stored as hundredths in a short: 1.25 is written as 125 and 125 reads
                // back as 1.25. The decimal-to-short cast drops digits past the second place
                // toward zero, so 1.259 is written as 125. ValidateScale is called with 0 and 1.
                table[ValueCol, RatioRow] = new ConfigDataCell<decimal>(
                                        40133,
                                        AnalogReadWriteFunction,
                                        () => GetNumericEditor<decimal>(1, 2, 1, 0),
                                        r => ValidateScale(r, 0, 1) && _remoteInputType.HasRemoteInput(), 
                                        r => ReverseCommand(BitConverter.GetBytes((short)(r * 100)))
                                        , r => (decimal)BitConverter.ToInt16(ReverseCommand(r), 0) / 100)
                {
                    // The default of 1 and the F2 format match the two-decimal storage.
                    DefaultValue = 1,
                    DisplayFormat = "F2"
                };


                var BiasRow = new ConfigDataRow(table, "Bias", false)
                {
                    Caption = Resources.DB600Device_RowCaption_Cascade_Bias
                };
                table.Rows.Add(BiasRow);

                // Bias is stored in tenths: -12.3 becomes -123, and -123 reads back as -12.3;
                // ValidateScale is given -99.9 and 99.9, the same limits the editor receives.
                table[ValueCol, BiasRow] = new ConfigDataCell<decimal>(
                                        40134,
                                        AnalogReadWriteFunction,
                                        () => GetNumericEditor<decimal>(3, 1, 99.9M, -99.9M), 
                                        r => ValidateScale(r, -99.9M, 99.9M) && _remoteInputType.HasRemoteInput(), 
                                        r => ReverseCommand(BitConverter.GetBytes((short)(r * 10))), 
                                        r => (decimal)BitConverter.ToInt16(ReverseCommand(r), 0) / 10)
                {
                    DefaultValue = 0,
                    DisplayFormat = "F1"
                };
            }



            // The remote switch counts as valid whenever either a communication interface or a
            // remote input is present, whatever the value; it encodes and decodes its enum code
            // the same way as the transmission type cell.
            table[ValueCol, SwitchRow] = new ConfigDataCell<OperationMode>(40143,
                                                                 AnalogReadWriteFunction,
                                                                 () => GetComboBox<OperationMode>(r => r.GetDisplayName()),
                                                                 r => _commInterfaceType.HasCommInterfase() || _remoteInputType.HasRemoteInput(), 
                                                                 r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                                                                 r => FindValue<OperationMode, short>(BitConverter.ToInt16(ReverseCommand(r), 0),
                                                                                conv => conv.GetCode()))
            {
                DefaultValue = OperationMode.Local,
                DataMap = EnumExtentions.GetEnumDataMap<OperationMode>(r => r.GetDisplayName())
            };

            // Filter uses tenths like bias, so 99.9 is written as 999 and 999 reads back as 99.9;
            // it needs the same interface-or-input condition as the switch.
            table[ValueCol, FilterRow] = new ConfigDataCell<decimal>(
                                                    40131, 
                                                    AnalogReadWriteFunction, 
                                                    () => GetNumericEditor<decimal>(2, 1, 99.9M, 0), 
                                                    r => ValidateScale(r, 0, 99.9M) && 
                                                        (_commInterfaceType.HasCommInterfase() || _remoteInputType.HasRemoteInput()), 
                                                    r => ReverseCommand(BitConverter.GetBytes((short)(r * 10))), 
                                                    r => (decimal)BitConverter.ToInt16(ReverseCommand(r), 0) / 10)
                                                {
                                                    DefaultValue = 0, DisplayFormat = "F1"
                                                };


            // Shift conversion goes through GetRemoteShiftCommandValue and GetRemoteShiftCellValue
            // instead of a fixed factor; the handler at the end of this method refreshes this cell
            // from the SV point cell.
            table[ValueCol, ShiftRow] = new ConfigDataCell<decimal>(
                40246,
                AnalogReadWriteFunction,
                GetRemoteShiftEditer,
                r => ValidateRemoteShiftCell(r) && (_commInterfaceType.HasCommInterfase() || _remoteInputType.HasRemoteInput()),
                r => ReverseCommand(BitConverter.GetBytes(GetRemoteShiftCommandValue(r))),
                r => GetRemoteShiftCellValue(BitConverter.ToInt16(ReverseCommand(r), 0)))
            {
                DefaultValue = 0,
                DisplayFormat = "F2"
            };


            // Tracking uses the same either-or validity condition as the switch, written in the
            // other order, and the same enum-code encoding.
            table[ValueCol, TrackingRow] = new ConfigDataCell<Tracking>(
                                            49531,
                                            AnalogReadWriteFunction,
                                            () => GetComboBox<Tracking>(r => r.GetDisplayName()),
                                            r => _remoteInputType.HasRemoteInput() || _commInterfaceType.HasCommInterfase(), 
                                            r => ReverseCommand(BitConverter.GetBytes(r.GetCode())), 
                                            r => FindValue<Tracking, short>(BitConverter.ToInt16(ReverseCommand(r), 0),
                                                           conv => conv.GetCode()))
            {
                DefaultValue = Tracking.Off,
                DataMap = EnumExtentions.GetEnumDataMap<Tracking>(r => r.GetDisplayName())
            };



            // Turns the SV point cell's value into a target point number and hands it to
            // UpdateCellValue_FromTargetPoint for the shift cell.
            _svPointCell.ValueChanged += (sender, e) =>
                {
                    var cell = sender as IConfigDataCell;
                    if (cell != null)
                    {
                        // The boxed value is unboxed as short?, so a value of any other type, or
                        // null, leaves v null.
                        var v = cell.GetValue() as short?;
                        // 2 is the fallback used when v is null.
                        var i = 2;
                        // Values below 4 map to v + 1: 0 gives 1 and 3 gives 4, while a negative
                        // value such as -1 gives 0.
                        if (v != null && v < 4)
                        {
                            i = v.Value + 1;
                        }
                        else if (v != null)
                        {
                            // Any value of 4 or more is capped at 4, so 7 gives 4.
                            i = 4;
                        }
                        UpdateCellValue_FromTargetPoint(table[ValueCol, ShiftRow], (short)i);
                    }
                };

            // The table is returned with every cell already placed; the _svPointCell handlers
            // added above keep references to it through their captured variables.
            return table;
        }

        #endregion
    }
}
