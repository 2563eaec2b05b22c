/*
 * Builds the pattern 1 settings as ConfigDataProgramTable objects: a table of pattern settings, a
 * step table, and the default cells for each step. Every cell ties a fixed number to
 * AnalogReadWriteFunction, an editor factory, a validator, an encoder from value to bytes and a
 * decoder from bytes to value. The settings table shares its graph with _pattern1Table. Its start
 * SV cell keeps graph step 0 in line, its step count cell calls StepCountChanged, and its
 * StepChanged handler swaps in a GetDefaultStepInfos factory. An end output 2 row exists only when
 * _adjustment2 is not Non.
 */
using NorroRio.Communication;
using NorroRio.Extensions;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.Controls.ProgramGraph;
using NorroRio.ProjectARC.DB6Series.Properties;
using NorroRio.ProjectARC.Extentions;
using NorroRio.ProjectARC.Recorder;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    ///     DB6Series 計器データ設定 VER1.0.0本体仕様書
    /// 　Ver.1.10
    /// </summary>
    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {
        /// <summary>
        ///     Pattern設定表
        /// </summary>
        /// <returns></returns>
        private ConfigDataProgramTable GetPattern1Table()
        {
            // The table reuses _pattern1Table.Graph rather than a new graph, so the start step
            // added below and later updates to Steps[0] appear on the graph that _pattern1Table
            // holds.
            var result = new ConfigDataProgramTable("Pattern1", this._pattern1Table.Graph);

            #region コラム

            // The header column's caption is the pattern format string filled with 1; the true
            // flag marks it as a header, as it does for the header row below.
            var pattern1Column1 = new ConfigDataColumn(result, "Header", true)
            {
                Width = Resources.DB600Device_Pattern1_Column1.ConvertTo<int>(),
                Caption = string.Format
                (
                    Resources.DB600Device_RowCaption_PatternFormat,
                    1
                )
            };
            result.Cols.Add(pattern1Column1);
            ConfigDataColumn pattern1Column2 = new ConfigDataColumn(result, "Value")
            {
                Width = Resources.DB600Device_Pattern1_Column2.ConvertTo<int>(),
                Caption = Resources.ColCaption_Value
            };
            result.Cols.Add(pattern1Column2);

            #endregion コラム

            #region 行

            // The header row has an empty caption; its cell in the header column holds the pattern
            // type.
            var pattern1Row = new ConfigDataRow(result, "Header", true) { Caption = string.Empty };
            result.Rows.Add(pattern1Row);

            var stepCountRow = new ConfigDataRow(result, "StepCount")
            {
                Caption = Resources.DB600Device_RowCaption_StepCount
            };
            result.Rows.Add(stepCountRow);
            var pvStartRow = new ConfigDataRow(result, "StartType")
            {
                Caption = Resources.DB600Device_RowCaption_PVStart
            };
            result.Rows.Add(pvStartRow);
            ConfigDataRow sv_startRow = new ConfigDataRow(result, "StartSV")
            {
                Caption = Resources.DB600Device_RowCaption_StartSV
            };
            result.Rows.Add(sv_startRow);

            var endOutput1Row = new ConfigDataRow(result, "EndOutput1")
            {
                Caption = Resources.DB600Device_RowCaption_EndOutput
            };
            result.Rows.Add(endOutput1Row);

            // The end output 2 row and its cell are added only when _adjustment2 is not Non;
            // otherwise the table has no EndOutput2 row at all.
            if (this._adjustment2 != AdjustmentOutputType.Non)
            {
                var endOutput2Row = new ConfigDataRow(result, "EndOutput2")
                {
                    Caption = Resources.DB600Device_RowCaption_EndOutput2
                };
                result.Rows.Add(endOutput2Row);

                // Values are stored in tenths as an Int16: 50.5 encodes as 505, and 505 decodes
                // back to 50.5. Valid values are -5 to 105 or exactly 3276.7, which is also the
                // default and encodes to 32767, Int16.MaxValue. The validator rechecks
                // _adjustment2, so the cell stops validating if that field becomes Non after the
                // table is built.
                result[pattern1Column2, endOutput2Row] = new ConfigDataCell<EndCellObject>
                (
                    49045,
                    this.AnalogReadWriteFunction,
                    () => this.GetEndCellObjectEditor(),
                    r => (-5 <= r.Value && r.Value <= 105 || r.Value == 3276.7M) && (this._adjustment2 != AdjustmentOutputType.Non),
                    r => this.ReverseCommand(BitConverter.GetBytes((Int16)(r.Value * 10))),
                    r => new EndCellObject() { Value = (decimal)BitConverter.ToInt16(this.ReverseCommand(r), 0) / 10 }
                )
                {
                    DefaultValue = new EndCellObject() { Value = 3276.7M }
                };
            }

            var linkPattern = new ConfigDataRow(result, "PatternLink")
            {
                Caption = Resources.DB600Device_RowCaption_LinkedPattern
            };
            result.Rows.Add(linkPattern);
            #endregion 行

            #region セル

            // The pattern cell is fixed. Its editor is a read-only Label, and its decoder returns
            // PTN1 whatever bytes arrive, while the encoder still writes PTN1's code.
            result[pattern1Column1, pattern1Row] = new ConfigDataCell<PatternType>
            (
                49003,
                this.AnalogReadWriteFunction,
                () => new Label() { Text = PatternType.PTN1.GetDisplayName() },
                r => true,
                r => this.ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                r => PatternType.PTN1
            )
            {
                DefaultValue = PatternType.PTN1
            };

            // The decoder reads the bytes as an Int16 and looks up the PVStartType member whose
            // GetCode matches; DataMap gives the combo box entries their display names.
            result[pattern1Column2, pvStartRow] = new ConfigDataCell<PVStartType>
            (
                49042,
                this.AnalogReadWriteFunction,
                () => this.GetComboBox<PVStartType>(r => r.GetDisplayName()),
                r => true,
                r => this.ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                r => this.FindValue<PVStartType, Int16>
                (
                    BitConverter.ToInt16(this.ReverseCommand(r), 0),
                    target => target.GetCode()
                )
            )
            {
                DefaultValue = PVStartType.OFF,
                DataMap = EnumExtentions.GetEnumDataMap<PVStartType>(r => r.GetDisplayName())
            };

            // Start SV uses the SV scale. GetCommandValue turns the decimal into the integer that
            // is encoded, GetCellValue turns the decoded integer back, and ValidateBySV checks the
            // value.
            ConfigDataCell<decimal> svStartCell = new ConfigDataCell<decimal>
            (
                49041,
                this.AnalogReadWriteFunction,
                this.GetSVScaleEditer,
                r => this.ValidateBySV(r),
                r => this.ReverseCommand(BitConverter.GetBytes(this.GetCommandValue(r, isValidSVPoint: true))),
                r => this.GetCellValue((decimal)BitConverter.ToInt16(this.ReverseCommand(r), 0), isValidSVPoint: true)
            )
            {
                DefaultValue = 0,
            };

            // Step 0 of the graph is the program's start point, seeded with the cell's current
            // value and zero for its other two arguments.
            result.Graph.Steps.Add(new StepInfo(svStartCell.Value, 0, 0));

            // Keeps graph step 0 equal to the start SV each time the cell's value changes.
            svStartCell.ValueChanged += (sender, e) => result.Graph.Steps[0].Value = svStartCell.Value;
            result[pattern1Column2, sv_startRow] = svStartCell;

            // The number of steps runs from 0 to 12, entered through a two-digit editor. The cell
            // is also stored in _pattern1StepCountCell, so the ValueChanged handler and other code
            // reach the same instance.
            var pattern1StepCountCell = this._pattern1StepCountCell = new ConfigDataCell<Int16>
            (
                49040,
                this.AnalogReadWriteFunction,
                () => this.GetNumericEditor<Int16>(maxLength: 2, decimalPlaces: 0, maxValue: 12M),
                r => ValidateScale(r, minValue: 0M, maxValue: 12M),
                r => this.ReverseCommand(BitConverter.GetBytes(r)),
                r => BitConverter.ToInt16(this.ReverseCommand(r), 0)
            )
            {
                DefaultValue = 0
            };

            // Each change in step count goes to StepCountChanged together with the pattern table
            // and the cell; that method deals with the step rows.
            pattern1StepCountCell.ValueChanged += (sender, e) => this.StepCountChanged(this._pattern1Table, this._pattern1StepCountCell);

            result.PatternCell = result[pattern1Column1, pattern1Row];
            result.StepCountCell = pattern1StepCountCell;

            // The same cell instance is set on the result, on _pattern1Table and in the value
            // column, so all three share one value.
            this._pattern1Table.StepCountCell = pattern1StepCountCell;
            // The handler gets raw bytes and reverses them before BitConverter.ToInt16. For
            // example, on a little-endian host the bytes {0x00, 0x05} become {0x05, 0x00}, which
            // read as 5.
            result.StepChanged += rmd =>
            {
                var stepCount = BitConverter.ToInt16(rmd.Reverse().ToArray(), 0);
                // GetDefaultStepInfos is cleared before the new handler is added. Without this,
                // each StepChanged would add another handler, and a multicast Func runs all of
                // them but returns only the last one's result.
                this._pattern1Table.GetDefaultStepInfos = null;
                this._pattern1Table.GetDefaultStepInfos += () => this.GetDefaultStepInfos(stepCount);
            };

            result[pattern1Column2, stepCountRow] = pattern1StepCountCell;

            // Uses the same tenths encoding, range and default as end output 2 but has no
            // _adjustment2 check, because this row is always present.
            result[pattern1Column2, endOutput1Row] = new ConfigDataCell<EndCellObject>
            (
                49044,
                this.AnalogReadWriteFunction,
                () => this.GetEndCellObjectEditor(),
                r => (-5 <= r.Value && r.Value <= 105 || r.Value == 3276.7M),
                r => this.ReverseCommand(BitConverter.GetBytes((Int16)(r.Value * 10))),
                r => new EndCellObject() { Value = (decimal)BitConverter.ToInt16(this.ReverseCommand(r), 0) / 10 }
            )
            {
                DefaultValue = new EndCellObject() { Value = 3276.7M }
            };

            // The linked pattern is decoded like PV start, by matching the Int16 against each
            // LinkPatternType code; it defaults to NON.
            result[pattern1Column2, linkPattern] = new ConfigDataCell<LinkPatternType>
            (
                49043,
                this.AnalogReadWriteFunction,
                () => this.GetLinkPatternEditor(),
                r => true,
                r => this.ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                r => this.FindValue<LinkPatternType, Int16>
                (
                    BitConverter.ToInt16(this.ReverseCommand(r), 0),
                    target => target.GetCode()
                )
            )
            {
                DefaultValue = LinkPatternType.NON,
                DataMap = EnumExtentions.GetEnumDataMap<LinkPatternType>(r => r.GetDisplayName())
            };
            #endregion

            return result;
        }

        /// <summary>
        /// Builds default cells for steps 1 to stepCount, keyed by step number; a count of 0 or
        /// less yields an empty dictionary. Each step gets five cells in a fixed order: the step
        /// number, a value from 0 to 8, an SV, a value from 0 to 999 and a value from 0 to 59.
        /// </summary>
        private Dictionary<Int16, IEnumerable<IConfigDataCell>> GetDefaultStepInfos(Int16 stepCount)
        {
            var result = new Dictionary<Int16, IEnumerable<IConfigDataCell>>();
            for (Int16 index = 1; index <= stepCount; ++index)
            {
                // Copies index for the lambdas. A for-loop variable is a single variable shared by
                // all iterations, so capturing index directly would make every step's lambdas see
                // stepCount + 1 once the loop ends.
                Int16 stepNo = index;
                List<IConfigDataCell> configCells = new List<IConfigDataCell>();
                // The step number cell uses a read-only Label, and its decoder ignores the bytes
                // and returns stepNo. Its encoder reverses the bytes of stepNo with LINQ Reverse
                // instead of calling ReverseCommand.
                configCells.Add(new ConfigDataCell<Int16>
                (
                    49004,
                    this.AnalogReadWriteFunction,
                    () => new Label(),
                    r => true,
                    r => BitConverter.GetBytes(stepNo).Reverse().ToArray(),
                    r => stepNo
                )
                {
                    DefaultValue = stepNo
                });

                configCells.Add(new ConfigDataCell<Int16>
                (
                    49010,
                    this.AnalogReadWriteFunction,
                    () => this.GetNumericEditor<Int16>(maxLength: 1, decimalPlaces: 0, maxValue: 8M, minValue: 0M),
                    r => ValidateScale(r, minValue: 0M, maxValue: 8M),
                    r => BitConverter.GetBytes(r).Reverse().ToArray(),
                    r => BitConverter.ToInt16(this.ReverseCommand(r), 0)
                )
                {
                    // Only step 1 defaults to 1 and later steps default to 0, so for stepCount 3
                    // the defaults are 1, 0 and 0.
                    DefaultValue = stepNo == 1 ? (Int16)1 : (Int16)0
                });

                // The step's SV is converted and validated on the SV scale, in the same way as the
                // start SV cell.
                configCells.Add(new ConfigDataCell<decimal>
                (
                    49006,
                    this.AnalogReadWriteFunction,
                    this.GetSVScaleEditer,
                    r => ValidateBySV(r),
                    r => this.ReverseCommand(BitConverter.GetBytes(this.GetCommandValue(r, isValidSVPoint: true))),
                    r => this.GetCellValue((decimal)BitConverter.ToInt16(this.ReverseCommand(r), 0), isValidSVPoint: true)
                )
                {
                    DefaultValue = 0
                });

                // Allows values from 0 to 999 with a three-digit editor.
                configCells.Add(new ConfigDataCell<Int16>
                (
                    49007,
                    this.AnalogReadWriteFunction,
                    () => this.GetNumericEditor<Int16>(maxLength: 3, decimalPlaces: 0, maxValue: 999M),
                    r => ValidateScale(r, minValue: 0M, maxValue: 999M),
                    r => this.ReverseCommand(BitConverter.GetBytes(r)),
                    r => BitConverter.ToInt16(this.ReverseCommand(r), 0)
                )
                {
                    DefaultValue = 0
                });

                // Allows values from 0 to 59 with a two-digit editor.
                configCells.Add(new ConfigDataCell<Int16>
                (
                    49008,
                    this.AnalogReadWriteFunction,
                    () => this.GetNumericEditor<Int16>(maxLength: 2, decimalPlaces: 0, maxValue: 59M),
                    r => ValidateScale(r, minValue: 0M, maxValue: 59M),
                    r => this.ReverseCommand(BitConverter.GetBytes(r)),
                    r => BitConverter.ToInt16(this.ReverseCommand(r), 0)
                )
                {
                    DefaultValue = 0
                });
                result.Add(stepNo, configCells);
            }
            return result;
        }
        /// <summary>
        /// PTN1ステップテーブル
        /// </summary>
        /// <returns></returns>
        private ConfigDataProgramTable GetPattern1StepTable()
        {
            // Unlike the settings table, this table is built without a graph argument and has a
            // single header column. Its rows are the header, SV, two time rows and an execution
            // parameter number row.
            var result = new ConfigDataProgramTable("Pattern1Step");
            #region コラム
            var pattern1StepColumn1 = new ConfigDataColumn(result, "Header", true)
            {
                Width = Resources.DB600Device_Pattern1Step_Column1.ConvertTo<int>(),
                Caption = string.Format
                (
                    Resources.DB600Device_RowCaption_PatternFormat,
                    1
                )
            };
            result.Cols.Add(pattern1StepColumn1);
            #endregion コラム

            #region 行
            var pattern1StepRow = new ConfigDataRow(result, "Header", true) { Caption = string.Empty };
            result.Rows.Add(pattern1StepRow);
            // Only the header row gets a cell in this method; the SV, time and parameter rows
            // carry captions only.
            var sv = new ConfigDataRow(result, "SV") { Caption = "SV" };
            result.Rows.Add(sv);
            var hourOfMinite = new ConfigDataRow(result, "HourOrMinite") { Caption = Resources.DB600Device_RowCaption_Time_HourOfMinute };
            result.Rows.Add(hourOfMinite);
            var miniteOfSecond = new ConfigDataRow(result, "MiniteOrSecond") { Caption = Resources.DB600Device_RowCaption_Time_MinuteOfSecond };
            result.Rows.Add(miniteOfSecond);
            var paramNo = new ConfigDataRow(result, "ExecuteParamNo") { Caption = Resources.DB600Device_RowCaption_Execution8ParameterNumber };
            result.Rows.Add(paramNo);
            #endregion 行

            #region セル
            result[pattern1StepColumn1, pattern1StepRow] = new ConfigDataCell<PatternType>
            (
                49003,
                this.AnalogReadWriteFunction,
                () => new Label() { Text = PatternType.PTN1.GetDisplayName() },
                r => true,
                r => this.ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                r => PatternType.PTN1
            )
            {
                DefaultValue = PatternType.PTN1
            };

            // PatternCell points at the header cell, as it does in the settings table.
            result.PatternCell = result[pattern1StepColumn1, pattern1StepRow];

            // StepCell is fixed: its encoder always sends the bytes of zero, and its decoder
            // returns 0 whatever bytes arrive.
            result.StepCell = new ConfigDataCell<Int16>
            (
                49004,
                this.AnalogReadWriteFunction,
                () => new Label(),
                r => true,
                r => BitConverter.GetBytes((Int16)0),
                r => 0
            )
            {
                DefaultValue = 0
            };
            #endregion
            return result;
        }
    }
}
