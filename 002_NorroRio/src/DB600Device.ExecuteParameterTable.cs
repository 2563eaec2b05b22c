/*
 * Builds the configuration table for the device's running parameters: a two-column grid whose
 * Value column holds cells, each bound to a reference code and AnalogReadWriteFunction, with an
 * editor factory, a validator, and a pair of lambdas that convert between the decimal value and a
 * 16-bit payload. The table also gets two callbacks: one returns the device-wide cells held in
 * fields, and the other enumerates cells from _groupParameterTable that have a non-negative
 * reference code. The step time rows and the real temperature compensation row are added only when
 * _programType is ProgramType.Enable. Validators and converters read shared fields such as
 * _runningModeCell, _svLowerLimitCell and the event cells when they run, not when the table is
 * built. Handlers added to _svPointCell.ValueChanged push SV point changes into the SV, event and
 * compensation cells.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using NorroRio.ProjectARC.Configure;
using ConfigDataSet = NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.Extensions;
using NorroRio.ProjectARC.Recorder;

namespace NorroRio.ProjectARC.DB6Series
{
    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {
        /// <summary>
        /// 取得執行區塊的設定參數區塊COfnig Table
        /// </summary>
        private ConfigDataSet.ConfigDataTable GetExecuteParameterTable()
        {
            // The array is built fresh each time the table invokes this callback, so it holds
            // whatever the seven fields reference at that moment, not at build time.
            var existCells = new Func<IEnumerable<ConfigDataSet.IConfigDataCell>>(() => new ConfigDataSet.IConfigDataCell[]{ 
                _svPointCell,
                _event1Cell,
                _event2Cell,
                _event3Cell,
                _event4Cell,
                _svLowerLimitCell,
                _svUpperLimitCell });

            // Gathers cells from _groupParameterTable by visiting every column of every row.
            // Because it runs only when invoked, it uses the group table assigned at that time.
            var enumEditCells = new Func<IEnumerable<ConfigDataSet.IConfigDataCell>>(
                () =>
                {
                    List<ConfigDataSet.IConfigDataCell> result = new List<ConfigDataSet.IConfigDataCell>();

                    // With no group table the callback returns an empty list instead of failing.
                    if (_groupParameterTable != null)
                        foreach (ConfigDataSet.ConfigDataRow row in _groupParameterTable.Rows.List)
                            foreach (ConfigDataSet.ConfigDataColumn col in _groupParameterTable.Cols.List)
                            {
                                // The null check below lets positions that hold no cell be
                                // skipped.
                                ConfigDataSet.IConfigDataCell cell = _groupParameterTable[col, row];

                                // Only a negative ReferenceCode excludes a cell; a code of zero
                                // passes the 0 <= test and is kept.
                                if (cell != null && 0 <= cell.ReferenceCode)
                                    result.Add(cell);
                            }

                    return result;
                });

            // The two callbacks are handed over unevaluated, so the table decides when the cell
            // lists are produced.
            ConfigDataSet.ConfigDataTable table = new ConfigDataSet.ConfigDataTable("RunningParameterTable", existCells, enumEditCells);

            // The width is read from a resource string through ConvertTo<Int32>. This header
            // column gets an empty caption, and no cell is placed in it by this method.
            ConfigDataSet.ConfigDataColumn col1 = new ConfigDataSet.ConfigDataColumn(table, "Header", true) { Width = Properties.Resources.DB600Device_RunningParameter_Column1.ConvertTo<Int32>(), Caption = string.Empty };
            table.Cols.Add(col1);

            // Every cell created below is stored in this column and indexed as table[ValueCol,
            // row].
            ConfigDataSet.ConfigDataColumn ValueCol = new ConfigDataSet.ConfigDataColumn(table, "Value", false) { Width = Properties.Resources.DB600Device_RunningParameter_Column2.ConvertTo<Int32>(), Caption = Properties.Resources.ColCaption_Value };
            table.Cols.Add(ValueCol);

            //////////////////////////// - 標題列

            ConfigDataSet.ConfigDataRow row0 = new ConfigDataSet.ConfigDataRow(table, "Header", true) { Caption = string.Empty };
            // The header row gets no cell here.
            table.Rows.Add(row0);

            ////////////////////////////
            //////////////////////////// – SV
            ////////////////////////////

            ConfigDataSet.ConfigDataRow SVRow = new ConfigDataSet.ConfigDataRow(table, "SV", false) { Caption = "SV" };
            // The SV row is added ahead of the optional time rows, but its cell is assigned
            // further down, after the compensation block.
            table.Rows.Add(SVRow);

            ////////////////////////////
            //////////////////////////// – 設定時間模式, 只having program type == EnableProgramMode 這個類型才會 Enable
            ////////////////////////////

            if (_programType == ProgramType.Enable)
            {
                // Step hours at reference 40152 are accepted from 0 to 999, and only while
                // _runningModeCell exists and holds RunningMode.Program. The value is sent as a
                // raw Int16 with no scaling, and the decimal-to-Int16 cast drops any fraction, so
                // 12.7 goes out as 12.
                ConfigDataSet.ConfigDataRow HourRow = new ConfigDataSet.ConfigDataRow(table, "Hour", false) { Caption = Properties.Resources.DB600Device_RowCaption_StepTime_HourOrMinute };
                table.Rows.Add(HourRow);
                table[ValueCol, HourRow] = new ConfigDataSet.ConfigDataCell<decimal>(40152, AnalogReadWriteFunction,
                                                                                () => GetNumericEditor<decimal>(3, 0, 999, 0),
                                                                                (decimal r) => ValidateScale(r, 0, 999) && _runningModeCell != null && _runningModeCell.Value == RunningMode.Program,
                                                                                (decimal r) => ReverseCommand(BitConverter.GetBytes((Int16)r)),
                                                                                (byte[] r) => (decimal)BitConverter.ToInt16(ReverseCommand(r), 0))
                                                                                { DefaultValue = 0 };

                // Step minutes at 40153 use the same raw Int16 encoding as the hour cell, limited
                // to 0 through 59 and to program mode.
                ConfigDataSet.ConfigDataRow MinRow = new ConfigDataSet.ConfigDataRow(table, "Min", false) { Caption = Properties.Resources.DB600Device_RowCaption_StepTime_MinuteOrSecond };
                table.Rows.Add(MinRow);
                table[ValueCol, MinRow] = new ConfigDataSet.ConfigDataCell<decimal>(40153, AnalogReadWriteFunction,
                                                                                () => GetNumericEditor<decimal>(2, 0, 59, 0),
                                                                                (decimal r) => ValidateScale(r, 0, 59) && _runningModeCell != null && _runningModeCell.Value == RunningMode.Program,
                                                                                (decimal r) => ReverseCommand(BitConverter.GetBytes((Int16)r)),
                                                                                (byte[] r) => (decimal)BitConverter.ToInt16(ReverseCommand(r), 0))
                                                                                { DefaultValue = 0 };
            }


            ////////////////////////////
            //////////////////////////// – 設定事件
            ////////////////////////////
            ConfigDataSet.ConfigDataRow Alarm1Row = new ConfigDataSet.ConfigDataRow(table, "Alarm1", false) { Caption = string.Format(Properties.Resources.DB600Device_RowCaption_EventFormat, 1) };
            // Each event caption fills the resource format with the event number 1 to 4. The cells
            // for these rows are assigned after the SV cell.
            table.Rows.Add(Alarm1Row);

            ConfigDataSet.ConfigDataRow Alarm2Row = new ConfigDataSet.ConfigDataRow(table, "Alarm2", false) { Caption = string.Format(Properties.Resources.DB600Device_RowCaption_EventFormat, 2) };
            table.Rows.Add(Alarm2Row);

            ConfigDataSet.ConfigDataRow Alarm3Row = new ConfigDataSet.ConfigDataRow(table, "Alarm3", false) { Caption = string.Format(Properties.Resources.DB600Device_RowCaption_EventFormat, 3) };
            table.Rows.Add(Alarm3Row);

            ConfigDataSet.ConfigDataRow Alarm4Row = new ConfigDataSet.ConfigDataRow(table, "Alarm4", false) { Caption = string.Format(Properties.Resources.DB600Device_RowCaption_EventFormat, 4) };
            table.Rows.Add(Alarm4Row);


            ////////////////////////////
            //////////////////////////// – 設定PID控制參數
            ////////////////////////////

            ConfigDataSet.ConfigDataRow PRow = new ConfigDataSet.ConfigDataRow(table, "P", false) { Caption = "P" };
            table.Rows.Add(PRow);

            ConfigDataSet.ConfigDataRow IRow = new ConfigDataSet.ConfigDataRow(table, "I", false) { Caption = "I" };
            table.Rows.Add(IRow);

            ConfigDataSet.ConfigDataRow DRow = new ConfigDataSet.ConfigDataRow(table, "D", false) { Caption = "D" };
            table.Rows.Add(DRow);

            // The two output limiter rows receive cells that are also kept in fields, because each
            // limit's validator reads the other.
            ConfigDataSet.ConfigDataRow OutputLimitMinRow = new ConfigDataSet.ConfigDataRow(table, "OutputLimitMin", false) { Caption = Properties.Resources.RowCaption_OutputLimiterMin };
            table.Rows.Add(OutputLimitMinRow);

            ConfigDataSet.ConfigDataRow OutputLimitMaxRow = new ConfigDataSet.ConfigDataRow(table, "OutputLimitMax", false) { Caption = Properties.Resources.RowCaption_OutputLimiterMax };
            table.Rows.Add(OutputLimitMaxRow);

            if (_programType == ProgramType.Enable)
            {
                ConfigDataSet.ConfigDataRow ActTempCompRow = new ConfigDataSet.ConfigDataRow(table, "ActTempCompensation", false) { Caption = Properties.Resources.DB600Device_RowCaption_RealTemperatureCompensation };
                table.Rows.Add(ActTempCompRow);
                // Real temperature compensation at 40168 uses the same scaling as SV:
                // GetCommandValue(r, true) on write and GetCellValue(..., true) on read. Its upper
                // bound is also derived with GetCellValue(30000, true), and like the time cells it
                // validates only in program mode.
                table[ValueCol, ActTempCompRow] = new ConfigDataSet.ConfigDataCell<decimal>(40168, AnalogReadWriteFunction,
                                                                                    GetActTempCompEditer,
                                                                                    (decimal r) => ValidateScale(r, 0, GetCellValue(30000, true)) && _runningModeCell != null && _runningModeCell.Value == RunningMode.Program,
                                                                                    (decimal r) => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))),
                                                                                    (byte[] r) => GetCellValue((decimal)BitConverter.ToInt16(ReverseCommand(r), 0), true))
                                                                                    { DefaultValue = 0, DisplayFormat = "F1" };

                /////////////////////////////////////////////////////////// - 與SV設定點互動
                _svPointCell.ValueChanged += new EventHandler((object sender, EventArgs e) =>
                    {
                        // Casting the sender with as means a sender that is not a config cell
                        // yields null, and the update is skipped.
                        ConfigDataSet.IConfigDataCell sourceCell = sender as ConfigDataSet.IConfigDataCell;

                        if (sourceCell != null)
                            UpdateCellValue_FromSvPoint(table[ValueCol, ActTempCompRow], sourceCell);
                    });
            }

            // SV at 40151 is checked against the current values of the lower and upper limit cells
            // at validation time, so changing those limits changes what is accepted without
            // rebuilding the table.
            table[ValueCol, SVRow] = new ConfigDataSet.ConfigDataCell<decimal>(40151, AnalogReadWriteFunction,
                                                                                    GetSVScaleEditer,
                                                                                    (decimal r) => ValidateScale(r, _svLowerLimitCell.Value, _svUpperLimitCell.Value),
                                                                                    (decimal r) => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))),
                                                                                    (byte[] r) => GetCellValue((decimal)BitConverter.ToInt16(ReverseCommand(r), 0), true))
                                                                                    { DefaultValue = 0, DisplayFormat = "F1" };

            // Event 1 at 40181 gets its decimal place from GetEventDecimalPlace(_event1Cell.Value)
            // on every validate, write and read, so scaling follows the event setting selected at
            // that moment. The accepted range is -19999 to 30000, each passed through GetCellValue
            // with that decimal place, and any value is refused while the event is a status event.
            table[ValueCol, Alarm1Row] = new ConfigDataSet.ConfigDataCell<decimal>(40181, AnalogReadWriteFunction,
                                                                                    () => GetEventValueEditer(_event1Cell),
                                                                                    (decimal r) => ValidateScale(r,
                                                                                                                 GetCellValue(-19999, GetEventDecimalPlace(_event1Cell.Value)),
                                                                                                                 GetCellValue(30000, GetEventDecimalPlace(_event1Cell.Value)))
                                                                                                                 && !_event1Cell.Value.IsStatusEvent(),
                                                                                    (decimal r) => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event1Cell.Value)))),
                                                                                    (byte[] r) => GetCellValue((decimal)BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event1Cell.Value)))
                                                                                    { DefaultValue = 3000M, DisplayFormat = "F1" };

            // Event 2 at 40183 repeats the event 1 pattern against _event2Cell. Events 1 and 3
            // default to 3000, events 2 and 4 default to -1999.9, and the reference codes advance
            // by two per event.
            table[ValueCol, Alarm2Row] = new ConfigDataSet.ConfigDataCell<decimal>(40183, AnalogReadWriteFunction,
                                                                                    () => GetEventValueEditer(_event2Cell),
                                                                                    (decimal r) => ValidateScale(r,
                                                                                                                 GetCellValue(-19999, GetEventDecimalPlace(_event2Cell.Value)),
                                                                                                                 GetCellValue(30000, GetEventDecimalPlace(_event2Cell.Value)))
                                                                                                                 && !_event2Cell.Value.IsStatusEvent(),
                                                                                    (decimal r) => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event2Cell.Value)))),
                                                                                    (byte[] r) => GetCellValue((decimal)BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event2Cell.Value)))
                                                                                    { DefaultValue = -1999.9M, DisplayFormat = "F1" };

            // Event 3 at 40185 follows the same pattern, reading _event3Cell for its editor,
            // decimal place and status check.
            table[ValueCol, Alarm3Row] = new ConfigDataSet.ConfigDataCell<decimal>(40185, AnalogReadWriteFunction,
                                                                                    () => GetEventValueEditer(_event3Cell),
                                                                                    (decimal r) => ValidateScale(r,
                                                                                                                 GetCellValue(-19999, GetEventDecimalPlace(_event3Cell.Value)),
                                                                                                                 GetCellValue(30000, GetEventDecimalPlace(_event3Cell.Value)))
                                                                                                                 && !_event3Cell.Value.IsStatusEvent(),
                                                                                    (decimal r) => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event3Cell.Value)))),
                                                                                    (byte[] r) => GetCellValue((decimal)BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event3Cell.Value)))
                                                                                    { DefaultValue = 3000M, DisplayFormat = "F1" };

            // Event 4 at 40187 follows the same pattern against _event4Cell. A change to an event
            // cell affects only later conversions; it does not rewrite a value already stored
            // here.
            table[ValueCol, Alarm4Row] = new ConfigDataSet.ConfigDataCell<decimal>(40187, AnalogReadWriteFunction,
                                                                                    () => GetEventValueEditer(_event4Cell),
                                                                                    (decimal r) => ValidateScale(r,
                                                                                                                 GetCellValue(-19999, GetEventDecimalPlace(_event4Cell.Value)),
                                                                                                                 GetCellValue(30000, GetEventDecimalPlace(_event4Cell.Value)))
                                                                                                                 && !_event4Cell.Value.IsStatusEvent(),
                                                                                    (decimal r) => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event4Cell.Value)))),
                                                                                    (byte[] r) => GetCellValue((decimal)BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event4Cell.Value)))
                                                                                    { DefaultValue = -1999.9M, DisplayFormat = "F1" };

            // P is stored in tenths. A value of 12.34 becomes 123.4, the Int16 cast truncates it
            // to 123, and reading divides by 10 to give 12.3. The top of the accepted range,
            // 999.9, becomes 9999 raw and fits in an Int16.
            table[ValueCol, PRow] = new ConfigDataSet.ConfigDataCell<decimal>(40156, AnalogReadWriteFunction,
                                                                                    () => GetNumericEditor<decimal>(3, 1, 999.9M, 0),
                                                                                    (decimal r) => ValidateScale(r, 0, 999.9M),
                                                                                    (decimal r) => ReverseCommand(BitConverter.GetBytes((Int16)(r * 10M))),
                                                                                    (byte[] r) => (decimal)BitConverter.ToInt16(ReverseCommand(r), 0) / 10M)
                                                                                    { DefaultValue = 5M, DisplayFormat = "F1" };

            table[ValueCol, IRow] = new ConfigDataSet.ConfigDataCell<decimal>(40157, AnalogReadWriteFunction,
                                                                                    () => GetNumericEditor<Int16>(4, 0, 9999, 0),
                                                                                    (decimal r) => ValidateScale(r, 0, 9999),
                                                                                    (decimal r) => ReverseCommand(BitConverter.GetBytes((Int16)r)),
                                                                                    (byte[] r) => (decimal)BitConverter.ToInt16(ReverseCommand(r), 0))
                                                                                    { DefaultValue = 60 };

            // D at 40158 uses the same unscaled 0 to 9999 encoding as I, with a default of 30.
            table[ValueCol, DRow] = new ConfigDataSet.ConfigDataCell<decimal>(40158, AnalogReadWriteFunction,
                                                                                    () => GetNumericEditor<Int16>(4, 0, 9999, 0),
                                                                                    (decimal r) => ValidateScale(r, 0, 9999),
                                                                                    (decimal r) => ReverseCommand(BitConverter.GetBytes((Int16)r)),
                                                                                    (byte[] r) => (decimal)BitConverter.ToInt16(ReverseCommand(r), 0))
                                                                                    { DefaultValue = 30 };

            ////////////////////////////
            //////////////////////////// – 設定輸出限制
            ////////////////////////////
            _outputLimitLowCell = new ConfigDataSet.ConfigDataCell<decimal>(40159, AnalogReadWriteFunction,
                                                                                    () => GetNumericEditor<decimal>(3, 1, 100, -5M),
                                                                                    (decimal r) => ValidateScale(r, -5M, 100M)
                                                                                                && ValidateScaleRelationNormal(r, (decimal)_outputLimitHighCell.GetValue()),
                                                                                    (decimal r) => ReverseCommand(BitConverter.GetBytes((Int16)(r * 10M))),
                                                                                    (byte[] r) => (decimal)BitConverter.ToInt16(ReverseCommand(r), 0) / 10M)
                                                                                    { DefaultValue = 0M, DisplayFormat = "F1" };

            // The low limit cell at 40159 accepts -5 to 100 in tenths, so -5.0 is sent as -50. It
            // also calls ValidateScaleRelationNormal with its own value first and the high limit's
            // current value second.
            table[ValueCol, OutputLimitMinRow] = _outputLimitLowCell;

            // The high limit at 40160 accepts 0 to 105 and passes the low limit's value first, so
            // both limits apply the relation in the same low-then-high order. The low validator
            // dereferences _outputLimitHighCell, which is assigned on this line, so low limit
            // validation must not run before this point.
            _outputLimitHighCell = new ConfigDataSet.ConfigDataCell<decimal>(40160, AnalogReadWriteFunction,
                                                                                    () => GetNumericEditor<decimal>(3, 1, 105, 0),
                                                                                    (decimal r) => ValidateScale(r, 0, 105M)
                                                                                                && ValidateScaleRelationNormal((decimal)_outputLimitLowCell.GetValue(), r),
                                                                                    (decimal r) => ReverseCommand(BitConverter.GetBytes((Int16)(r * 10M))),
                                                                                    (byte[] r) => (decimal)BitConverter.ToInt16(ReverseCommand(r), 0) / 10M)
                                                                                    { DefaultValue = 100M, DisplayFormat = "F1" };

            // Both limit cells sit in the table and in fields. Replacing one in only one of those
            // places would leave the cross-check reading a different cell from the one shown.
            table[ValueCol, OutputLimitMaxRow] = _outputLimitHighCell;


            // This handler is added on every call of this method and captures this call's table,
            // ValueCol and rows. When the SV point changes, it looks up the SV cell and all four
            // event cells by position and passes each one with the sender to
            // UpdateCellValue_FromSvPoint.
            _svPointCell.ValueChanged += new EventHandler((object sender, EventArgs e) =>
            {
                ConfigDataSet.IConfigDataCell sourceCell = sender as ConfigDataSet.IConfigDataCell;

                if (sourceCell != null)
                {
                    // Lookups go through the table indexer rather than through the cell objects
                    // created above, so a cell placed at these positions later is the one that
                    // gets updated.
                    UpdateCellValue_FromSvPoint(table[ValueCol, SVRow], sourceCell);
                    UpdateCellValue_FromSvPoint(table[ValueCol, Alarm1Row], sourceCell);
                    UpdateCellValue_FromSvPoint(table[ValueCol, Alarm2Row], sourceCell);
                    UpdateCellValue_FromSvPoint(table[ValueCol, Alarm3Row], sourceCell);
                    UpdateCellValue_FromSvPoint(table[ValueCol, Alarm4Row], sourceCell);
                }
            });

            // The handlers added above stay subscribed to _svPointCell after this method returns,
            // and their closures keep this table reachable.
            return table;
        }
    }
}
