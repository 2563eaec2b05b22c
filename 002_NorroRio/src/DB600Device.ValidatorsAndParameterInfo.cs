/*
 * Checks whether configuration cells may be edited and whether entered values fall inside their
 * limits, converts values between cell decimals and Int16 command integers using a decimal point
 * index, builds combo box editors whose choices depend on the device's program and output options,
 * and creates and decodes the SV, PV, MV and alarm parameter infos. The validators read shared
 * cell fields such as _driveTypeCell, _runningModeCell, _svPointCell and the pattern step count
 * cells, and most of them refuse when a needed cell is null. The SV and PV parameters list their
 * decimal place parameters as dependencies, so their converters can only scale a reading once
 * those values are present in primaryDatas. All converters reverse the received bytes before
 * BitConverter.ToInt16 reads them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using NorroRio.Communication;

using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;

using NorroRio.ProjectARC.Controls;

using NorroRio.ProjectARC.Extentions;
using NorroRio.ProjectARC.Recorder;
using NorroRio.ProjectARC.Recorder.Recording;
using DB6Properties = NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {
        #region validate functions

        /// <summary>
        /// time unitが設定可能か？
        /// </summary>
        private bool CanSetTimeUnitCell(TimeUnit unit)
        {

            // Every time unit is accepted whatever the current cell state, because the unit
            // argument is not examined.
            return true;
        }

        /// <summary>
        /// Clear patternが設定可能か
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool CanSetClearPattarnCell(PatternType type)
        {
            //駆動種別がPTR以外、エラーを返す
            if (_driveTypeCell == null || _driveTypeCell.Value != DriveType.RESET)
            {
                // Clear pattern editing is allowed only when the drive type cell exists and holds
                // RESET; the pattern type argument does not change the result.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Pattern drive typeが設定可能かどうか
        /// </summary>
        /// <param name="type"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        private bool CanSetDriveTypeCell(DriveType type, PatternType pattern)
        {
            //運転モードが固定の場合、設定不可
            if (_runningModeCell == null || _runningModeCell.Value == RunningMode.Fix)
            {
                // A missing running mode cell or a Fix running mode blocks drive type changes
                // before any other rule is checked.
                return false;
            }

            // 駆動種別が新規かどうか
            if (_driveTypeCell == null)
            {
                // Without a drive type cell there is no earlier value to compare against, so the
                // change is refused.
                return false;
            }

            // 値を取得
            object befVal = _driveTypeCell.GetBeforeValue();

            if (befVal != null)
            {
                // STOP は変更できない
                DriveType befDrv = (DriveType)befVal;
                // Starting from RESET, a change to STOP or ADV is refused and every other target
                // goes on to the pattern check; for example RESET to RUN on PTN1 with a step count
                // of 3 returns true.
                if (befDrv == DriveType.RESET)
                {
                    if (type == DriveType.STOP || type == DriveType.ADV)
                    {
                        return false;
                    }
                }

                // 変更しない場合
                if (befDrv == DriveType.END)
                {
                    // Starting from END, only targets other than RUN, STOP and ADV can pass.
                    if (type == DriveType.RUN || type == DriveType.STOP || type == DriveType.ADV)
                    {
                        return false;
                    }
                }
            }

            // 対象パターン登録判定
            switch (pattern)
            {
                case PatternType.PTN1:
                    if (_pattern1StepCountCell == null || _pattern1StepCountCell.Value <= 0)
                    {
                        return false;
                    }
                    break;

                case PatternType.PTN2:
                    if (_pattern2StepCountCell == null || _pattern2StepCountCell.Value <= 0)
                    {
                        return false;
                    }
                    break;

                case PatternType.PTN3:
                    if (_pattern3StepCountCell == null || _pattern3StepCountCell.Value <= 0)
                    {
                        return false;
                    }
                    break;

                case PatternType.PTN4:
                    if (_pattern4StepCountCell == null || _pattern4StepCountCell.Value <= 0)
                    {
                        return false;
                    }
                    break;

                default:

                    // 存在しないパターンである
                    return false;
            }

            return true;
        }

        /// <summary>
        /// パターン駆動種別が設定可能か
        /// </summary>
        /// <param name="pattern">パターンタイプ</param>
        /// <returns>成否</returns>
        private bool CanSetExecutePatternCell(PatternType pattern)
        {
            //プログラム機能がある場合
            if (_programType == ProgramType.Enable
                    && (_driveTypeCell == null || _driveTypeCell.Value != DriveType.RESET))
            {
                return false;
            }

            //運転モードが固定の場合
            if (_runningModeCell == null || _runningModeCell.Value == RunningMode.Fix)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both bounds are inclusive, so with LimitMin -200 and LimitMax 1370 the value 1370 passes
        /// and 1370.1 fails; _rangeCell is read without a null check, so it must be set before this
        /// is called.
        /// </summary>
        private bool ValidateByRange(Decimal value)
        {
            var isValid = false;

            var range = _rangeCell.Value.GetRange();

            var min = range.LimitMin;
            var max = range.LimitMax;

            if (0 >= min.CompareTo(value) &&
                0 <= max.CompareTo(value))
            {
                isValid = true;
            }

            return isValid;
        }

        /// <summary>
        /// SV上下限に従って範囲をチェック
        /// </summary>
        /// <param name="value">チェック対象の値</param>
        /// <returns></returns>
        private bool ValidateBySV(Decimal value)
        {
            var isValid = false;

            var min = _svLowerLimitCell.Value;
            var max = _svUpperLimitCell.Value;

            // Same inclusive test as ValidateByRange, but the bounds come from the SV lower and
            // upper limit cells.
            if (0 >= min.CompareTo(value) && 0 <= max.CompareTo(value))
            {
                isValid = true;
            }

            return isValid;
        }

        /// <summary>
        /// Inclusive on both ends; the bounds are not reordered, so a minValue above maxValue
        /// rejects every value.
        /// </summary>
        private bool ValidateScale(decimal value, decimal minValue, decimal maxValue)
        {
            var isValid = false;

            if (0 <= value.CompareTo(minValue) && 0 >= value.CompareTo(maxValue))
            {
                isValid = true;
            }

            return isValid;
        }

        /// <summary>
        /// The comparison is strict, so equal bounds such as 0 and 0 are reported as an invalid
        /// relation.
        /// </summary>
        private bool ValidateScaleRelationNormal(decimal min, decimal max)
        {
            return min.CompareTo(max) < 0;
        }

        /// <summary>
        /// 演算・同時アナログ出力の伝送目盛が範囲内かどうか
        /// </summary>
        /// <param name="value">値</param>
        /// <returns></returns>
        private bool ValidateTransmissionScale(decimal value)
        {
            // Output types Non and Output2 always fail; for the others the fixed raw limits -19999
            // and 30000 are scaled down by the decimal place of the selected transmission type.
            if (TransmissionOutputType.Non != _transmissionOutputType &&
                 TransmissionOutputType.Output2 != _transmissionOutputType)
            {
                // SV with an SV point of 2 gives the bounds -199.99 to 300.00, and MV gives
                // -1999.9 to 3000.0; a transmission type outside the handled cases throws
                // InvalidEnumArgumentException, and the exception reaches the caller.
                var transmissionPointIndex = GetTransmissionPointIndex(_transmissionTypeCell.Value);

                decimal min = GetCellValue(-19999, transmissionPointIndex);
                decimal max = GetCellValue(30000, transmissionPointIndex);

                return ValidateScale(value, min, max);
            }

            return false;
        }

        /// <summary>
        /// 外部入力にREADYが設定されているかどうか
        /// </summary>
        /// <returns>成否（true=OK/false=NG）</returns>
        private bool ValidateRunReadySwitch(RunMode mode)
        {
            // Returns false as soon as any external signal cell holds READY; a null list, or a
            // list without READY, gives true, and the mode argument is not examined.
            if (_externalSignalList != null)
            {
                foreach (ConfigDataCell<ExternalSignalType> item in _externalSignalList)
                {
                    if ((item.Value) == ExternalSignalType.READY)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private bool ValidateExecuteNo(RunningNumber runNum)
        {
            if (_externalSignalList != null)
            {
                foreach (ConfigDataCell<ExternalSignalType> item in _externalSignalList)
                {
                    // Any of the four selection signals SEL1, SEL2, SEL4 or SEL8 being assigned
                    // refuses the change; a null list gives true.
                    if ((ExternalSignalType.SEL1 == item.Value) ||
                        (ExternalSignalType.SEL2 == item.Value) ||
                        (ExternalSignalType.SEL4 == item.Value) ||
                        (ExternalSignalType.SEL8 == item.Value))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 設定削除が実行可能かチェックする
        /// </summary>
        /// <returns></returns>
        private bool ValidateParamStorage(ParamStorageMode mode)
        {
            //運転モードがプログラム　かつ　駆動種別がPTRの場合
            if (_runningModeCell != null && _driveTypeCell != null
                  && _runningModeCell.Value == RunningMode.Program && _driveTypeCell.Value == DriveType.RESET)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// SxPxptによって、伝送資料を取得する。
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private int GetTransmissionPointIndex(TransmissionType type)
        {
            int pointIndex = 0;
            // SV and PV share the SV decimal point cell, while MV, MV2 and MFB always use one
            // decimal place.
            switch (type)
            {
                case TransmissionType.SV:
                case TransmissionType.PV:
                    pointIndex = _svPointCell.Value;
                    break;

                case TransmissionType.MV:
                case TransmissionType.MV2:
                case TransmissionType.MFB:
                    pointIndex = 1;
                    break;

                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }

            return pointIndex;
        }

        /// <summary>
        /// SxPxptによって、値をコマンド専用の値に変更する。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="isValidSVPoint"></param>
        /// <returns></returns>
        private Int16 GetCommandValue(Decimal value, bool isValidSVPoint)
        {
            int pointIndex;
            if (isValidSVPoint)
            {
                pointIndex = _svPointCell.Value;
            }
            else
            {
                // When the SV point is not used, direct voltage uses two decimal places and every
                // other input uses one.
                pointIndex = IsDirectVoltage ? 2 : 1;
            }

            return GetCommandValue(value, pointIndex);
        }

        /// <summary>
        /// SxPxptによって、値をコマンド専用の値に変更する。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="pointIndex"></param>
        /// <returns></returns>
        private Int16 GetCommandValue(Decimal value, int pointIndex)
        {
            // Math.Pow returns a double that is cast to decimal before the multiply; for example
            // 12.3 with index 1 gives 123.
            decimal temp = value * (Decimal)Math.Pow(10, pointIndex);
            // The bounds are inclusive, so a result of exactly 32767 or -32768, or anything
            // beyond, returns -1.
            if (Int16.MinValue >= temp || Int16.MaxValue <= temp)
            {
                return -1;
            }

            // The decimal to Int16 cast truncates toward zero, so 12.34 with index 1 becomes 123.4
            // and is sent as 123.
            return (Int16)temp;
        }

        /// <summary>
        /// SxPxptによって、値をセル専用の値に変更する。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="isValidSVPoint"></param>
        /// <returns></returns>
        private Decimal GetCellValue(Decimal value, bool isValidSVPoint)
        {
            // Picks the decimal place by the same rule as GetCommandValue, so a value converted
            // one way and back uses a matching index.
            int pointIndex;
            if (isValidSVPoint)
            {
                pointIndex = _svPointCell.Value;
            }
            else
            {
                pointIndex = IsDirectVoltage ? 2 : 1;
            }

            return GetCellValue(value, pointIndex);
        }

        /// <summary>
        /// SxPxptによって、値をセル専用の値に変更する。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="pointIndex"></param>
        /// <returns></returns>
        private Decimal GetCellValue(Decimal value, int pointIndex)
        {
            // Reverses GetCommandValue: 123 with index 1 gives 12.3. No range check is made here.
            return value / (Decimal)Math.Pow(10, pointIndex);
        }

        /// <summary>
        /// 不感帯の小数点を取得
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private int GetDeadZoneDecimalPlace(EventType type)
        {
            // Every branch of the switch assigns pointIndex, so this starting value is never
            // returned.
            int pointIndex = 2;
            switch (type)
            {
                case EventType.PV_H:
                case EventType.PV_L:
                case EventType.SV_H:
                case EventType.SV_L:
                case EventType.DV_H:
                case EventType.DV_L:
                case EventType.ADV_H:
                case EventType.ADV_L:
                    // PV, SV, DV and ADV events use one more decimal place than the SV point,
                    // capped at four: an SV point of 1 gives 2, and an SV point of 3 or 4 gives 4.
                    pointIndex = _svPointCell.Value < 4 ? (_svPointCell.Value + 1) : 4;
                    break;

                case EventType.MV_H:
                case EventType.MV_L:
                case EventType.CT_H:
                case EventType.CT_L:
                    // MV and CT events use one decimal place, the same as the default branch for
                    // any other event type.
                    pointIndex = 1;
                    break;

                default:
                    pointIndex = 1;
                    break;
            }

            return pointIndex;
        }

        /// <summary>
        /// 不感帯の値を計算して、正常な値に変更する。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <param name="isDivision"></param>
        /// <returns></returns>
        private decimal CalcDeadZoneValue(Decimal value, EventType type, bool isDivision)
        {
            decimal retValue = 0;
            int pointIndex = GetDeadZoneDecimalPlace(type);
            // A true isDivision turns a raw value into a cell value, and false does the reverse;
            // for PV_H with an SV point of 1 (two places), 150 becomes 1.50 and 1.5 becomes 150.
            if (isDivision)
            {
                retValue = value / (Decimal)Math.Pow(10, pointIndex);
            }
            else
            {
                retValue = value * (Decimal)Math.Pow(10, pointIndex);
            }

            // The range check applies in both directions and is inclusive, so a result at either
            // Int16 bound is replaced by -1; unlike GetCommandValue there is no truncation, so a
            // fractional result keeps its fraction.
            if (Int16.MinValue >= retValue || Int16.MaxValue <= retValue)
            {
                retValue = -1;
            }

            return retValue;
        }

        #endregion

        #region 補助関数

        /// <summary>
        /// コマンドのバイト順を反転する
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        protected byte[] ReverseCommand(byte[] command)
        {
            // LINQ Reverse with ToArray builds a new array, so the array passed in keeps its
            // order.
            return command.Reverse().ToArray();
        }

        #endregion

        #region 編集コントロール用メソッド

        /// <summary>
        /// ComboCellのEditingControlにComboBoxItemを設定する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="converter"></param>
        private Control GetComboBox<T>(Func<T, string> converter)
        {
            var comboBox = new ComboCellEditor();
            // The item list comes from EnumExtentions.GetEnumMenber with the given converter
            // supplying each display string.
            comboBox.SetDataSource(EnumExtentions.GetEnumMenber(converter));
            return comboBox;
        }

        /// <summary>
        /// 外部入力編集用のコンボボックスを作成する
        /// </summary>
        /// <returns></returns>
        private Control GetExternalSignalEditor()
        {
            var comboBox = new ComboCellEditor();
            var srcList = new List<Tuple<ExternalSignalType, string>>();

            foreach (ExternalSignalType item in Enum.GetValues(typeof(ExternalSignalType)))
            {
                // Without the program function, the program and pattern selection signals are left
                // out so they cannot be picked; otherwise every member is listed in enum order
                // with its display name.
                if (ProgramType.Enable != _programType)
                {
                    switch (item)
                    {
                        case ExternalSignalType.PROGR:                  // プログラム選択
                        case ExternalSignalType.P_RUN:                  // プログラムRUN
                        case ExternalSignalType.P_ADV:                  // プログラム ADV
                        case ExternalSignalType.P_REST:                 // プログラムRESET
                        case ExternalSignalType.PTRN1:                  // パターン選択1
                        case ExternalSignalType.PTRN2:                  // パターン選択2
                        case ExternalSignalType.PTRN4:                  // パターン選択4
                            continue;
                    }
                }

                srcList.Add(Tuple.Create(item, item.GetDisplayName()));
            }

            comboBox.SetDataSource(srcList);

            return comboBox;
        }

        /// <summary>
        /// 転送出力編集用のコンボボックスを作成する
        /// </summary>
        /// <returns></returns>
        private Control GetTransmissionEditor()
        {
            var comboBox = new ComboCellEditor();
            var srcList = new List<Tuple<TransmissionType, string>>();

            foreach (TransmissionType item in Enum.GetValues(typeof(TransmissionType)))
            {
                // MV2 is hidden when there is no second adjustment output, and MFB is listed only
                // when either adjustment output is OnOffServo.
                if (((item == TransmissionType.MV2) && (AdjustmentOutputType.Non == _adjustment2)) ||
                     ((item == TransmissionType.MFB) && (AdjustmentOutputType.OnOffServo != _adjustment1) && (AdjustmentOutputType.OnOffServo != _adjustment2)))
                {
                    continue;
                }
                srcList.Add(Tuple.Create(item, item.GetDisplayName()));
            }

            comboBox.SetDataSource(srcList);

            return comboBox;
        }

        /// <summary>
        /// 表示画面編集用のコンボボックスを作成する
        /// </summary>
        /// <returns></returns>
        private Control GetRunDefaultDisplayEditor()
        {
            var comboBox = new ComboCellEditor();
            var srcList = new List<Tuple<RunDefDisplay, string>>();

            foreach (RunDefDisplay item in Enum.GetValues(typeof(RunDefDisplay)))
            {
                //スッテプ表示がない
                if ((item == RunDefDisplay.PV_STEPDISPLAY) && (ProgramType.Enable != _programType))
                {
                    continue;
                }

                //第二アナログ伝送がない
                if ((item == RunDefDisplay.PV_SECONDOUTPUT) && (AdjustmentOutputType.Non == _adjustment2))
                {
                    continue;
                }

                srcList.Add(Tuple.Create(item, item.GetDisplayName()));
            }

            comboBox.SetDataSource(srcList);

            return comboBox;
        }

        /// <summary>
        /// 自動調整モード編集用のコンボボックスを作成する
        /// </summary>
        /// <returns></returns>
        private Control GetAutoTuningEditor()
        {
            var comboBox = new ComboCellEditor();
            var srcList = new List<Tuple<AutoTuningMode, string>>();

            foreach (AutoTuningMode item in Enum.GetValues(typeof(AutoTuningMode)))
            {
                //AT2有効かつ、アナログ出力２がない
                if ((item == AutoTuningMode.AT2) && (AdjustmentOutputType.Non == _adjustment2))
                {
                    continue;
                }

                srcList.Add(Tuple.Create(item, item.GetDisplayName()));
            }

            comboBox.SetDataSource(srcList);

            return comboBox;
        }

        #endregion

        /// <summary>
        /// 内部に定義される定義の値から、内部の定義を検索する
        /// </summary>
        /// <typeparam name="T2">検索される定義の型</typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="data"></param>
        /// <param name="converter"></param>
        /// <returns></returns>
        private T2 FindValue<T2, T1>(T1 data, Func<T2, T1> converter) where T2 : IComparable
                                                               where T1 : IComparable
        {
            // Members are scanned in enum declaration order, and the first whose converted value
            // compares equal to data is returned, so when values repeat the earliest member wins.
            foreach (T2 item in Enum.GetValues(typeof(T2)))
            {
                if (data.CompareTo(converter(item)) == 0)
                {
                    return item;
                }
            }

            // When no member matches, the lookup throws ArgumentOutOfRangeException carrying data
            // and the resource message, instead of returning a default.
            throw new ArgumentOutOfRangeException("data", data, DB6Properties.Resources.DB600Device_NotDeclaredValue);
        }

        #region インターフェース

        /// <summary>
        /// サポートするパラメーター
        /// </summary>
        public IEnumerable<ParameterInfo> SupportedParameters
        {
            get
            {
                // Only SV, PV and MV are yielded, in that order, and each enumeration reads the
                // three properties again.
                yield return SvParam;
                yield return PvParam;
                yield return MvParam;
            }
        }

        #endregion

        #region パラメーター情報初期生成

        /// <summary>
        /// SV小数点位置の情報を初期化する
        /// </summary>
        /// <returns></returns>
        protected virtual ParameterInfo CreateSvDecimalPlaceParam()
        {
            // The SV decimal place is decoded as an Int16 by ConvertToDecimalPlace, and
            // CreateSvParam lists it as a dependency.
            return new ParameterInfo(DB6Properties.Resources.DB600Device_ParameterInfo_SVDecimalPlace,
                                      40008, DeviceFunction.AnalogConfigRead, typeof(Int16),
                                      ConvertToDecimalPlace);
        }

        /// <summary>
        /// PV小数点位置の情報を初期化する
        /// </summary>
        /// <returns></returns>
        protected virtual ParameterInfo CreatePvDecimalPlaceParam()
        {
            // The PV decimal place is read the same way as the SV one, and CreatePvParam lists it
            // as a dependency.
            return new ParameterInfo(DB6Properties.Resources.DB600Device_ParameterInfo_PVDecimalPlace,
                                      40011, DeviceFunction.AnalogConfigRead, typeof(Int16),
                                      ConvertToDecimalPlace);
        }

        /// <summary>
        /// PV出力情報
        /// </summary>
        /// <returns></returns>
        protected virtual ParameterInfo CreatePvStatusParam()
        {
            // The PV status is decoded as a plain Int16 and listed as a dependency of the PV
            // parameter.
            return new ParameterInfo(DB6Properties.Resources.DB600Device_ParameterInfo_PVStatus,
                                      30102, DeviceFunction.AnalogInputRead, typeof(Int16),
                                      ConvertToPvStatus);
        }


        /// <summary>
        /// SV情報を初期化する
        /// </summary>
        /// <returns></returns>
        protected virtual ParameterInfo CreateSvParam()
        {
            // SV has no alarms and depends on SvDecimalPlaceParam, which is the key ConvertToSv
            // looks up in primaryDatas.
            return new ParameterInfo("SV",
                                      30103, DeviceFunction.AnalogInputRead, typeof(decimal),
                                      new AlarmParameterInfo[] { },
                                      new ParameterInfo[] { SvDecimalPlaceParam }, ConvertToSv);
        }

        /// <summary>
        /// PV情報を初期化する
        /// </summary>
        /// <returns></returns>
        protected virtual ParameterInfo CreatePvParam()
        {
            // PV carries the four alarm parameters and depends on both the PV decimal place and
            // the PV status; GetPvStatus is passed as the last argument.
            return new ParameterInfo("PV",
                                      30101, DeviceFunction.AnalogInputRead, typeof(decimal),
                                      new AlarmParameterInfo[] { Alarm1Param, Alarm2Param, Alarm3Param, Alarm4Param },
                                      new ParameterInfo[] { PvDecimalPlaceParam, PvStatusParam }, ConvertToPv, GetPvStatus);
        }

        /// <summary>
        /// MV情報を初期化する
        /// </summary>
        /// <returns></returns>
        protected virtual ParameterInfo CreateMvParam()
        {
            // MV has no dependencies because ConvertToMv always scales by one fixed decimal place.
            return new ParameterInfo("MV",
                                      30105, DeviceFunction.AnalogInputRead, typeof(decimal),
                                      ConvertToMv);
        }

        /// <summary>
        /// 警報1動作設定の情報を初期化する
        /// </summary>
        /// <returns></returns>
        protected virtual AlarmParameterInfo CreateAlarm1Param()
        {
            // Each alarm parameter is read with DigitalInputRead and is paired with its matching
            // status parameter; alarms 2 to 4 follow the same pattern.
            return new AlarmParameterInfo(DB6Properties.Resources.DB600Device_ParameterInfo_Alarm1,
                                          10117, DeviceFunction.DigitalInputRead, Alarm1StatusParam);
        }

        /// <summary>
        /// 警報2動作設定の情報を初期化する
        /// </summary>
        /// <returns></returns>
        protected virtual AlarmParameterInfo CreateAlarm2Param()
        {
            return new AlarmParameterInfo(DB6Properties.Resources.DB600Device_ParameterInfo_Alarm2,
                                          10119, DeviceFunction.DigitalInputRead, Alarm2StatusParam);
        }

        /// <summary>
        /// 警報3動作設定の情報を初期化する
        /// </summary>
        /// <returns></returns>
        protected virtual AlarmParameterInfo CreateAlarm3Param()
        {
            return new AlarmParameterInfo(DB6Properties.Resources.DB600Device_ParameterInfo_Alarm3,
                                          10121, DeviceFunction.DigitalInputRead, Alarm3StatusParam);
        }

        /// <summary>
        /// 警報4動作設定の情報を初期化する
        /// </summary>
        /// <returns></returns>
        protected virtual AlarmParameterInfo CreateAlarm4Param()
        {
            return new AlarmParameterInfo(DB6Properties.Resources.DB600Device_ParameterInfo_Alarm4,
                                          10123, DeviceFunction.DigitalInputRead, Alarm4StatusParam);
        }

        /// <summary>
        /// 警報1出力情報の情報を初期化する
        /// </summary>
        /// <returns></returns>
        protected virtual AlarmStatusParameterInfo CreateAlarm1StatusParam()
        {
            // Each status parameter is read with AnalogConfigRead and decoded by the shared
            // ConvertToAlarmInfo.
            return new AlarmStatusParameterInfo(DB6Properties.Resources.DB600Device_ParameterInfo_AlarmForm1,
                                                40031, DeviceFunction.AnalogConfigRead,
                                                ConvertToAlarmInfo);
        }

        /// <summary>
        /// 警報2出力情報の情報を初期化する
        /// </summary>
        /// <returns></returns>
        protected virtual AlarmStatusParameterInfo CreateAlarm2StatusParam()
        {
            return new AlarmStatusParameterInfo(DB6Properties.Resources.DB600Device_ParameterInfo_AlarmForm2,
                                                40036, DeviceFunction.AnalogConfigRead,
                                                ConvertToAlarmInfo);
        }

        /// <summary>
        /// 警報3出力情報の情報を初期化する
        /// </summary>
        /// <returns></returns>
        protected virtual AlarmStatusParameterInfo CreateAlarm3StatusParam()
        {
            return new AlarmStatusParameterInfo(DB6Properties.Resources.DB600Device_ParameterInfo_AlarmForm3,
                                                40041, DeviceFunction.AnalogConfigRead,
                                                ConvertToAlarmInfo);
        }

        /// <summary>
        /// 警報4出力情報の情報を初期化する
        /// </summary>
        /// <returns></returns>
        protected virtual AlarmStatusParameterInfo CreateAlarm4StatusParam()
        {
            return new AlarmStatusParameterInfo(DB6Properties.Resources.DB600Device_ParameterInfo_AlarmForm4,
                                                40046, DeviceFunction.AnalogConfigRead,
                                                ConvertToAlarmInfo);
        }

        #endregion

        #region パラメーター情報操作

        /// <summary>
        /// SV小数点位置を変換する
        /// </summary>
        /// <param name="receiveData">取得したデータ</param>
        /// <param name="primaryDatas">依存しているパラメーター</param>
        /// <returns>変換に成功したデータ</returns>
        protected object ConvertToDecimalPlace(byte[] receiveData, IDictionary<IParameterInfo, object> primaryDatas)
        {
            // The received bytes are reversed before ToInt16 reads from index 0, so for the two
            // bytes 0x00, 0x02 the result on a little-endian host is 2; fewer than two bytes makes
            // BitConverter throw.
            return BitConverter.ToInt16(receiveData.Reverse().ToArray(), 0);
        }

        /// <summary>
        /// PV出力情報を変換する
        /// </summary>
        /// <param name="receiveData"></param>
        /// <param name="primaryDatas"></param>
        /// <returns></returns>
        protected object ConvertToPvStatus(byte[] receiveData, IDictionary<IParameterInfo, object> primaryDatas)
        {
            return BitConverter.ToInt16(receiveData.Reverse().ToArray(), 0);
        }

        /// <summary>
        /// 変換して原型を保つ
        /// </summary>
        /// <param name="receiveData"></param>
        /// <param name="primaryDatas"></param>
        /// <returns></returns>
        protected object ConvertToSv(byte[] receiveData, IDictionary<IParameterInfo, object> primaryDatas)
        {
            // 変換して原型を保つ
            Int16 temp = BitConverter.ToInt16(receiveData.Reverse().ToArray(), 0);

            // The is Int16? test passes only for a boxed Int16, so a missing entry, a null or
            // another type makes the method return null.
            if (primaryDatas.ContainsKey(SvDecimalPlaceParam) &&
                primaryDatas[SvDecimalPlaceParam] is Int16?)
            {
                var point = primaryDatas[SvDecimalPlaceParam] as Int16?;
                if (point.HasValue)
                {
                    // Int16 divided by a double gives a double, so raw 1234 with one decimal place
                    // comes back as the double 123.4.
                    return temp / Math.Pow(10, point.Value);
                }
            }

            return null;
        }

        /// <summary>
        /// 変換して原型を保つ
        /// </summary>
        /// <param name="receiveData"></param>
        /// <param name="primaryDatas"></param>
        /// <returns></returns>
        protected object ConvertToPv(byte[] receiveData, IDictionary<IParameterInfo, object> primaryDatas)
        {
            // 変換して原型を保つ
            Int16 temp = BitConverter.ToInt16(receiveData.Reverse().ToArray(), 0);

            // Same lookup as ConvertToSv, keyed on PvDecimalPlaceParam instead of the SV decimal
            // place.
            if (primaryDatas.ContainsKey(PvDecimalPlaceParam) &&
                primaryDatas[PvDecimalPlaceParam] is Int16?)
            {
                var point = primaryDatas[PvDecimalPlaceParam] as Int16?;
                if (point.HasValue)
                {
                    // Raw -55 with one decimal place gives the double -5.5.
                    return temp / Math.Pow(10, point.Value);
                }
            }

            return null;
        }

        /// <summary>
        /// 変換して原型を保つ
        /// </summary>
        /// <param name="receiveData"></param>
        /// <param name="primaryDatas"></param>
        /// <returns></returns>
        protected object ConvertToMv(byte[] receiveData, IDictionary<IParameterInfo, object> primaryDatas)
        {
            // 変換して原型を保つ
            Int16 temp = BitConverter.ToInt16(receiveData.Reverse().ToArray(), 0);

            // MV always uses one decimal place, so raw 505 becomes 50.5 whatever primaryDatas
            // holds.
            int pointIndex = 1;
            return temp / Math.Pow(10, pointIndex);
        }
        #endregion     
    }
}
