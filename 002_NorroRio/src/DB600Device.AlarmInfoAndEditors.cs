/*
 * Turns raw DB600 alarm bytes into alarm records and a PV status code into a DataStatus. It also
 * supplies the editor, validation and byte-conversion methods used by individual setting cells.
 * Most numeric settings follow one pattern: a Create...Editor method builds the input control, a
 * Validate... method checks the range, and a ...ToCommand / CommandTo... pair converts between the
 * displayed decimal and two bytes from BitConverter passed through ReverseCommand. Many validators
 * and converters read other cells at call time, such as _runningModeCell, the four event cells,
 * the SV limit cells and the output limit cells, so those cells must hold their values before the
 * methods run. The cell-list methods return either the SV point, event and SV limit cells, or
 * every cell with a non-negative ReferenceCode in the group or execute tables. Small string
 * helpers adjust or format text for the printed configuration report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// DB600設定プラグインインスタンスクラス
    /// </summary>
    public partial class DB600Device : IConfigure, Recorder.IRecorder, IDevice
    {
        #region Common
        /// <summary>
        /// 受信したアラーム情報を、アラーム情報クラスに変換する。
        /// </summary>
        /// <param name="receiveData">アラーム情報データ</param>
        /// <returns>アラーム情報クラス</returns>
        /// <remarks><![CDATA[
        ///           -----------------
        ///   +3Byte |      優先度      | +2
        ///          -----------------
        ///   +1Byte | アラーム情報 2 | +0Byte
        ///          -----------------
        /// ]]></remarks>
        protected Recorder.Recording.AlarmInfo ConvertToAlarmInfo(byte[] receiveData)
        {
            // Reverses the whole array, then reads the first two bytes of the result, so on a
            // 4-byte frame the priority comes from the bytes at +3 and +2. Traced on a
            // little-endian host: {0x00, 0x01, 0x00, 0x05} reverses to {0x05, 0x00, 0x01, 0x00},
            // which gives priority 5, with +2 as the high byte and +3 as the low byte. An array
            // shorter than two bytes throws here.
            short priority = BitConverter.ToInt16(receiveData.Reverse().ToArray(), 0);

            // Byte +1 selects the base alarm kind in the first switch, and byte +0 selects an
            // optional W, K or WK prefix in the second switch. Both bytes are read from the
            // original array, not from the reversed copy used for the priority.
            byte alarmData2 = receiveData[1];
            byte alarmData1 = receiveData[0];

            string alarmKindName = string.Empty;
            string alarmKindDescription = string.Empty;

            // Codes 1 to 39 each map to a fixed short name and a localized description. Code 0
            // means there is no base kind and leaves both strings empty, so the prefix alone can
            // name the alarm. Any other code returns AlarmInfo.Unknown at once, whatever byte +0
            // holds. Example: byte +1 = 3 gives the name "DV_H".
            switch (alarmData2)
            {
                case 1:
                    alarmKindName += "PV_H";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_PV_UpperAlarm;
                    break;
                case 2:
                    alarmKindName += "PV_L";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_PV_LowerAlarm;
                    break;
                case 3:
                    alarmKindName += "DV_H";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_DV_UpperAlarm;
                    break;
                case 4:
                    alarmKindName += "DV_L";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_DV_LowerAlarm;
                    break;
                case 5:
                    alarmKindName += "ADV_H";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_ADV_UpperAlarm;
                    break;
                case 6:
                    alarmKindName += "ADV_L";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_ADV_LowerAlarm;
                    break;
                case 7:
                    alarmKindName += "SV_H";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_SV_UpperAlarm;
                    break;
                case 8:
                    alarmKindName += "SV_L";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_SV_LowerAlarm;
                    break;
                case 9:
                    alarmKindName += "MV_H";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_MV_UpperAlarm;
                    break;
                case 10:
                    alarmKindName += "MV_L";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_MV_LowerAlarm;
                    break;
                case 11:
                    alarmKindName += "CT_H";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_CT_UpperAlarm;
                    break;
                case 12:
                    alarmKindName += "CT_L";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_CT_LowerAlarm;
                    break;
                case 13:
                    alarmKindName += "TIMER1";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_Timer1;
                    break;
                case 14:
                    alarmKindName += "TIMER2";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_Timer2;
                    break;
                case 15:
                    alarmKindName += "FAIL";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_FAIL;
                    break;
                case 16:
                    alarmKindName += "C.RUN";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_ConstOperation_RunReady;
                    break;
                case 17:
                    alarmKindName += "PRST.M";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_PresetOutState;
                    break;
                case 18:
                    alarmKindName += "REM";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_RemoteInputState;
                    break;
                case 19:
                    alarmKindName += "SV.UP";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_SVUpState;
                    break;
                case 20:
                    alarmKindName += "SV.DW";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_SVDownState;
                    break;
                case 21:
                    alarmKindName += "STEP";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_ProgramOperationStepSwitch;
                    break;
                // Codes 22 to 33 are program steps 1 to 12. The step number is the code minus 21,
                // and it is written into the name and formatted into the shared step description
                // resource.
                case 22:
                    alarmKindName += "STEP 1";
                    alarmKindDescription += string.Format(Resources.DB600Device_AlarmInfo_ProgramOperationStepFormat, 1);
                    break;
                case 23:
                    alarmKindName += "STEP 2";
                    alarmKindDescription += string.Format(Resources.DB600Device_AlarmInfo_ProgramOperationStepFormat, 2);
                    break;
                case 24:
                    alarmKindName += "STEP 3";
                    alarmKindDescription += string.Format(Resources.DB600Device_AlarmInfo_ProgramOperationStepFormat, 3);
                    break;
                case 25:
                    alarmKindName += "STEP 4";
                    alarmKindDescription += string.Format(Resources.DB600Device_AlarmInfo_ProgramOperationStepFormat, 4);
                    break;
                case 26:
                    alarmKindName += "STEP 5";
                    alarmKindDescription += string.Format(Resources.DB600Device_AlarmInfo_ProgramOperationStepFormat, 5);
                    break;
                case 27:
                    alarmKindName += "STEP 6";
                    alarmKindDescription += string.Format(Resources.DB600Device_AlarmInfo_ProgramOperationStepFormat, 6);
                    break;
                case 28:
                    alarmKindName += "STEP 7";
                    alarmKindDescription += string.Format(Resources.DB600Device_AlarmInfo_ProgramOperationStepFormat, 7);
                    break;
                case 29:
                    alarmKindName += "STEP 8";
                    alarmKindDescription += string.Format(Resources.DB600Device_AlarmInfo_ProgramOperationStepFormat, 8);
                    break;
                case 30:
                    alarmKindName += "STEP 9";
                    alarmKindDescription += string.Format(Resources.DB600Device_AlarmInfo_ProgramOperationStepFormat, 9);
                    break;
                case 31:
                    alarmKindName += "STEP 10";
                    alarmKindDescription += string.Format(Resources.DB600Device_AlarmInfo_ProgramOperationStepFormat, 10);
                    break;
                case 32:
                    alarmKindName += "STEP 11";
                    alarmKindDescription += string.Format(Resources.DB600Device_AlarmInfo_ProgramOperationStepFormat, 11);
                    break;
                case 33:
                    alarmKindName += "STEP 12";
                    alarmKindDescription += string.Format(Resources.DB600Device_AlarmInfo_ProgramOperationStepFormat, 12);
                    break;
                case 34:
                    alarmKindName += "P.RUN";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_ProgramOperation_RunReady;
                    break;
                case 35:
                    alarmKindName += "STOP";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_ProgramOperation_Stop;
                    break;
                case 36:
                    alarmKindName += "ADV";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_ProgramOperation_Advance;
                    break;
                case 37:
                    alarmKindName += "RESET";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_ProgramOperation_Reset;
                    break;
                case 38:
                    alarmKindName += "END";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_ProgramOperation_End;
                    break;
                case 39:
                    alarmKindName += "CONST";
                    alarmKindDescription += Resources.DB600Device_AlarmInfo_ProgramOperation_SVConst;
                    break;
                // Zero is kept separate from default so that a frame carrying only a W, K or WK
                // option still produces an alarm rather than Unknown.
                case 0:
                    break;
                default:
                    return Recorder.Recording.AlarmInfo.Unknown;
            }

            // Values 1, 2 and 3 put W, K or WK in front of the name, joined with '+' when a base
            // kind exists. Any other value adds nothing. Example: byte +1 = 3 and byte +0 = 3 give
            // "WK+DV_H". Byte +1 = 0 and byte +0 = 2 give just "K".
            switch (alarmData1)
            {
                case 1:
                    if (!string.IsNullOrEmpty(alarmKindName))
                    {
                        alarmKindName = "W+" + alarmKindName;
                    }
                    else
                    {
                        alarmKindName = "W";
                    }
                    // The description follows the same rule as the name. When base text exists,
                    // the Plus resource goes in front of it; otherwise the bare option resource
                    // becomes the whole description.
                    if (!string.IsNullOrEmpty(alarmKindDescription))
                    {
                        alarmKindDescription = Resources.DB600Device_AlarmInfo_Option_WaitPlus + alarmKindDescription;
                    }
                    else
                    {
                        alarmKindDescription = Resources.DB600Device_AlarmInfo_Option_Wait;
                    }
                    break;
                case 2:
                    // Keep option: "K+" before a base name, or "K" alone when byte +1 was 0.
                    if (!string.IsNullOrEmpty(alarmKindName))
                    {
                        alarmKindName = "K+" + alarmKindName;
                    }
                    else
                    {
                        alarmKindName = "K";
                    }
                    if (!string.IsNullOrEmpty(alarmKindDescription))
                    {
                        alarmKindDescription = Resources.DB600Device_AlarmInfo_Option_KeepPlus + alarmKindDescription;
                    }
                    else
                    {
                        alarmKindDescription = Resources.DB600Device_AlarmInfo_Option_Keep;
                    }
                    break;
                case 3:
                    // Wait-and-keep option: "WK+" before a base name, or "WK" alone when byte +1
                    // was 0.
                    if (!string.IsNullOrEmpty(alarmKindName))
                    {
                        alarmKindName = "WK+" + alarmKindName;
                    }
                    else
                    {
                        alarmKindName = "WK";
                    }
                    if (!string.IsNullOrEmpty(alarmKindDescription))
                    {
                        alarmKindDescription = Resources.DB600Device_AlarmInfo_Option_WaitKeepPlus + alarmKindDescription;
                    }
                    else
                    {
                        alarmKindDescription = Resources.DB600Device_AlarmInfo_Option_WaitKeep;
                    }
                    break;
            }

            // An empty name here means byte +1 was 0 and byte +0 was not 1 to 3. The frame then
            // carries no alarm, and Unknown is returned rather than an AlarmInfo with an empty
            // name.
            if (string.IsNullOrEmpty(alarmKindName))
            {
                return Recorder.Recording.AlarmInfo.Unknown;
            }
            // The signed 16-bit priority widens to int. On a little-endian host, a set top bit in
            // the byte at +2 therefore gives a negative priority.
            return new Recorder.Recording.AlarmInfo((int)priority, alarmKindName, alarmKindDescription);
        }

        /// <summary>
        /// データ値を状態クラスに変換します。
        /// </summary>
        /// <param name="data">情報オブジェクト</param>
        /// <param name="primaryDatas">DataDictionaryリスト</param>
        /// <returns>状態クラス</returns>
        protected DataStatus GetPvStatus(object data, IDictionary<Recorder.Recording.IParameterInfo, object> primaryDatas)
        {
            // statusData is null, and the method falls through to Invalid, in three cases: the key
            // is missing, the stored value is null, or the stored value is not a boxed short. A
            // boxed int, for example, becomes null under the as short? cast.
            var statusData = primaryDatas.ContainsKey(PvStatusParam) ? primaryDatas[PvStatusParam] as short? : null;
            if (statusData != null)
            {
                // 0 maps to Normal, 1 to OverRange and 2 to UnderRange. Any other code, including
                // negative ones, maps to Invalid.
                switch (statusData)
                {
                    case 0:
                        return DataStatus.Normal;
                    case 1:
                        return DataStatus.OverRange;
                    case 2:
                        return DataStatus.UnderRange;
                    default:
                        return DataStatus.Invalid;
                }
            }
            return DataStatus.Invalid;
        }
        #endregion

        #region IConfigtor

        #region プロパティ（印刷）
        /// <summary>
        /// 設定レポートを印刷処理をサポートするのか。
        /// </summary>
        public bool PrintConfigSupported { get { return true; } }
        #endregion

        #region 印刷
        /// <summary>
        /// 文字5
        /// </summary>
        private static string GetText5(string text)
        {
            // If text contains the first replace resource anywhere, the whole string is replaced
            // by the second resource, not just the matched part. Text without it passes through
            // unchanged. A null text throws, because Contains is called on it.
            return text.Contains(Resources.DB600Device_Print_ReplaceText_1)
                   ? Resources.DB600Device_Print_ReplaceText_2
                   : text;
        }

        /// <summary>
        /// 文字6
        /// </summary>
        private static string GetText6(string text)
        {
            // Returns its input unchanged, so this item prints exactly as supplied.
            return text;
        }

        /// <summary>
        /// 文字7
        /// </summary>
        private static string GetText7(string text)
        {
            return text;
        }

        /// <summary>
        /// 文字8
        /// </summary>
        private static string GetText8(string text)
        {
            return text;
        }

        /// <summary>
        /// 合成式10
        /// </summary>
        private static string GetJoinText10(string text)
        {
            // Puts text at index {0} of the JoinFormat_10 resource. The other JoinText helpers
            // below differ only in which format resource they use.
            return string.Format(Resources.DB600Device_Print_JoinFormat_10, text);
        }

        /// <summary>
        /// 合成式8
        /// </summary>
        private static string GetJoinText8(string text)
        {
            // Same as GetJoinText10, using the JoinFormat_8 resource.
            return string.Format(Resources.DB600Device_Print_JoinFormat_8, text);
        }

        /// <summary>
        /// 合成式6
        /// </summary>
        private static string GetJoinText6(string text)
        {
            return string.Format(Resources.DB600Device_Print_JoinFormat_6, text);
        }

        /// <summary>
        /// 合成式4
        /// </summary>
        private static string GetJoinText4(string text)
        {
            return string.Format(Resources.DB600Device_Print_JoinFormat_4, text);
        }

        /// <summary>
        /// 文字12
        /// </summary>
        private static string GetText12(string text)
        {
            // If text contains the key resource, only that key is returned and the rest of text is
            // dropped. Otherwise text is returned whole. Example: a text holding the key plus
            // extra words prints as the key alone.
            return text.Contains(Resources.DB600Device_Print_KeyText_1)
                   ? Resources.DB600Device_Print_KeyText_1
                   : text;
        }

        /// <summary>
        /// 文字11
        /// </summary>
        private static string GetText11(string text)
        {
            return text;
        }

        /// <summary>
        /// 文字9
        /// </summary>
        private static string GetText9(string text)
        {
            return text;
        }

        /// <summary>
        /// 文字1
        /// </summary>
        private static string GetText1(string text)
        {
            // Pass-through, like the other single-line text helpers in this region.
            return text;
        }

        /// <summary>
        /// 文字2
        /// </summary>
        private static string GetText2(string text)
        {
            return text;
        }
        #endregion

        #region 印刷文字出力
        /// <summary>
        /// 文字5
        /// </summary>
        private static string GetPrintText5(string text)
        {
            // Returns the print text unchanged.
            return text;
        }

        /// <summary>
        /// 文字6
        /// </summary>
        private static string GetPrintText6(string text)
        {
            return text;
        }
        #endregion
        #endregion

        #region IRecorder

        #region プロパティ（CSVファイル出力）

        /// <summary>
        /// CSVファイル出力をサポートするのか。
        /// </summary>
        public bool CsvOutputSupported { get { return true; } }
        #endregion

        #endregion

        #region IConfigure

        #region 出力_末尾
        #region SV設定値、イベント、SVリミットのCell
        /// <summary>
        /// SV設定値、イベント1～4、SV下限値、SV上限値のCellを返す。
        /// </summary>
        /// <returns>ConfigDataCellのEnumerable</returns>
        private IEnumerable<IConfigDataCell> GetLimitAndEventCells()
        {
            // Builds a new array on each call. It holds the SV point, the four event cells, then
            // the SV lower and upper limit cells, always in that order. Field values are taken as
            // they stand at the time of the call, including any field that is still null.
            return new IConfigDataCell[]
                       {
                           _svPointCell,
                           _event1Cell,
                           _event2Cell,
                           _event3Cell,
                           _event4Cell,
                           _svLowerLimitCell,
                           _svUpperLimitCell
                       };
        }
        #endregion
        #region GroupTableの印刷処理
        /// <summary>
        /// ユーザー定義側で定義したConfigDataTableの情報から、
        /// DBDeviceに含まれるCellを全取得して返す。
        /// </summary>
        /// <returns>ConfigDataCellのEnumerable</returns>
        private IEnumerable<IConfigDataCell> GetGroupParameterCells()
        {
            // Returns an empty list, never null, when the group table is absent.
            var result = new List<IConfigDataCell>();

            if (_groupParameterTable != null)
            {
                // Walks each row and then every column within it, so the result is in row-major
                // order.
                foreach (ConfigDataRow row in _groupParameterTable.Rows.List)
                {
                    foreach (ConfigDataColumn col in _groupParameterTable.Cols.List)
                    {
                        IConfigDataCell cell = _groupParameterTable[col, row];

                        //アクセスキーが設定されていなければ無視する。
                        if (cell != null && cell.ReferenceCode >= 0)
                        {
                            // A cell is skipped when no cell exists at that position or its
                            // ReferenceCode is negative. Zero counts as a valid code.
                            result.Add(cell);
                        }
                    }
                }
            }

            return result;
        }
        #endregion
        #endregion

        #region コントロール生成
        /// <summary>
        /// 整数3桁(0～999)の入力エディタを生成する。
        /// </summary>
        private Control CreateText1Editor()
        {
            // The 999m and 0m arguments match the 0 to 999 bounds in ValidateText1Value. Change
            // both together so the editor and the validation agree.
            return this.GetNumericEditor<decimal>(3, 0, 999m, 0m);
        }

        /// <summary>
        /// 設定可能(0～999)かつプログラム運転判定
        /// </summary>
        /// <param name="value">入力された数値</param>
        /// <returns>true...設定可能、false...入力設定可能範囲外</returns>
        private bool ValidateText1Value(decimal value)
        {
            // A value is accepted only when it is in range and the running-mode cell exists and
            // holds RunningMode.Program. A null cell or any other mode rejects even an in-range
            // value. The range check runs first, and && stops there when it fails.
            return ValidateScale(value, 0, 999)
                   && _runningModeCell != null && _runningModeCell.Value == RunningMode.Program;
        }

        /// <summary>
        /// short(下位上位反転)＞byte[2]変換
        /// </summary>
        /// <param name="value">入力decimal値</param>
        /// <returns>コマンドbyte配列</returns>
        private byte[] Text1ValueToCommand(decimal value)
        {
            // The cast from decimal to short drops any fraction toward zero (12.7 becomes 12) and
            // throws OverflowException outside the short range. BitConverter gives the bytes in
            // host order, and they then go through ReverseCommand. CommandToText1Value applies
            // ReverseCommand again before decoding, so the two methods must stay matched.
            return ReverseCommand(BitConverter.GetBytes((short)value));
        }

        /// <summary>
        /// byte[2]＞short(下位上位反転)変換
        /// </summary>
        /// <param name="data">入力byte配列</param>
        /// <returns>出力decimal値</returns>
        private decimal CommandToText1Value(byte[] data)
        {
            // Applies ReverseCommand, then ToInt16, mirroring Text1ValueToCommand. The short
            // widens to decimal, so 999 written out reads back as 999.
            return BitConverter.ToInt16(ReverseCommand(data), 0);
        }

        /// <summary>
        /// 整数2桁(0～59)の入力エディタを生成する。
        /// </summary>
        private Control CreateText11Editor()
        {
            // The 59m and 0m bounds match the 0 to 59 range in ValidateText11Value.
            return this.GetNumericEditor<decimal>(2, 0, 59m, 0m);
        }

        /// <summary>
        /// 設定可能(0～59)かつプログラム運転判定
        /// </summary>
        /// <param name="value">入力された数値</param>
        /// <returns>true...設定可能、false...入力設定可能範囲外</returns>
        private bool ValidateText11Value(decimal value)
        {
            // Same rule as ValidateText1Value with a 0 to 59 range. The value is rejected when
            // _runningModeCell is null or its mode is not Program.
            return ValidateScale(value, 0, 59)
                   && _runningModeCell != null && _runningModeCell.Value == RunningMode.Program;
        }

        /// <summary>
        /// short(下位上位反転)＞byte[2]変換
        /// </summary>
        /// <param name="value">入力decimal値</param>
        /// <returns>コマンドbyte配列</returns>
        private byte[] Text11ValueToCommand(decimal value)
        {
            // Same encoding as Text1ValueToCommand: 45 is sent as the short 45, and the cast drops
            // any fraction.
            return ReverseCommand(BitConverter.GetBytes((short)value));
        }

        /// <summary>
        /// byte[2]＞short(下位上位反転)変換
        /// </summary>
        /// <param name="data">入力byte配列</param>
        /// <returns>出力decimal値</returns>
        private decimal CommandToText11Value(byte[] data)
        {
            // Reverse of Text11ValueToCommand, through the same ReverseCommand step.
            return BitConverter.ToInt16(ReverseCommand(data), 0);
        }
        #endregion

        #region SV設定値リミット設定値
        #region Low
        /// <summary>
        /// 設定可能(0～30000 ※温度単位)かつプログラム運転判定
        /// </summary>
        /// <param name="value">入力された数値</param>
        /// <returns>true...設定可能、false...入力設定可能範囲外</returns>
        private bool ValidateSvLowValue(decimal value)
        {
            // The upper bound is the raw 30000 passed through GetCellValue with true. The
            // converters below use the same flag, so the bound and the stored value share one
            // scale. As with Text1, a null running-mode cell or a mode other than Program rejects
            // the value.
            return ValidateScale(value, 0, GetCellValue(30000, true))
                   && _runningModeCell != null && _runningModeCell.Value == RunningMode.Program;
        }

        /// <summary>
        /// 温度単位の値をコマンドbyte配列に変換(下位上位反転)
        /// </summary>
        /// <param name="value">入力decimal値</param>
        /// <returns>コマンドbyte配列</returns>
        private byte[] SvLowValueToCommand(decimal value)
        {
            // Uses GetCommandValue with the true flag, paired with GetCellValue(..., true) in
            // CommandToSvLowValue. Keep the two flags the same so a value written and read back
            // keeps its scale. The resulting short's bytes pass through ReverseCommand, as in
            // every converter here.
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, true)));
        }

        /// <summary>
        /// コマンドbyte配列(下位上位反転)を温度単位の値に変換
        /// </summary>
        /// <param name="data">入力byte配列</param>
        /// <returns>出力decimal値</returns>
        private decimal CommandToSvLowValue(byte[] data)
        {
            // Reads the signed 16-bit device value and scales it with GetCellValue, using the same
            // true flag as the write side.
            return GetCellValue((decimal)BitConverter.ToInt16(ReverseCommand(data), 0), true);
        }
        #endregion
        #region High
        /// <summary>
        /// 設定可能(SV下限値～SV上限値)判定
        /// </summary>
        /// <param name="value">入力された数値</param>
        /// <returns>true...設定可能、false...入力設定可能範囲外</returns>
        private bool ValidateSvHighValue(decimal value)
        {
            // The bounds come from the SV lower and upper limit cells on each call, so changing
            // the lower limit changes what is accepted here. Unlike ValidateSvLowValue, running
            // mode is not checked.
            return ValidateScale(value, _svLowerLimitCell.Value, _svUpperLimitCell.Value);
        }

        /// <summary>
        /// 温度単位の値をコマンドbyte配列に変換(下位上位反転)
        /// </summary>
        /// <param name="value">入力decimal値</param>
        /// <returns>コマンドbyte配列</returns>
        private byte[] SvHighValueToCommand(decimal value)
        {
            // Same encoding as SvLowValueToCommand, so both limits use one scale in the command
            // bytes.
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, true)));
        }

        /// <summary>
        /// コマンドbyte配列(下位上位反転)を温度単位の値に変換
        /// </summary>
        /// <param name="data">入力byte配列</param>
        /// <returns>出力decimal値</returns>
        private decimal CommandToSvHighValue(byte[] data)
        {
            // Same decoding as CommandToSvLowValue.
            return GetCellValue((decimal)BitConverter.ToInt16(ReverseCommand(data), 0), true);
        }
        #endregion
        #endregion

        #region イベント値
        /// <summary>
        /// Event1のEventTypeに応じた入力エディタを生成する。
        /// </summary>
        private Control CreateEvent1ValueEditor()
        {
            // The editor comes from GetEventValueEditer with event 1's cell, so which editor
            // appears depends on that cell.
            return GetEventValueEditer(_event1Cell);
        }

        /// <summary>
        /// Event1の値判定(-19999～30000、小数点以下桁数補正)、ステータスイベントでない場合のみ設定可能
        /// </summary>
        /// <param name="value">入力された数値</param>
        /// <returns>true...設定可能、false...入力設定可能範囲外</returns>
        private bool ValidateEvent1Value(decimal value)
        {
            // Both the -19999 and 30000 bounds are scaled by GetCellValue, using the decimal place
            // for event 1's current type. The value is refused outright when that type is a status
            // event. The type is read from _event1Cell on each call, so validation follows any
            // change of type.
            return ValidateScale(value,
                                 GetCellValue(-19999, GetEventDecimalPlace(_event1Cell.Value)),
                                 GetCellValue(30000, GetEventDecimalPlace(_event1Cell.Value)))
                   && !_event1Cell.Value.IsStatusEvent();
        }

        /// <summary>
        /// Event1の値をコマンドbyte配列に変換(小数点以下桁数補正、下位上位反転)
        /// </summary>
        /// <param name="value">入力decimal値</param>
        /// <returns>コマンドbyte配列</returns>
        private byte[] Event1ValueToCommand(decimal value)
        {
            // The decimal place is looked up from the event type at the time of writing. If the
            // type changes between reading and writing, the same bytes are scaled differently, so
            // convert only after the type is settled.
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(_event1Cell.Value))));
        }

        /// <summary>
        /// コマンドbyte配列をEvent1の値に変換(小数点以下桁数補正、下位上位反転)
        /// </summary>
        /// <param name="data">入力byte配列</param>
        /// <returns>出力decimal値</returns>
        private decimal CommandToEvent1Value(byte[] data)
        {
            // Decodes the signed short and scales it with the same event-type decimal place that
            // Event1ValueToCommand uses.
            return GetCellValue((decimal)BitConverter.ToInt16(ReverseCommand(data), 0), GetEventDecimalPlace(_event1Cell.Value));
        }

        /// <summary>
        /// Event2のEventTypeに応じた入力エディタを生成する。
        /// </summary>
        private Control CreateEvent2ValueEditor()
        {
            // Same as event 1, using _event2Cell.
            return GetEventValueEditer(_event2Cell);
        }

        /// <summary>
        /// Event2の値判定(-19999～30000、小数点以下桁数補正)、ステータスイベントでない場合のみ設定可能
        /// </summary>
        /// <param name="value">入力された数値</param>
        /// <returns>true...設定可能、false...入力設定可能範囲外</returns>
        private bool ValidateEvent2Value(decimal value)
        {
            // Same bounds and status-event rule as event 1, taken from _event2Cell's current type.
            return ValidateScale(value,
                                 GetCellValue(-19999, GetEventDecimalPlace(_event2Cell.Value)),
                                 GetCellValue(30000, GetEventDecimalPlace(_event2Cell.Value)))
                   && !_event2Cell.Value.IsStatusEvent();
        }

        /// <summary>
        /// Event2の値をコマンドbyte配列に変換(小数点以下桁数補正、下位上位反転)
        /// </summary>
        /// <param name="value">入力decimal値</param>
        /// <returns>コマンドbyte配列</returns>
        private byte[] Event2ValueToCommand(decimal value)
        {
            // Scaling depends on event 2's type at the time of the call.
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(_event2Cell.Value))));
        }

        /// <summary>
        /// コマンドbyte配列をEvent2の値に変換(小数点以下桁数補正、下位上位反転)
        /// </summary>
        /// <param name="data">入力byte配列</param>
        /// <returns>出力decimal値</returns>
        private decimal CommandToEvent2Value(byte[] data)
        {
            // Decoded with the same decimal place as Event2ValueToCommand.
            return GetCellValue((decimal)BitConverter.ToInt16(ReverseCommand(data), 0), GetEventDecimalPlace(_event2Cell.Value));
        }

        /// <summary>
        /// Event3のEventTypeに応じた入力エディタを生成する。
        /// </summary>
        private Control CreateEvent3ValueEditor()
        {
            // Same as event 1, using _event3Cell.
            return GetEventValueEditer(_event3Cell);
        }

        /// <summary>
        /// Event3の値判定(-19999～30000、小数点以下桁数補正)、ステータスイベントでない場合のみ設定可能
        /// </summary>
        /// <param name="value">入力された数値</param>
        /// <returns>true...設定可能、false...入力設定可能範囲外</returns>
        private bool ValidateEvent3Value(decimal value)
        {
            // Same bounds and status-event rule, taken from _event3Cell's current type.
            return ValidateScale(value,
                                 GetCellValue(-19999, GetEventDecimalPlace(_event3Cell.Value)),
                                 GetCellValue(30000, GetEventDecimalPlace(_event3Cell.Value)))
                   && !_event3Cell.Value.IsStatusEvent();
        }

        /// <summary>
        /// Event3の値をコマンドbyte配列に変換(小数点以下桁数補正、下位上位反転)
        /// </summary>
        /// <param name="value">入力decimal値</param>
        /// <returns>コマンドbyte配列</returns>
        private byte[] Event3ValueToCommand(decimal value)
        {
            // Scaling depends on event 3's type at the time of the call.
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(_event3Cell.Value))));
        }

        /// <summary>
        /// コマンドbyte配列をEvent3の値に変換(小数点以下桁数補正、下位上位反転)
        /// </summary>
        /// <param name="data">入力byte配列</param>
        /// <returns>出力decimal値</returns>
        private decimal CommandToEvent3Value(byte[] data)
        {
            // Decoded with the same decimal place as Event3ValueToCommand.
            return GetCellValue((decimal)BitConverter.ToInt16(ReverseCommand(data), 0), GetEventDecimalPlace(_event3Cell.Value));
        }

        /// <summary>
        /// Event4のEventTypeに応じた入力エディタを生成する。
        /// </summary>
        private Control CreateEvent4ValueEditor()
        {
            // Same as event 1, using _event4Cell.
            return GetEventValueEditer(_event4Cell);
        }

        /// <summary>
        /// Event4の値判定(-19999～30000、小数点以下桁数補正)、ステータスイベントでない場合のみ設定可能
        /// </summary>
        /// <param name="value">入力された数値</param>
        /// <returns>true...設定可能、false...入力設定可能範囲外</returns>
        private bool ValidateEvent4Value(decimal value)
        {
            // Same bounds and status-event rule, taken from _event4Cell's current type.
            return ValidateScale(value,
                                 GetCellValue(-19999, GetEventDecimalPlace(_event4Cell.Value)),
                                 GetCellValue(30000, GetEventDecimalPlace(_event4Cell.Value)))
                   && !_event4Cell.Value.IsStatusEvent();
        }

        /// <summary>
        /// Event4の値をコマンドbyte配列に変換(小数点以下桁数補正、下位上位反転)
        /// </summary>
        /// <param name="value">入力decimal値</param>
        /// <returns>コマンドbyte配列</returns>
        private byte[] Event4ValueToCommand(decimal value)
        {
            // Scaling depends on event 4's type at the time of the call.
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(_event4Cell.Value))));
        }

        /// <summary>
        /// コマンドbyte配列をEvent4の値に変換(小数点以下桁数補正、下位上位反転)
        /// </summary>
        /// <param name="data">入力byte配列</param>
        /// <returns>出力decimal値</returns>
        private decimal CommandToEvent4Value(byte[] data)
        {
            // Decoded with the same decimal place as Event4ValueToCommand.
            return GetCellValue((decimal)BitConverter.ToInt16(ReverseCommand(data), 0), GetEventDecimalPlace(_event4Cell.Value));
        }
        #endregion

        #region 数値入力エディタ
        /// <summary>
        /// 整数3桁、小数1桁(0～999.9)の入力エディタを生成する。
        /// </summary>
        private Control CreateTenthValueEditor()
        {
            // The editor's 999.9 and 0 bounds match ValidateTenthValue.
            return this.GetNumericEditor<decimal>(3, 1, 999.9m, 0m);
        }

        /// <summary>
        /// 設定可能(0～999.9)判定
        /// </summary>
        /// <param name="value">入力された数値</param>
        /// <returns>true...設定可能、false...入力設定可能範囲外</returns>
        private bool ValidateTenthValue(decimal value)
        {
            // Only the 0 to 999.9 range decides. Unlike the Text1 and Text11 checks, running mode
            // is not tested.
            return ValidateScale(value, 0, 999.9m);
        }

        /// <summary>
        /// 10倍する形でSignedWord変換(下位上位反転)
        /// </summary>
        /// <param name="value">入力decimal値</param>
        /// <returns>コマンドbyte配列</returns>
        private byte[] TenthValueToCommand(decimal value)
        {
            // Multiplies by 10 before the cast: 12.3 becomes 123 and 999.9 becomes 9999. 12.35
            // becomes 123.5, which the cast truncates to 123, so only one decimal place survives.
            return ReverseCommand(BitConverter.GetBytes((short)(value * 10)));
        }

        /// <summary>
        /// SignedWord(下位上位反転)変換後に10で割る形
        /// </summary>
        /// <param name="data">入力byte配列</param>
        /// <returns>出力decimal値</returns>
        private decimal CommandToTenthValue(byte[] data)
        {
            // Divides by 10.0m so the result keeps one decimal place: the short 123 reads back as
            // 12.3, and 9999 as 999.9.
            return BitConverter.ToInt16(ReverseCommand(data), 0) / 10.0m;
        }

        /// <summary>
        /// 整数4桁(0～9999)の入力エディタを生成する。
        /// </summary>
        private Control CreateText5Editor()
        {
            // Unlike the decimal editors above, this editor is typed short. Its 9999 and 0 bounds
            // match ValidateText5Value.
            return this.GetNumericEditor<short>(4, 0, 9999, 0);
        }

        /// <summary>
        /// 設定可能(0～9999)判定
        /// </summary>
        /// <param name="value">入力された数値</param>
        /// <returns>true...設定可能、false...入力設定可能範囲外</returns>
        private bool ValidateText5Value(decimal value)
        {
            // Range only; no other cell is consulted.
            return ValidateScale(value, 0, 9999);
        }

        /// <summary>
        /// short(下位上位反転)＞byte[2]変換
        /// </summary>
        /// <param name="value">入力decimal値</param>
        /// <returns>コマンドbyte配列</returns>
        private byte[] Text5ValueToCommand(decimal value)
        {
            // A plain short cast with no scaling: 1234 is sent as 1234, and any fraction is
            // dropped.
            return ReverseCommand(BitConverter.GetBytes((short)value));
        }

        /// <summary>
        /// byte[2]＞short(下位上位反転)変換
        /// </summary>
        /// <param name="data">入力byte配列</param>
        /// <returns>出力decimal値</returns>
        private decimal CommandToText5Value(byte[] data)
        {
            // Reverse of Text5ValueToCommand.
            return BitConverter.ToInt16(ReverseCommand(data), 0);
        }

        /// <summary>
        /// 整数4桁(0～9999)の入力エディタを生成する。
        /// </summary>
        private Control CreateJoinText8Editor()
        {
            // Same editor as CreateText5Editor, with bounds matching ValidateJoinText8Value.
            return this.GetNumericEditor<short>(4, 0, 9999, 0);
        }

        /// <summary>
        /// 設定可能(0～9999)判定
        /// </summary>
        /// <param name="value">入力された数値</param>
        /// <returns>true...設定可能、false...入力設定可能範囲外</returns>
        private bool ValidateJoinText8Value(decimal value)
        {
            // Range only, 0 to 9999.
            return ValidateScale(value, 0, 9999);
        }

        /// <summary>
        /// short(下位上位反転)＞byte[2]変換
        /// </summary>
        /// <param name="value">入力decimal値</param>
        /// <returns>コマンドbyte配列</returns>
        private byte[] JoinText8ValueToCommand(decimal value)
        {
            // Unscaled short cast, like Text5ValueToCommand.
            return ReverseCommand(BitConverter.GetBytes((short)value));
        }

        /// <summary>
        /// byte[2]＞short(下位上位反転)変換
        /// </summary>
        /// <param name="data">入力byte配列</param>
        /// <returns>出力decimal値</returns>
        private decimal CommandToJoinText8Value(byte[] data)
        {
            // Reverse of JoinText8ValueToCommand.
            return BitConverter.ToInt16(ReverseCommand(data), 0);
        }

        /// <summary>
        /// 出力リミッター下限の入力エディタ(-5.0～100.0)を生成する。
        /// </summary>
        private Control CreateOutputLimitLowEditor()
        {
            // The -5 lower bound allows a negative output. The editor's bounds match the range
            // part of ValidateOutputLimitLowValue.
            return this.GetNumericEditor<decimal>(3, 1, 100, -5);
        }

        /// <summary>
        /// 設定可能(-5.0～100.0％)＋出力リミッター上限依存
        /// </summary>
        /// <param name="value">入力された数値</param>
        /// <returns>true...設定可能、false...入力設定可能範囲外</returns>
        private bool ValidateOutputLimitLowValue(decimal value)
        {
            // Besides the -5 to 100 range, the value is checked against the current high limit
            // through ValidateScaleRelationNormal, with the low value first and the high value
            // second. The cast unboxes what GetValue returns, so _outputLimitHighCell must hold a
            // boxed decimal, or an InvalidCastException is thrown.
            return ValidateScale(value, -5, 100)
                   && ValidateScaleRelationNormal(value, (decimal)_outputLimitHighCell.GetValue());
        }

        /// <summary>
        /// 10倍する形でSignedWord変換(下位上位反転)
        /// </summary>
        /// <param name="value">入力decimal値</param>
        /// <returns>コマンドbyte配列</returns>
        private byte[] OutputLimitLowValueToCommand(decimal value)
        {
            // The signed short carries negative values: -5.0 becomes -50 and 100.0 becomes 1000,
            // both well inside the short range. Any second decimal digit is cut off by the cast.
            return ReverseCommand(BitConverter.GetBytes((short)(value * 10)));
        }

        /// <summary>
        /// SignedWord(下位上位反転)変換後に10で割る形
        /// </summary>
        /// <param name="data">入力byte配列</param>
        /// <returns>出力decimal値</returns>
        private decimal CommandToOutputLimitLowValue(byte[] data)
        {
            // Divides by 10.0m, so -50 reads back as -5.0.
            return BitConverter.ToInt16(ReverseCommand(data), 0) / 10.0m;
        }

        /// <summary>
        /// 出力リミッター上限の入力エディタ(0.0～105.0)を生成する。
        /// </summary>
        private Control CreateOutputLimitHighEditor()
        {
            // The 105 and 0 bounds match the range part of ValidateOutputLimitHighValue.
            return this.GetNumericEditor<decimal>(3, 1, 105, 0);
        }

        /// <summary>
        /// 設定可能(0.0～105.0％)＋出力リミッター下限依存
        /// </summary>
        /// <param name="value">入力された数値</param>
        /// <returns>true...設定可能、false...入力設定可能範囲外</returns>
        private bool ValidateOutputLimitHighValue(decimal value)
        {
            // Argument order mirrors ValidateOutputLimitLowValue: the low cell's value first, this
            // value second, so both validators test the same low/high relation. The low cell must
            // hold a boxed decimal for the unboxing cast.
            return ValidateScale(value, 0, 105)
                   && ValidateScaleRelationNormal((decimal)_outputLimitLowCell.GetValue(), value);
        }

        /// <summary>
        /// 10倍する形でSignedWord変換(下位上位反転)
        /// </summary>
        /// <param name="value">入力decimal値</param>
        /// <returns>コマンドbyte配列</returns>
        private byte[] OutputLimitHighValueToCommand(decimal value)
        {
            // Scales by 10, so 105.0 becomes 1050.
            return ReverseCommand(BitConverter.GetBytes((short)(value * 10)));
        }

        /// <summary>
        /// SignedWord(下位上位反転)変換後に10で割る形
        /// </summary>
        /// <param name="data">入力byte配列</param>
        /// <returns>出力decimal値</returns>
        private decimal CommandToOutputLimitHighValue(byte[] data)
        {
            // Divides by 10.0m, so 1050 reads back as 105.0.
            return BitConverter.ToInt16(ReverseCommand(data), 0) / 10.0m;
        }
        #endregion

        #region 実行モード選択テーブル
        /// <summary>
        /// SV設定値、イベント1～4、SV下限値、SV上限値のCellを返す。
        /// </summary>
        /// <returns>ConfigDataCellのEnumerable</returns>
        private IEnumerable<IConfigDataCell> GetExecuteLimitAndEventCells()
        {
            // Same seven cells in the same order as GetLimitAndEventCells, built as a new array on
            // each call.
            return new IConfigDataCell[]
                       {
                           _svPointCell,
                           _event1Cell,
                           _event2Cell,
                           _event3Cell,
                           _event4Cell,
                           _svLowerLimitCell,
                           _svUpperLimitCell
                       };
        }

        /// <summary>
        /// 実行モード選択テーブルの情報から、
        /// DBDeviceに含まれるCellを全取得して返す。
        /// </summary>
        /// <returns>ConfigDataCellのEnumerable</returns>
        private IEnumerable<IConfigDataCell> GetExecuteParameterCells()
        {
            // Same traversal as GetGroupParameterCells, but over _executeParameterTable. An absent
            // table gives an empty list.
            var result = new List<IConfigDataCell>();

            if (_executeParameterTable != null)
            {
                foreach (ConfigDataRow row in _executeParameterTable.Rows.List)
                {
                    foreach (ConfigDataColumn col in _executeParameterTable.Cols.List)
                    {
                        IConfigDataCell cell = _executeParameterTable[col, row];

                        //アクセスキーが設定されていなければ無視する。
                        if (cell != null && cell.ReferenceCode >= 0)
                        {
                            // Missing cells and cells with a negative ReferenceCode are skipped.
                            // Zero is kept.
                            result.Add(cell);
                        }
                    }
                }
            }

            return result;
        }
        #endregion

        #region 温度単位の設定値
        /// <summary>
        /// 設定可能(0～30000 ※温度単位)かつ定値運転以外判定
        /// </summary>
        private bool ValidateTemperatureValue1(decimal value)
        {
            // The value is allowed in any running mode except Fix, a different rule from the
            // Program-only checks above. _runningModeCell is dereferenced without a null check, so
            // it must be set before this runs. The upper bound uses GetCellValue(30000, true), the
            // same scale as the conversions below.
            return ValidateScale(value, 0, GetCellValue(30000, true))
                   && _runningModeCell.Value != RunningMode.Fix;
        }

        /// <summary>
        /// 温度単位の値をコマンドbyte配列に変換(下位上位反転)
        /// </summary>
        /// <param name="value">入力decimal値</param>
        /// <returns>コマンドbyte配列</returns>
        private byte[] TemperatureValue1ToCommand(decimal value)
        {
            // Same encoding as the SV limits: GetCommandValue with true, then the BitConverter
            // bytes through ReverseCommand.
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, true)));
        }

        /// <summary>
        /// コマンドbyte配列(下位上位反転)を温度単位の値に変換
        /// </summary>
        /// <param name="data">入力byte配列</param>
        /// <returns>出力decimal値</returns>
        private decimal CommandToTemperatureValue1(byte[] data)
        {
            // Decodes with the same true flag used on the write side.
            return GetCellValue((decimal)BitConverter.ToInt16(ReverseCommand(data), 0), true);
        }

        /// <summary>
        /// 設定可能(0～30000 ※温度単位)かつ定値運転以外判定
        /// </summary>
        private bool ValidateTemperatureValue2(decimal value)
        {
            // Same range and not-Fix rule as ValidateTemperatureValue1. _runningModeCell must be
            // non-null here too.
            return ValidateScale(value, 0, GetCellValue(30000, true))
                   && _runningModeCell.Value != RunningMode.Fix;
        }

        /// <summary>
        /// 温度単位の値をコマンドbyte配列に変換(下位上位反転)
        /// </summary>
        /// <param name="value">入力decimal値</param>
        /// <returns>コマンドbyte配列</returns>
        private byte[] TemperatureValue2ToCommand(decimal value)
        {
            // Same encoding as TemperatureValue1ToCommand.
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, true)));
        }

        /// <summary>
        /// コマンドbyte配列(下位上位反転)を温度単位の値に変換
        /// </summary>
        /// <param name="data">入力byte配列</param>
        /// <returns>出力decimal値</returns>
        private decimal CommandToTemperatureValue2(byte[] data)
        {
            // Same decoding as CommandToTemperatureValue1.
            return GetCellValue((decimal)BitConverter.ToInt16(ReverseCommand(data), 0), true);
        }

        /// <summary>
        /// 設定可能(0～30000 ※温度単位)かつ定値運転以外判定
        /// </summary>
        private bool ValidateTemperatureValue3(decimal value)
        {
            // Same range and not-Fix rule. _runningModeCell must be non-null.
            return ValidateScale(value, 0, GetCellValue(30000, true))
                   && _runningModeCell.Value != RunningMode.Fix;
        }

        /// <summary>
        /// 温度単位の値をコマンドbyte配列に変換(下位上位反転)
        /// </summary>
        /// <param name="value">入力decimal値</param>
        /// <returns>コマンドbyte配列</returns>
        private byte[] TemperatureValue3ToCommand(decimal value)
        {
            // Same encoding as the other temperature values.
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, true)));
        }

        /// <summary>
        /// コマンドbyte配列(下位上位反転)を温度単位の値に変換
        /// </summary>
        /// <param name="data">入力byte配列</param>
        /// <returns>出力decimal値</returns>
        private decimal CommandToTemperatureValue3(byte[] data)
        {
            // Same decoding as the other temperature values.
            return GetCellValue((decimal)BitConverter.ToInt16(ReverseCommand(data), 0), true);
        }

        /// <summary>
        /// 設定可能(0～30000 ※温度単位)かつ定値運転以外判定
        /// </summary>
        private bool ValidateTemperatureValue4(decimal value)
        {
            // Same range and not-Fix rule. _runningModeCell must be non-null.
            return ValidateScale(value, 0, GetCellValue(30000, true))
                   && _runningModeCell.Value != RunningMode.Fix;
        }

        /// <summary>
        /// 温度単位の値をコマンドbyte配列に変換(下位上位反転)
        /// </summary>
        /// <param name="value">入力decimal値</param>
        /// <returns>コマンドbyte配列</returns>
        private byte[] TemperatureValue4ToCommand(decimal value)
        {
            // Same encoding as the other temperature values.
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, true)));
        }

        /// <summary>
        /// コマンドbyte配列(下位上位反転)を温度単位の値に変換
        /// </summary>
        /// <param name="data">入力byte配列</param>
        /// <returns>出力decimal値</returns>
        private decimal CommandToTemperatureValue4(byte[] data)
        {
            // Same decoding as the other temperature values.
            return GetCellValue((decimal)BitConverter.ToInt16(ReverseCommand(data), 0), true);
        }

        /// <summary>
        /// 設定可能(0～30000 ※温度単位)かつ定値運転以外判定
        /// </summary>
        private bool ValidateTemperatureValue5(decimal value)
        {
            // Same range and not-Fix rule. _runningModeCell must be non-null.
            return ValidateScale(value, 0, GetCellValue(30000, true))
                   && _runningModeCell.Value != RunningMode.Fix;
        }

        /// <summary>
        /// 温度単位の値をコマンドbyte配列に変換(下位上位反転)
        /// </summary>
        /// <param name="value">入力decimal値</param>
        /// <returns>コマンドbyte配列</returns>
        private byte[] TemperatureValue5ToCommand(decimal value)
        {
            // Same encoding as the other temperature values: GetCommandValue with true, then
            // ReverseCommand.
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, true)));
        }
        #endregion
        #endregion
    }
}
