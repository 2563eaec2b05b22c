/*
 * Builds the per-step columns of a program setting table, the editor controls for several numeric
 * and choice cells, and the checks that decide whether a value may be set under the current device
 * configuration. StepCountChanged grows or shrinks the table to match the step count cell, gives
 * each new step five linked cells, and for program tables keeps the graph's step list in line with
 * those cells. The editor factories read their current limits once and then subscribe to
 * ValueChanged on the limit cells, so every call adds another set of handlers. The validators read
 * configuration fields and earlier cell values and return a yes/no answer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using NorroRio.Communication;
using NorroRio.Extensions;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.Controls;
using NorroRio.ProjectARC.Controls.ProgramGraph;
using NorroRio.ProjectARC.Extentions;
using NorroRio.ProjectARC.Recorder;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    public partial class DB600Device
    {
        #region Events

        /// <summary>
        /// Compares the number of non-fixed columns with the step count cell, adds the missing Step
        /// columns when it grows or removes the surplus ones when it shrinks, and then replaces the
        /// GetStepInfos delegate on the program table.
        /// </summary>
        private void StepCountChanged(ConfigDataTable table, IConfigDataCell stepCell)
        {
            var row = table.Rows["Header"];
            var execRow = table.Rows["ExecuteParamNo"];
            var svRow = table.Rows["SV"];
            var hourRow = table.Rows["HourOrMinite"];
            var miniteRow = table.Rows["MiniteOrSecond"];

            // Example: with three step columns and a step count of 5, this branch runs and loops
            // over 1 to 5.
            if (table.Cols.Count - table.Cols.FixedCount() < (Int16)stepCell.GetValue())
            {
                // ステップが追加された
                for (short i = 1; i <= (Int16)stepCell.GetValue(); i++)
                {
                    var newKey = string.Format("Step{0}", i);

                    // Steps whose key already exists are skipped, so only Step4 and Step5 would be
                    // built in that example; existing cells and their handlers stay as they are.
                    if (!table.Cols.Exists(newKey))
                    {
                        // The loop variable is copied so that each closure below keeps its own
                        // step number instead of sharing the single for-loop variable.
                        var step = i;

                        var column = new ConfigDataColumn(table, newKey)
                        {
                            Width = Resources.DB600Device_Set_Column1.ConvertTo<Int32>(),
                            Caption = string.Format("No{0}", step)
                        };

                        // The column is added first, and then its five cells (header, program
                        // number, SV, hour, minute) are placed at this column in the rows fetched
                        // above. Each cell is given a number, the read/write function, an editor
                        // factory, a validator, a value-to-bytes conversion through
                        // ReverseCommand, and a bytes-to-value conversion.
                        table.Cols.Add(column);

                        // 設定内容の行を読み取る
                        table[column, row] = new ConfigDataCell<short>(
                            49004,
                            AnalogReadWriteFunction,
                            () => new System.Windows.Forms.Label() { Text = string.Format("No{0}", step) },
                            (Int16 r) => { return true; },
                            r => ReverseCommand(BitConverter.GetBytes(r)),
                            r =>
                            {
                                // The header cell ignores the bytes it reads and always reports
                                // its own step number, so its label cannot drift from the column.
                                return step;
                            })
                        {
                            DefaultValue = step,
                        };

                        // プログラム番号
                        table[column, execRow] = new ConfigDataCell<short>(
                            49010,
                            AnalogReadWriteFunction,
                            () => GetNumericEditor<Int16>(1, 0, 8, 0),
                            (Int16 r) => { return ValidateScale(r, 0, 8); },
                            r => ReverseCommand(BitConverter.GetBytes(r)),
                            r => BitConverter.ToInt16(ReverseCommand(r), 0))
                        {
                            // Only step 1 starts with program number 1; all later steps default to
                            // 0. The editor and the validator both limit the value to 0 to 8.
                            DefaultValue = step == 1 ? (Int16)1 : (Int16)0,
                        };

                        // SV値
                        table[column, svRow] = new ConfigDataCell<decimal>(
                            49006,
                            AnalogReadWriteFunction,
                            GetSVScaleEditer,
                            (decimal r) =>
                            {
                                // SV values are checked by ValidateBySV, written after
                                // GetCommandValue scaling and read back through GetCellValue, with
                                // true passed in both directions.
                                return ValidateBySV(r);
                            },
                            r => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))),
                            r => GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true))
                        {
                            DefaultValue = 0,
                        };

                        // 時間
                        table[column, hourRow] = new ConfigDataCell<Int16>(
                            49007,
                            AnalogReadWriteFunction,
                            () => GetNumericEditor<Int16>(3, 0, 999, 0),
                            (Int16 r) => { return ValidateScale(r, 0, 999); },
                            r => ReverseCommand(BitConverter.GetBytes(r)),
                            r => BitConverter.ToInt16(ReverseCommand(r), 0))
                        {
                            // Hours accept 0 to 999 through a three-digit editor, and minutes
                            // accept 0 to 59 through a two-digit editor. Both are stored as plain
                            // Int16 with byte order handled by ReverseCommand.
                            DefaultValue = 0,
                        };

                        // 分
                        table[column, miniteRow] = new ConfigDataCell<Int16>(
                            49008,
                            AnalogReadWriteFunction,
                            () => GetNumericEditor<Int16>(2, 0, 59, 0),
                            (Int16 r) => { return ValidateScale(r, 0, 59); },
                            r => ReverseCommand(BitConverter.GetBytes(r)),
                            r => BitConverter.ToInt16(ReverseCommand(r), 0))
                        {
                            DefaultValue = 0,
                        };

                        // For program tables each new step also gets a graph entry, and the SV,
                        // hour and minute cells push their edits into that entry.
                        if (table is ConfigDataProgramTable)
                        {
                            // 出力グラフ用
                            var prgTable = table as ConfigDataProgramTable;
                            // The handlers below find their entry by step number through
                            // Steps[step], so they rely on each appended entry's list position
                            // matching its step number.
                            prgTable.Graph.Steps.Add(new StepInfo(0, 0, 0));

                            // On an SV change the handler copies the new value into the graph
                            // step. The cast guards against a sender that is not a cell.
                            table[column, svRow].ValueChanged += (sender, e) =>
                            {
                                var cell = sender as IConfigDataCell;

                                if (cell != null)
                                {
                                    prgTable.Graph.Steps[(Int32)step].Value = (decimal)cell.GetValue();
                                }
                            };
                            table[column, hourRow].ValueChanged += (sender, e) =>
                            {
                                var cell = sender as IConfigDataCell;
                                
                                if (cell != null)
                                {
                                    prgTable.Graph.Steps[(Int32)step].Hour = (Int16)cell.GetValue();
                                }
                            };
                            table[column, miniteRow].ValueChanged += (sender, e) =>
                            {
                                var cell = sender as IConfigDataCell;

                                if (cell != null)
                                {
                                    prgTable.Graph.Steps[(Int32)step].Minite = (Int16)cell.GetValue();
                                }
                            };
                        }
                    }
                }
            }
            else if((Int16)stepCell.GetValue() < table.Cols.Count - table.Cols.FixedCount())
            {
                // ステップが削除された
                var removeCols = new List<ConfigDataColumn>();
                // Graph entries are collected by index before any removal, so that removing one
                // does not shift the positions of the others while they are still being looked up.
                var removeSteps = new List<StepInfo>();

                // Example: with five step columns and a step count of 3, i runs over 4 and 5, so
                // Step4 and Step5 are removed.
                for (int i = (Int16)stepCell.GetValue() + 1; i <= table.Cols.Count - table.Cols.FixedCount(); i++)
                {
                    var key = string.Format("Step{0}", i);

                    if (table.Cols.Exists(key))
                    {
                        removeCols.Add(table.Cols[key]);

                        var tb = table as ConfigDataProgramTable;

                        if (tb != null)
                        {
                            // The graph entry is picked with the same step-number index that the
                            // ValueChanged handlers use.
                            removeSteps.Add(tb.Graph.Steps[i]);
                        }
                    }
                }

                // Removal happens only after the loop, because the loop bound reads
                // table.Cols.Count and would shrink if columns were removed during it.
                foreach (var col in removeCols)
                {
                    table.Cols.Remove(col);
                }

                var prgTable = table as ConfigDataProgramTable;
                if (prgTable != null)
                {
                    foreach (var step in removeSteps)
                    {
                        // Entries are removed by reference, so the order of the entries that
                        // remain is kept.
                        prgTable.Graph.Steps.Remove(step);
                    }
                }
            }

            // This runs after both branches and also when the count is unchanged, so the delegate
            // is rebuilt on every step count change.
            var prgTable2 = table as ConfigDataProgramTable;

            // プログラム設定のオートリスタート用変数公開
            prgTable2.GetStepInfos = null;
            // The delegate is set to null before the handler is added, so repeated calls leave a
            // single handler rather than an accumulating chain.
            prgTable2.GetStepInfos += () =>
                {
                    var dic = new Dictionary<short, IEnumerable<IConfigDataCell>>();

                    // Walks the column indexes from 1 upward and uses each index as the dictionary
                    // key. Each value lists the cells in the order header, program number, SV,
                    // hour, minute.
                    for (short i = 1; i < table.Cols.Count; i++)
                    {
                        short j = i;
                        var col = table.Cols[j];

                        var list = new List<IConfigDataCell>();
                        list.Add(table[col, row]);
                        list.Add(table[col, execRow]);
                        list.Add(table[col, svRow]);
                        list.Add(table[col, hourRow]);
                        list.Add(table[col, miniteRow]);

                        dic.Add(j, list);
                    }

                    // The dictionary is rebuilt on every call, so it reflects the columns present
                    // at call time and not those present when the delegate was set.
                    return dic;
                };
        }

        #endregion

        #region CreateEditor

        /// <summary>
        /// The editor's maximum, minimum and decimal places come from GetRange on _rangeCell's
        /// current value and are read again each time _rangeCell changes.
        /// </summary>
        private System.Windows.Forms.Control GetRangeLimitScaleEditer()
        {
            var ctl = new NumericCellEditor(typeof(decimal), 5, 1, true)
            {
                ValidateAction = ValidateRangeAction.RestoreLastValue
            };

            var range = _rangeCell.Value.GetRange();
            ctl.Maximum = range.LimitMax;
            ctl.Minimum = range.LimitMin;
            ctl.DecimalPlace = range.DecimalPlaces;

            _rangeCell.ValueChanged += (sender, e) =>
                {
                    var r = _rangeCell.Value.GetRange();
                    ctl.Maximum = r.LimitMax;
                    ctl.Minimum = r.LimitMin;
                    ctl.DecimalPlace = r.DecimalPlaces;
                };

            return ctl;
        }

        /// <summary>
        /// The editor is bounded by the first output's low and high limit cells, and each bound
        /// follows its own cell when that cell changes.
        /// </summary>
        private System.Windows.Forms.Control GetFirstManualOutputEditor()
        {
            var ctl = new NumericCellEditor(typeof(decimal), 3, 1, true)
            {
                ValidateAction = ValidateRangeAction.RestoreLastValue
            };
            ctl.Maximum = _outputLimitHighCell.Value;
            ctl.Minimum = _outputLimitLowCell.Value;
            
            _outputLimitHighCell.ValueChanged += (sender, e) =>
                {
                    ctl.Maximum = _outputLimitHighCell.Value;
                };

            _outputLimitLowCell.ValueChanged += (sender, e) =>
                {
                    ctl.Minimum = _outputLimitLowCell.Value;
                };

            return ctl;
        }

        /// <summary>
        /// Same pattern as the first manual output editor, but it uses the second output's min and
        /// max limit cells.
        /// </summary>
        private System.Windows.Forms.Control GetSecondManualOutputEditor()
        {
            var ctl = new NumericCellEditor(typeof(decimal), 3, 1, true)
            {
                ValidateAction = ValidateRangeAction.RestoreLastValue
            };
            ctl.Maximum = _output2LimitMaxCell.Value;
            ctl.Minimum = _output2LimitMinCell.Value;

            _output2LimitMaxCell.ValueChanged += (sender, e) =>
                {
                    ctl.Maximum = _output2LimitMaxCell.Value;
                };

            _output2LimitMinCell.ValueChanged += (sender, e) =>
                {
                    ctl.Minimum = _output2LimitMinCell.Value;
                };

            return ctl;
        }

        /// <summary>
        /// The bounds come from the range lower and upper limit cells and the decimal places from
        /// _svPointCell. A change to _rangeCell re-reads both bounds, while each limit cell
        /// refreshes only its own bound.
        /// </summary>
        private System.Windows.Forms.Control GetSVLimitScaleEditer()
        {
            var ctl = new NumericCellEditor(typeof(decimal), 5, 1, true)
            {
                ValidateAction = ValidateRangeAction.RestoreLastValue
            };
            ctl.Maximum = _rangeUpperLimitCell.Value;
            ctl.Minimum = _rangeLowerLimitCell.Value;
            ctl.DecimalPlace = (Int32)_svPointCell.Value;

            _rangeCell.ValueChanged += (sender, e) =>
                {
                    ctl.Maximum = _rangeUpperLimitCell.Value;
                    ctl.Minimum = _rangeLowerLimitCell.Value;
                };

            _rangeLowerLimitCell.ValueChanged += (sender, e) =>
                {
                    ctl.Minimum = _rangeLowerLimitCell.Value;
                };

            _rangeUpperLimitCell.ValueChanged += (sender, e) =>
                {
                    ctl.Maximum = _rangeUpperLimitCell.Value;
                };

            _svPointCell.ValueChanged += (sender, e) =>
                {
                    ctl.DecimalPlace = (Int32)_svPointCell.Value;
                };

            return ctl;
        }

        /// <summary>
        /// The bounds are computed once, at creation, from the command range -30000 to 30000
        /// through GetCellValue. After that only the decimal places follow _svPointCell.
        /// </summary>
        private System.Windows.Forms.Control GetRemoteSVScaleEditer()
        {
            var ctl = new NumericCellEditor(typeof(decimal), 5, 1, true)
            {
                ValidateAction = ValidateRangeAction.RestoreLastValue
            };
            ctl.Minimum = GetCellValue(-30000, true);
            ctl.Maximum = GetCellValue(30000, true);
            ctl.DecimalPlace = (Int32)_svPointCell.Value;

            _svPointCell.ValueChanged += (sender, e) =>
                {
                    ctl.DecimalPlace = (Int32)_svPointCell.Value;
                };

            return ctl;
        }

        /// <summary>
        /// The bounds follow the SV lower and upper limit cells and the decimal places follow
        /// _svPointCell, each updated by its own handler.
        /// </summary>
        private System.Windows.Forms.Control GetSVScaleEditer()
        {
            var ctl = new NumericCellEditor(typeof(decimal), 5, 1, true)
            {
                ValidateAction = ValidateRangeAction.RestoreLastValue
            };
            ctl.Maximum = _svUpperLimitCell.Value;
            ctl.Minimum = _svLowerLimitCell.Value;
            ctl.DecimalPlace = (Int32)_svPointCell.Value;

            _svLowerLimitCell.ValueChanged += (sender, e) =>
                {
                    ctl.Minimum = _svLowerLimitCell.Value;
                };

            _svUpperLimitCell.ValueChanged += (sender, e) =>
                {
                    ctl.Maximum = _svUpperLimitCell.Value;
                };
            
            _svPointCell.ValueChanged += (sender, e) =>
                {
                    ctl.DecimalPlace = (Int32)_svPointCell.Value;
                };

            return ctl;
        }

        /// <summary>
        /// Lists every OutputPhaseType value with its display name, and includes REVERSE only when
        /// isEnable is true.
        /// </summary>
        private System.Windows.Forms.Control GetOutputPhaseEditor(bool isEnable)
        {
            var ctl = new ComboCellEditor();
            var source = new List<Tuple<OutputPhaseType, string>>();

            foreach (var enumValue in Enum.GetValues(typeof(OutputPhaseType)).OfType<OutputPhaseType>())
            {
                if (enumValue != OutputPhaseType.REVERSE || isEnable)
                {
                    source.Add(Tuple.Create(enumValue, enumValue.GetDisplayName()));
                }
            }

            ctl.SetDataSource(source);

            return ctl;
        }

        /// <summary>
        /// Fixed range of -5 to 105 with one decimal place. The invalid-check text is set to
        /// "CONTROL".
        /// </summary>
        private System.Windows.Forms.Control GetEndCellObjectEditor()
        {
            var ctl = new EndCellObjectEditor();
            ctl.Minimum = -5M;
            ctl.Maximum = 105M;
            ctl.DecimalPlaces = 1;
            ctl.InvalidCheckText = "CONTROL";

            return ctl;
        }

        #endregion

        #region BaseValidate

        /// <summary>
        /// Starts from true, and each stage below can only clear the result, so the first failing
        /// rule decides the outcome.
        /// </summary>
        private bool ValidateFeedbackTuningModeCell(FeedbackTuningMode type)
        {
            var result = true;

            // 出力Iの方式がON-OFFサーボでない場合は設定不可
            if (_adjustment1 != AdjustmentOutputType.OnOffServo && _adjustment2 != AdjustmentOutputType.OnOffServo)
            {
                result = false;
            }

            // DB800Z対応でDB500/DB600では使用しない通信もつ

            // DB500以上かつ運転モードが監視でない場合、設定不可 
            if (result)
            {
                // A missing drive type cell counts as non-zero here. In that case, asking for
                // Start while the running mode cell holds 0 is refused.
                if (_driveTypeCell == null || (Int32)_driveTypeCell.Value != 0)
                {
                    if (type == FeedbackTuningMode.Start)
                    {
                        if (_runningModeCell != null && (Int32)_runningModeCell.Value == 0)
                        {
                            result = false;
                        }
                    }
                }
            }

            // 更新前の値を取得
            var before = _feedbackTuningCell.GetBeforeValue();

            // AT動作ONモードで更新前がスタートかつ今回更新がスタートの場合も変更不可とする
            if (result && before != null)
            {
                // Because && binds tighter than ||, this refuses any change while auto tuning is
                // non-zero, and also refuses Start when the previous value was already Start.
                if ((Int32)_autoTuningCell.Value != 0 || (FeedbackTuningMode)before == FeedbackTuningMode.Start && type == FeedbackTuningMode.Start)
                {
                    result = false;
                }
            }

            // 運転モードが自動の場合設定不可
            if (result)
            {
                // A missing auto/manual cell, or any value other than 0, refuses the setting.
                if (_autoManualCell == null || (Int32)_autoManualCell.Value != 0)
                {
                    result = false;
                }
            }

            return result;
        }


        protected bool ValidateSensorRevisionCell(decimal value)
        {
            // SV points below 4 are raised by one and 4 or more are kept as they are. Example: an
            // SV point of 1 scales the bounds -19999 to 20000 with 2.
            var svPoint = _svPointCell.Value < 4 ? _svPointCell.Value + 1 : _svPointCell.Value;

            return ValidateScale(value, GetCellValue(-19999, svPoint), GetCellValue(20000, svPoint));
        }

        /// <summary>
        /// The result depends only on the transmission output type: Non or Output2 gives false, and
        /// every other type gives true.
        /// </summary>
        protected bool AnalogTransmissionValidate(TransmissionType type)
        {
            if (_transmissionOutputType == TransmissionOutputType.Non || _transmissionOutputType == TransmissionOutputType.Output2)
            {
                return false;
            }

            return true;
        }

        protected bool DigitalTransmissionValidate(TransmissionType type)
        {
            // Interface types Non, DI15 and EV59 give false; every other interface type gives
            // true.
            if (_commInterfaceType == CommInterfaceType.Non ||
                _commInterfaceType == CommInterfaceType.DI15 ||
                _commInterfaceType == CommInterfaceType.EV59)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 外部信号入力試案の成否を求める
        /// </summary>
        /// <param name="inputNo">入力番号</param>
        /// <param name="type">設定種類</param>
        private bool ExternalSignalValidate(int inputNo, ExternalSignalType type)
        {
            // Inputs 1 to 5 need DI15 or one of the two Input5 serial interfaces, and inputs 6 and
            // 7 need one of the four two-input remote input types. Any other input number stays
            // false.
            var b = false;

            if (1 <= inputNo && inputNo <= 5)
            {
                if (_commInterfaceType == CommInterfaceType.DI15 ||
                    _commInterfaceType == CommInterfaceType.Serial422_Input5 ||
                    _commInterfaceType == CommInterfaceType.Serial485_Input5)
                {
                    b = true;
                }
            }

            if (6 <= inputNo && inputNo <= 7)
            {
                if (_remoteInputType == RemoteInputType.Input2 ||
                    _remoteInputType == RemoteInputType.Signal0_10V_Input2 ||
                    _remoteInputType == RemoteInputType.Signal0_1V_Input2 ||
                    _remoteInputType == RemoteInputType.Signal4_20mA_Input2)
                {
                    b = true;
                }
            }

            // Program-related signal types must also have the program function enabled. Example:
            // input 6 with remote Input2 and P_RUN gives false when the program type is not
            // Enable. Other signal types pass through unchanged.
            if (b)
            {
                // プログラム機能の設定有多
                switch (type)
                {
                    case ExternalSignalType.PROGR:
                    case ExternalSignalType.P_RUN:
                    case ExternalSignalType.P_ADV:
                    case ExternalSignalType.P_REST:
                    case ExternalSignalType.PTRN1:
                    case ExternalSignalType.PTRN2:
                    case ExternalSignalType.PTRN4:

                        b = _programType == ProgramType.Enable;
                        break;
                }
            }

            return b;
        }

        protected bool ValidateRemoteShiftCell(decimal value)
        {
            // Unlike the sensor revision check, SV points of 4 or more are capped at 4 instead of
            // being kept as they are.
            var svPoint = _svPointCell.Value < 4 ? _svPointCell.Value + 1 : 4;

            return ValidateScale(value, GetCellValue(-19999, svPoint), GetCellValue(20000, svPoint));
        }


        /// <summary>
        /// Refused when the drive type cell exists and holds 0 while the program is enabled.
        /// Otherwise AT1 or AT2 is refused when a previous value exists and was not End. Every
        /// other case is allowed.
        /// </summary>
        private bool AutoTuningValidate(AutoTuningMode mode)
        {
            if (_driveTypeCell != null && _programType == ProgramType.Enable && (Int32)_driveTypeCell.Value == 0)
            {
                return false;
            }

            var before = _autoTuningCell.GetBeforeValue();

            if (before != null)
            {
                var beforeValue = (AutoTuningMode)before;

                if (beforeValue != AutoTuningMode.End)
                {
                    if (mode == AutoTuningMode.AT1 || mode == AutoTuningMode.AT2)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        #endregion

        #region ValidateValue

        private bool ValidateFirstManualOutput(decimal value)
        {
            // True only when both limit cells exist and the value lies within the inclusive
            // bounds. Example: with low 0 and high 100, a value of 100 passes and 100.1 fails.
            if (_outputLimitLowCell != null && _outputLimitHighCell != null && _outputLimitLowCell.Value <= value && value <= _outputLimitHighCell.Value)
            {
                return true;
            }

            return false;
        }

        #endregion

    }
}
