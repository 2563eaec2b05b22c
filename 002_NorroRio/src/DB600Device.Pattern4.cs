/*
 * Builds the configuration tables for program pattern 4 of the DB600 device: a settings table with
 * step count, PV start, start SV, end outputs and linked pattern, and a step table headed by
 * pattern and step number. Each value is a ConfigDataCell tied to a numeric code and
 * AnalogReadWriteFunction, with an editor factory, a validator, and two converters between the
 * typed value and its bytes that pass through ReverseCommand. The settings table shares its graph
 * and step count cell with the _pattern4Table field, so start SV and step count edits reach that
 * graph. _pattern4Table must be set before GetPattern4Table runs.
 */
using System;
using System.Linq;
using System.Text;
using NorroRio.Extensions;
using NorroRio.Communication;
using NorroRio.ProjectARC.Extentions;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.Recorder;
using NorroRio.ProjectARC.Controls.ProgramGraph;
using NorroRio.ProjectARC.DB6Series;
using System.Windows.Forms;

namespace NorroRio.ProjectARC.DB6Series
{
    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {
        /// <summary>
        /// 構成情報テーブル
        /// </summary>
        private ConfigDataProgramTable GetPattern4Table()
        {
            // The table is built on the graph of _pattern4Table, so graph steps changed through
            // this table also show in _pattern4Table's graph.
            var table = new ConfigDataProgramTable("Pattern4", _pattern4Table.Graph);

            //表ヘッダー
            var col = new ConfigDataColumn(table, "Header", true) { Width = Properties.Resources.DB600Device_Pattern4_Column1.ConvertTo<int>(), Caption = string.Format(Properties.Resources.DB600Device_RowCaption_PatternFormat, 4) };
            table.Cols.Add(col);

            // col2 holds every editable value, while col is the header column, flagged true like
            // rowRoot.
            var col2 = new ConfigDataColumn(table, "Value") { Width = Properties.Resources.DB600Device_Pattern4_Column2.ConvertTo<int>(), Caption = Properties.Resources.ColCaption_Value };
            table.Cols.Add(col2);

            //行定義
            var rowRoot = new ConfigDataRow(table, "Header", true) { Caption = string.Empty };
            table.Rows.Add(rowRoot);

            var row1 = new ConfigDataRow(table, "StepCount") { Caption = Properties.Resources.DB600Device_RowCaption_StepCount };
            table.Rows.Add(row1);

            var row2 = new ConfigDataRow(table, "StartType") { Caption = Properties.Resources.DB600Device_RowCaption_PVStart };
            table.Rows.Add(row2);

            var row3 = new ConfigDataRow(table, "StartSV") { Caption = Properties.Resources.DB600Device_RowCaption_StartSV };
            table.Rows.Add(row3);

            var endoutput1Row = new ConfigDataRow(table, "EndOutput1") { Caption = Properties.Resources.DB600Device_RowCaption_EndOutput };
            table.Rows.Add(endoutput1Row);

            // EndOutput2 exists only when _adjustment2 is not Non, so the row count varies and
            // PatternLink moves down one row when it is present.
            if (this._adjustment2 != AdjustmentOutputType.Non)
            {
                var endoutput2Row = new ConfigDataRow(table, "EndOutput2") { Caption = Properties.Resources.DB600Device_RowCaption_EndOutput2 };
                table.Rows.Add(endoutput2Row);
                // The value is stored in tenths as a 16-bit integer: 12.3 is written as
                // (short)123, and reading 123 gives 12.3. Accepted values are -5 to 105, or
                // exactly 3276.7, which is also the default and times ten equals 32767, the
                // largest short.
                table[col2, endoutput2Row] = new ConfigDataCell<EndCellObject>(
                    0xBF95,
                    AnalogReadWriteFunction,
                    () => this.GetEndCellObjectEditor(),
                    r => { return (r.Value >= -5 && r.Value <= 105) || r.Value == 3276.7m; },
                    r => this.ReverseCommand(BitConverter.GetBytes((short)(r.Value * 10))),
                    r => new EndCellObject() { Value = (decimal)BitConverter.ToInt16(this.ReverseCommand(r), 0) / 10 })
                {
                    DefaultValue = new EndCellObject()
                    {
                        Value = 3276.7m
                    }
                };
            }
            var patternLinkRow = new ConfigDataRow(table, "PatternLink") { Caption = Properties.Resources.DB600Device_RowCaption_LinkedPattern };
            table.Rows.Add(patternLinkRow);

            // The validator accepts anything and the reader ignores the bytes, always returning
            // PTN4, so this cell shows a fixed label and never changes the pattern.
            table[col, rowRoot] = new ConfigDataCell<PatternType>(
                0xBF6B,
                AnalogReadWriteFunction,
                () => { return new Label() { Text = PatternType.PTN4.GetDisplayName() }; },
                 r => { return true; },
                 r => this.ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                 r => { return PatternType.PTN4; })
            {
                DefaultValue = PatternType.PTN4
            };

            // The read short is matched against each PVStartType's GetCode through FindValue, and
            // the DataMap gives the combo box the display names.
            table[col2, row2] = new ConfigDataCell<PVStartType>(
                0xBF92,
                AnalogReadWriteFunction,
                () => this.GetComboBox<PVStartType>((r) => { return r.GetDisplayName(); }),
                r => { return true; },
                r => this.ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                r => { return this.FindValue<PVStartType, short>(BitConverter.ToInt16(this.ReverseCommand(r), 0), (target) => { return target.GetCode(); }); })
            {
                DefaultValue = PVStartType.OFF,
                DataMap = Extentions.EnumExtentions.GetEnumDataMap<PVStartType>((r) => { return r.GetDisplayName(); })
            };

            // Conversion to and from the device value goes through GetCommandValue and
            // GetCellValue with true, and input must pass ValidateBySV.
            ConfigDataCell<decimal> svStartCell = new ConfigDataCell<decimal>(
                0xBF91,
                AnalogReadWriteFunction,
                this.GetSVScaleEditer,
                r =>
                {
                    return this.ValidateBySV(r);
                },
                r => this.ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))),
                r => GetCellValue((decimal)BitConverter.ToInt16(this.ReverseCommand(r), 0), true))
            {
                DefaultValue = 0m
            };
            // Graph step 0 is the start point, created from the cell's value at time 0; it must
            // exist before the handler below runs, since that handler writes into Steps[0].
            table.Graph.Steps.Add(new StepInfo(svStartCell.Value, 0, 0));
            svStartCell.ValueChanged += (sender, e) =>
            {
                table.Graph.Steps[0].Value = svStartCell.Value;
            };
            table[col2, row3] = svStartCell;

            // The step count cell is kept in a field so StepCountChanged and _pattern4Table can
            // reach it; the editor and the validator both use 0 and 12 as bounds.
            this._pattern4StepCountCell = new ConfigDataCell<short>(
                0xBF90,
                AnalogReadWriteFunction,
                () => this.GetNumericEditor<short>(2, 0, 12m, 0m),
                r =>
                {
                    //ステップ数範囲内にあるかのチェック
                    return this.ValidateScale((decimal)r, 0m, 12m);
                },
                r => this.ReverseCommand(BitConverter.GetBytes(r)),
                r => BitConverter.ToInt16(this.ReverseCommand(r), 0))
            {
                DefaultValue = 0
            };

            // Each change passes the table and the cell to StepCountChanged, which updates the
            // graphs that refer to pattern 4.
            this._pattern4StepCountCell.ValueChanged += (sender, e) =>
            {
                //ステップ数が変更した際は、パターン番号４を参照しているグラフのステップ数も更新する処理。
                this.StepCountChanged(this._pattern4Table, this._pattern4StepCountCell);
            };
            // The header cell was assigned above, so this read returns it.
            table.PatternCell = table[col, rowRoot];
            table.StepCountCell = this._pattern4StepCountCell;
            // One cell instance is shared by both tables, so a value set through either is seen by
            // both.
            this._pattern4Table.StepCountCell = this._pattern4StepCountCell;

            //ステップ通信の収集時に、4のグラフ情報を動的に設定
            table.StepChanged += (rmd) =>
            {
                // The bytes are reversed before conversion; on a little-endian machine {0x00,
                // 0x05} becomes {0x05, 0x00}, which reads as 5.
                var stepCount = BitConverter.ToInt16(rmd.Reverse().ToArray(), 0);
                // Clearing first keeps just one delegate; without it every StepChanged would
                // append another, and a multicast delegate returns only the last one's result.
                this._pattern4Table.GetDefaultStepInfos = null;
                // stepCount is captured per event, so later calls build default steps for the
                // count from the most recent StepChanged.
                this._pattern4Table.GetDefaultStepInfos += () => { return this.GetDefaultStepInfos(stepCount); };
            };

            table[col2, row1] = this._pattern4StepCountCell;

            // Same tenths format, range and default as EndOutput2: 105 is written as 1050, and
            // 3276.7 is also accepted.
            table[col2, endoutput1Row] = new ConfigDataCell<EndCellObject>(
                0xBF94,
                AnalogReadWriteFunction,
                () => this.GetEndCellObjectEditor(),
                r => { return (r.Value >= -5 && r.Value <= 105) || r.Value == 3276.7m; },
                r => this.ReverseCommand(BitConverter.GetBytes((short)(r.Value * 10))),
                r => new EndCellObject() { Value = (decimal)BitConverter.ToInt16(this.ReverseCommand(r), 0) / 10 })
            {
                DefaultValue = new EndCellObject()
                {
                    Value = 3276.7m
                }
            };

            // The read short is mapped to a LinkPatternType by its GetCode; NON is the default,
            // and the DataMap supplies display names.
            table[col2, patternLinkRow] = new ConfigDataCell<LinkPatternType>(
                0xBF93,
                AnalogReadWriteFunction,
                () => this.GetLinkPatternEditor(),
                r => true,
                r => this.ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                r => { return this.FindValue<LinkPatternType, short>(BitConverter.ToInt16(this.ReverseCommand(r), 0), (target) => { return target.GetCode(); }); })
            {
                DefaultValue = LinkPatternType.NON,
                DataMap = Extentions.EnumExtentions.GetEnumDataMap<LinkPatternType>((r) => { return r.GetDisplayName(); })
            };

            return table;
        }

        /// <summary>
        /// 構成情報テーブル：パターン番号４_ステップ情報
        /// </summary>
        private ConfigDataProgramTable GetPattern4StepTable()
        {
            // Unlike the settings table, this table is created without a graph.
            var table = new ConfigDataProgramTable("Pattern4Step");

            //表ヘッダー
            var col = new ConfigDataColumn(table, "Header", true) { Width = Properties.Resources.DB600Device_Pattern4Step_Column1.ConvertTo<int>(), Caption = string.Format(Properties.Resources.DB600Device_RowCaption_PatternFormat, 4) };
            table.Cols.Add(col);

            //行定義
            var rowRoot = new ConfigDataRow(table, "Header", true) { Caption = string.Empty };
            table.Rows.Add(rowRoot);

            var row1 = new ConfigDataRow(table, "SV") { Caption = "SV" };
            table.Rows.Add(row1);

            var row3 = new ConfigDataRow(table, "HourOrMinite") { Caption = Properties.Resources.DB600Device_RowCaption_Time_HourOfMinute };
            table.Rows.Add(row3);

            var row4 = new ConfigDataRow(table, "MiniteOrSecond") { Caption = Properties.Resources.DB600Device_RowCaption_Time_MinuteOfSecond };
            table.Rows.Add(row4);

            // These rows carry only captions here; the time rows' captions come from resources.
            var row5 = new ConfigDataRow(table, "ExecuteParamNo") { Caption = Properties.Resources.DB600Device_RowCaption_Execution8ParameterNumber };
            table.Rows.Add(row5);

            //パターン番号
            table[col, rowRoot] = new ConfigDataCell<PatternType>(
                0xBF6B,
                AnalogReadWriteFunction,
                () => { return new Label() { Text = PatternType.PTN4.GetDisplayName() }; },
                 r => { return true; },
                 r => this.ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                 r => { return PatternType.PTN4; })
            {
                DefaultValue = PatternType.PTN4
            };
            // As in the settings table, the pattern cell is fixed to PTN4, whatever bytes are
            // read.
            table.PatternCell = table[col, rowRoot];

            //ステップ番号
            table.StepCell = new ConfigDataCell<short>(
                0xBF6C,
                AnalogReadWriteFunction,
                () => { return new Label(); },
                 r => { return true; },
                 r => BitConverter.GetBytes((short)0),
                 r => 0)
            {
                // The step number cell writes the bytes of (short)0 without ReverseCommand and its
                // reader returns 0, so it holds 0 whatever is read.
                DefaultValue = 0
            };

            return table;
        }
    }
}
