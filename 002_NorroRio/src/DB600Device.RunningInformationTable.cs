/*
 * Builds the two-column "RunningTable" that shows and edits the device's live operating controls:
 * manual output, auto/manual switch, alarm reset, auto tuning, run mode and PID number, plus rows
 * that appear only for some settings (second manual output, feedback tuning, pattern number and
 * program drive). Each value cell is given a numeric code, a read/write function set, an editor
 * factory, a validation predicate and a pair of converters between the typed value and the
 * device's 16-bit bytes. Rows are added first and cells are attached afterwards by indexing the
 * table with the value column and a row. Some cells are kept in fields so that other cells'
 * validators can read their current value, the auto/manual cell in particular.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.Extensions;
using NorroRio.Communication;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Recorder;
using NorroRio.ProjectARC.Extentions;

namespace NorroRio.ProjectARC.DB6Series
{
    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {
        /// <summary>
        /// Rebuilt on each call: the feedback tuning, auto/manual and auto tuning fields are
        /// replaced every time, while _driveTypeCell is replaced only when the pattern rows are
        /// built.
        /// </summary>
        private ConfigDataTable GetRunningInfomationTable()
        {
            // Deferred cell source passed to the table: it reads _executeParameterTable when it is
            // invoked, not when the table is built, so a table that is null at that moment yields
            // an empty list.
            Func<IEnumerable<IConfigDataCell>> cellNoGeter = () =>
                {
                    var ret = new List<IConfigDataCell>();

                    if (_executeParameterTable != null)
                        foreach (var row in _executeParameterTable.Rows.List)
                            foreach (var col in _executeParameterTable.Cols.List)
                            {
                                var cell = _executeParameterTable[col, row];
                                // Null cells and cells with a negative ReferenceCode are skipped;
                                // a ReferenceCode of 0 is kept.
                                if ((cell != null) && (0 <= cell.ReferenceCode))
                                    ret.Add(cell);
                            }

                    return ret;
                };

            var runningInfomation = new ConfigDataTable("RunningTable", null, cellNoGeter);

            // The width comes from a resource string converted to int, so that string must hold a
            // number; the header column has an empty caption.
            var headerCol = new ConfigDataColumn(runningInfomation, "Header", true)
            {
                Width = Properties.Resources.DB600Device_Status_Column1.ConvertTo<int>(),
                Caption = string.Empty
            };
            runningInfomation.Cols.Add(headerCol);

            var valueCol = new ConfigDataColumn(runningInfomation, "Value")
            {
                Width = Properties.Resources.DB600Device_Status_Column2.ConvertTo<int>(),
                Caption = Properties.Resources.ColCaption_Value
            };
            runningInfomation.Cols.Add(valueCol);

            var headerRow = new ConfigDataRow(runningInfomation, "Header", true)
            {
                Caption = string.Empty
            };
            runningInfomation.Rows.Add(headerRow);

            var outputManual = new ConfigDataRow(runningInfomation, "OutputManual")
            {
                Caption = Properties.Resources.RowCaption_OutputManual
            };
            runningInfomation.Rows.Add(outputManual);

            // The second manual output exists only when a second adjustment output is configured
            // and neither output is OnOffServo; for example, OnOffServo on output 1 hides this row
            // even if output 2 is set.
            if ((_adjustment2 != AdjustmentOutputType.Non) &&
                (_adjustment1 != AdjustmentOutputType.OnOffServo) &&
                (_adjustment2 != AdjustmentOutputType.OnOffServo))
            {
                var outputManual2 = new ConfigDataRow(runningInfomation, "OutputManual2")
                {
                    Caption = Properties.Resources.RowCaption_OutputManual2
                };
                runningInfomation.Rows.Add(outputManual2);

                // Fixed-point conversion with one decimal: 12.3 is written as (short)123, and 123
                // read back is divided by 10 to give 12.3. The cast drops any second decimal
                // (12.34 becomes 123), and a value beyond the short range after scaling makes the
                // decimal-to-short cast throw. Both directions pass the bytes through
                // ReverseCommand.
                runningInfomation[valueCol, outputManual2] = new ConfigDataCell<decimal>(49506
                    , AnalogReadWriteFunction
                    , () =>
                        {
                            return GetSecondManualOutputEditor();
                        }
                    , r => ValidateSecondManualOutput(r) &&
                        _autoManualCell != null &&
                        _autoManualCell.Value == OutputDisplayMode.Manual &&
                        _adjustment2 != AdjustmentOutputType.Non
                    , r => ReverseCommand(BitConverter.GetBytes((short)(r * 10)))
                    , r => (decimal)BitConverter.ToInt16(ReverseCommand(r), 0) / 10
                    )
                {
                    // One decimal place, matching the divide-by-10 scaling.
                    DisplayFormat = "F1"
                };
            }

            var autoManual = new ConfigDataRow(runningInfomation, "AutoManual")
            {
                Caption = Properties.Resources.RowCaption_AutoManual
            };
            runningInfomation.Rows.Add(autoManual);

            var alarmRelease = new ConfigDataRow(runningInfomation, "AlarmRelease")
            {
                Caption = Properties.Resources.DB600Device_RowCaption_AlarmReset
            };
            runningInfomation.Rows.Add(alarmRelease);

            var autoTuning = new ConfigDataRow(runningInfomation, "AutoTuning")
            {
                Caption = Properties.Resources.RowCaption_AutoTuning
            };
            runningInfomation.Rows.Add(autoTuning);

            // Built on every call and stored in the field even when its row is not shown. Unlike
            // the other cells, it uses digital bit read and config write functions, and its
            // converters do not pass the bytes through ReverseCommand.
            _feedbackTuningCell = new ConfigDataCell<FeedbackTuningMode>(111
                , new DeviceFunction[] { DeviceFunction.DigitalBitRead, DeviceFunction.DigitalConfigWrite }
                , () =>
                {
                    return GetComboBox<FeedbackTuningMode>(r => r.GetDisplayName());
                }
                , r => ValidateFeedbackTuningModeCell(r)
                , r => BitConverter.GetBytes(r.GetCode())
                , r => FindValue<FeedbackTuningMode, Int16>(BitConverter.ToInt16(r, 0), conv => conv.GetCode())
                )
            {
                DefaultValue = FeedbackTuningMode.End,
                DataMap = EnumExtentions.GetEnumDataMap<FeedbackTuningMode>(r => r.GetDisplayName())
            };

            // The tuning row, and with it the feedback tuning cell, is placed in the table only
            // when output 1 is OnOffServo.
            if (_adjustment1 == AdjustmentOutputType.OnOffServo)
            {
                var tuning = new ConfigDataRow(runningInfomation, "Tuning")
                {
                    Caption = Properties.Resources.RowCaption_FBTuning
                };
                runningInfomation.Rows.Add(tuning);

                runningInfomation[valueCol, tuning] = _feedbackTuningCell;
            }

            var runMode = new ConfigDataRow(runningInfomation, "RunMode")
            {
                Caption = Properties.Resources.DB600Device_RowCaption_RunReady
            };
            runningInfomation.Rows.Add(runMode);

            var constantPIDNo = new ConfigDataRow(runningInfomation, "PIDNo")
            {
                Caption = Properties.Resources.DB600Device_RowCaption_ConstOperationPIDNumber
            };
            runningInfomation.Rows.Add(constantPIDNo);

            // The pattern and drive rows exist only when programs are enabled; otherwise
            // _driveTypeCell keeps whatever it held before this call.
            if (_programType == ProgramType.Enable)
            {
                var executepatten = new ConfigDataRow(runningInfomation, "ExecutePatternNo")
                {
                    Caption = Properties.Resources.DB600Device_RowCaption_ExecutionPatternNumber
                };
                runningInfomation.Rows.Add(executepatten);

                // Kept in a local because the drive cell's validator needs its current value.
                var executeCell = new ConfigDataCell<PatternType>(49066
                    , AnalogReadWriteFunction
                    , () =>
                    {
                        return GetPatternNoEditor();
                    }
                    , r => CanSetExecutePatternCell(r)
                    , r => ReverseCommand(BitConverter.GetBytes(r.GetCode()))
                    , r => FindValue<PatternType, Int16>(BitConverter.ToInt16(ReverseCommand(r), 0), target => target.GetCode())
                )
                {
                    DefaultValue = PatternType.PTN1,
                    DataMap = EnumExtentions.GetEnumDataMap<PatternType>(r => r.GetDisplayName())
                };

                runningInfomation[valueCol, executepatten] = executeCell;

                var programdrive = new ConfigDataRow(runningInfomation, "ProgramDrive")
                {
                    Caption = Properties.Resources.DB600Device_RowCaption_ProgramDrive
                };
                runningInfomation.Rows.Add(programdrive);

                _driveTypeCell = new ConfigDataCell<DriveType>(49067
                    , AnalogReadWriteFunction
                    , () =>
                    {
                        return GetDriveValueEditor();
                    }
                    , r => CanSetDriveTypeCell(r, executeCell.Value)
                    , r => ReverseCommand(BitConverter.GetBytes(r.GetCode()))
                    , r => FindValue<DriveType, Int16>(BitConverter.ToInt16(ReverseCommand(r), 0), target => target.GetCode())
                )
                {
                    DefaultValue = DriveType.RESET,
                    DataMap = EnumExtentions.GetEnumDataMap<DriveType>(r => r.GetDisplayName())
                };

                runningInfomation[valueCol, programdrive] = _driveTypeCell;
            }

            // The first manual output row was added near the top; its cell is attached only now.
            // It uses the same times-10 Int16 scaling as the second output.
            runningInfomation[valueCol, outputManual] = new ConfigDataCell<decimal>(49504
                    , AnalogReadWriteFunction
                    , () =>
                        {
                            return GetFirstManualOutputEditor();
                        }
                    , r => ValidateFirstManualOutput(r) &&
                      _autoManualCell != null &&
                      _autoManualCell.Value == OutputDisplayMode.Manual
                    , r => ReverseCommand(BitConverter.GetBytes((short)(r * 10)))
                    , r => (decimal)BitConverter.ToInt16(ReverseCommand(r), 0) / 10
                    )
            {
                DisplayFormat = "F1"
            };

            // Every value is accepted. The manual output validators read this field, so it must
            // not be left null, or manual writes are refused.
            _autoManualCell = new ConfigDataCell<OutputDisplayMode>(49503
                    , AnalogReadWriteFunction
                    , () =>
                        {
                            return GetComboBox<OutputDisplayMode>(r => r.GetDisplayName());
                        }
                    , r => true
                    , r => ReverseCommand(BitConverter.GetBytes(r.GetCode()))
                    , r => FindValue<OutputDisplayMode, Int16>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode())
                    )
            {
                DefaultValue = OutputDisplayMode.Auto,
                DataMap = EnumExtentions.GetEnumDataMap<OutputDisplayMode>(r => r.GetDisplayName())
            };
            // Attaching the cell places it in the AutoManual row; the field still holds the same
            // cell for the validators.
            runningInfomation[valueCol, autoManual] = _autoManualCell;

            // Uses code 40030 rather than the 495xx codes of the neighbouring cells; every value
            // is accepted, and it starts at Non.
            runningInfomation[valueCol, alarmRelease] = new ConfigDataCell<AlarmReleaseMode>(40030
                    , AnalogReadWriteFunction
                    , () =>
                        {
                            return GetComboBox<AlarmReleaseMode>(r => r.GetDisplayName());
                        }
                    , r => true
                    , r => ReverseCommand(BitConverter.GetBytes(r.GetCode()))
                    , r => FindValue<AlarmReleaseMode, Int16>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode())
                    )
            {
                DefaultValue = AlarmReleaseMode.Non,
                DataMap = EnumExtentions.GetEnumDataMap<AlarmReleaseMode>(r => r.GetDisplayName())
            };

            // Stored in a field as well as placed in the table.
            _autoTuningCell = new ConfigDataCell<AutoTuningMode>(49502
                    , AnalogReadWriteFunction
                    , () =>
                        {
                            return GetAutoTuningEditor();
                        }
                    , r => AutoTuningValidate(r)
                    , r => ReverseCommand(BitConverter.GetBytes(r.GetCode()))
                    , r => FindValue<AutoTuningMode, Int16>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode())
                    )
            {
                DefaultValue = AutoTuningMode.End,
                DataMap = EnumExtentions.GetEnumDataMap<AutoTuningMode>(r => r.GetDisplayName())
            };
            runningInfomation[valueCol, autoTuning] = _autoTuningCell;

            // Starts at RUN; ValidateRunReadySwitch decides whether a change is allowed.
            runningInfomation[valueCol, runMode] = new ConfigDataCell<RunMode>(49510
                    , AnalogReadWriteFunction
                    , () =>
                        {
                            return GetComboBox<RunMode>(r => r.GetDisplayName());
                        }
                    , r => ValidateRunReadySwitch(r)
                    , r => ReverseCommand(BitConverter.GetBytes(r.GetCode()))
                    , r => FindValue<RunMode, Int16>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode())
                    )
            {
                DefaultValue = RunMode.RUN,
                DataMap = EnumExtentions.GetEnumDataMap<RunMode>(r => r.GetDisplayName())
            };

            // PID number for constant operation, converted through its enum code like the other
            // enum cells, with Number1 as the default.
            runningInfomation[valueCol, constantPIDNo] = new ConfigDataCell<RunningNumber>(49511
                    , AnalogReadWriteFunction
                    , () =>
                        {
                            return GetComboBox<RunningNumber>(r => r.GetDisplayName());
                        }
                    , r => ValidateExecuteNo(r)
                    , r => ReverseCommand(BitConverter.GetBytes(r.GetCode()))
                    , r => FindValue<RunningNumber, Int16>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode())
                    )
            {
                DefaultValue = RunningNumber.Number1,
                DataMap = EnumExtentions.GetEnumDataMap<RunningNumber>(r => r.GetDisplayName())
            };

            // The caller gets a new table each time. The execute-parameter cells are not collected
            // here; they are collected later, whenever the table invokes the getter passed to it.
            return runningInfomation;
        }
    }
}
