/*
 * Builds two configuration tables for the DB600 device. Each table cell ties a device register
 * address to an editor factory, a validator, an encoder from value to bytes and a decoder from
 * bytes to value. GetRunningParameterTable covers the SV change rates, rate time unit, PV start
 * and ready output. GetProgramTable covers run mode, time unit, repeat count, run-time display,
 * pattern clear and pattern copy, plus a reset-SV row only on up-version algorithms. Handlers on
 * _svPointCell and _functionCell keep dependent cells in step, and _svPointCell must be set before
 * either method runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NorroRio.Communication;
using NorroRio.Extensions;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.Extentions;
using NorroRio.ProjectARC.Recorder;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series {
	public partial class DB600Device: IConfigure, IRecorder, IDevice {
		/// <summary>PVスタートアドレス</summary>
		static readonly ushort DB600Device_PVStart = 40119;

		/// <summary>
		/// DB600 リモートアドレス
		/// <para>SV変化レート下降幅</para>
		/// </summary>
		static readonly ushort DB600Device_ChangeRateDown = 40116;

		/// <summary>
		/// DB600 リモートアドレス
		/// <para>SV変化レート上昇幅</para>
		/// </summary>
		static readonly ushort DB600Device_ChangeRateUp = 40117;

		/// <summary>
		/// DB600 リモートアドレス
		/// <para>SV変化レート単位</para>
		/// </summary>
		static readonly ushort DB600Device_ChangeRateTimeUnit = 40118;

		/// <summary>レディ信号出力ON/OFF</summary>
		static readonly ushort DB600Device_ReadyAlarm = 40093;

		/// <summary>SVポイントのセル</summary>
		ConfigDataCell<short> _svPointCell;

		/// <summary>運転モードのセル</summary>
		ConfigDataCell<RunningMode> _runningModeCell;

		/// <summary>駆動型のセル</summary>
		ConfigDataCell<DriveType> _driveTypeCell;

		/// <summary>起動モードのセル</summary>
		ConfigDataCell<FunctionMode> _functionCell;

		/// <summary>実行パラメータテーブル</summary>
		ConfigDataTable _executeParameterTable = null;

		/// <summary>制御アルゴリズム</summary>
		ControlAlgorithmType _algorithm;

		/// <summary>DB600 標準の操作タイプ</summary>
		ProgramType _programType;


		/// <summary>SV設定テーブルを取得する</summary>
		/// <returns>SV設定テーブル</returns>
		ConfigDataTable GetRunningParameterTable() {
			// The array is built only when the delegate is invoked, so it reads _svPointCell at
			// that moment. It yields only that cell, not the cells placed in this table below.
			var cells = new Func<IEnumerable<IConfigDataCell>>(() =>
			{
				return new[] { _svPointCell };
			});
			var SvSettingTable = new ConfigDataTable("SvSettingTable", cells);

			// Column widths come from resource strings converted to int. The header column has an
			// empty caption, and cells are placed only in the value column.
			var headerCol = new ConfigDataColumn(SvSettingTable, "Header", true) { Width = Resources.DB600Device_SvSetting_Column1.ConvertTo<int>(), Caption = string.Empty };
			SvSettingTable.Cols.Add(headerCol);

			var ValueCol = new ConfigDataColumn(SvSettingTable, "Value", false) { Width = Resources.DB600Device_SvSetting_Column2.ConvertTo<int>(), Caption = Resources.ColCaption_Value };
			SvSettingTable.Cols.Add(ValueCol);

			// Rows appear in the order they are added here; each cell below is indexed by the
			// (value column, row) pair.
			var headerRow = new ConfigDataRow(SvSettingTable, "Header", true) { Caption = string.Empty };
			SvSettingTable.Rows.Add(headerRow);

			var DownRow = new ConfigDataRow(SvSettingTable, "ChangeRateDown", false) { Caption = Resources.RowCaption_ChangeRateDown };
			SvSettingTable.Rows.Add(DownRow);

			var UpRow = new ConfigDataRow(SvSettingTable, "ChangeRateUp", false) { Caption = Resources.RowCaption_ChangeRateUp };
			SvSettingTable.Rows.Add(UpRow);

			var ChangeRateTimeUnitRow = new ConfigDataRow(SvSettingTable, "ChangeRateTimeUnit", false) { Caption = Resources.RowCaption_ChangeRateTimeUnit };
			SvSettingTable.Rows.Add(ChangeRateTimeUnitRow);

			var PVStartRow = new ConfigDataRow(SvSettingTable, "PVStart", false) { Caption = Resources.DB600Device_RowCaption_PVStart };
			SvSettingTable.Rows.Add(PVStartRow);

			var ReadyModeOutputRow = new ConfigDataRow(SvSettingTable, "ReadyModeOutput", false) { Caption = Resources.DB600Device_RowCaption_ReadyAlarmOutput };
			SvSettingTable.Rows.Add(ReadyModeOutputRow);

			// DB600 変化率下降幅
			SvSettingTable[ValueCol, DownRow] = new ConfigDataCell<decimal>(
				 DB600Device_ChangeRateDown,
				 AnalogReadWriteFunction,
				 () => GetSvSettingChangeRateDownValueEditer(),
				 (r) => { return ValidateScale(r, GetCellValue(-19999, true), 0); },
				 (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))); },
				 (r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true); }
			) {
				// Change-rate-down cell at 40116. Its validator accepts from GetCellValue(-19999,
				// true) up to 0, so the limit goes through the same conversion the decoder uses. A
				// write sends GetCommandValue(r, true) as a short through ReverseCommand. A read
				// passes the received bytes through ReverseCommand before ToInt16, so the two
				// paths mirror each other.
				DefaultValue = 0,
				DisplayFormat = "F1"
			};
			// DB600 変化率上昇幅
			SvSettingTable[ValueCol, UpRow] = new ConfigDataCell<decimal>(
				 DB600Device_ChangeRateUp,
				 AnalogReadWriteFunction,
				 () => GetSvSettingChangeRateUpValueEditer(),
				 (r) => { return ValidateScale(r, 0, GetCellValue(20000, true)); },
				 (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))); },
				 (r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true); }
			) {
				// Change-rate-up cell at 40117, mirroring the down cell with the range 0 to
				// GetCellValue(20000, true); the default 0 shows with one decimal.
				DefaultValue = 0,
				DisplayFormat = "F1"
			};
			// DB600 SV変化レート時間単位
			SvSettingTable[ValueCol, ChangeRateTimeUnitRow] = new ConfigDataCell<SVSettingChangeRateType>(
				 DB600Device_ChangeRateTimeUnit,
				 AnalogReadWriteFunction,
				 () => GetComboBox<SVSettingChangeRateType>(r => r.GetDisplayName()),
				 (r) => { return true; },
				 (r) => { return ReverseCommand(BitConverter.GetBytes(r.GetCode())); },
				 (r) => { return FindValue<SVSettingChangeRateType, short>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode()); }
			) {
				// Any enum value passes validation here. The value is sent as its GetCode short,
				// and a read is decoded by FindValue matching the short against each member's
				// GetCode. DataMap supplies the display names.
				DefaultValue = SVSettingChangeRateType.Minute,
				DataMap = EnumExtentions.GetEnumDataMap<SVSettingChangeRateType>(r => r.GetDisplayName())
			};

			// DB600 PVスタート
			SvSettingTable[ValueCol, PVStartRow] = new ConfigDataCell<PVStartType>(
				 DB600Device_PVStart,
				 AnalogReadWriteFunction,
				 () => GetComboBox<PVStartType>(r => r.GetDisplayName()),
				 (r) => { return true; },
				 (r) => { return ReverseCommand(BitConverter.GetBytes(r.GetCode())); },
				 (r) => { return FindValue<PVStartType, short>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode()); }
			) {
				// PV start at 40119 follows the same enum-code pattern as the time-unit cell,
				// defaulting to OFF.
				DefaultValue = PVStartType.OFF,
				DataMap = EnumExtentions.GetEnumDataMap<PVStartType>(r => r.GetDisplayName())
			};

			// DB600 レディーアラーム出力モード
			SvSettingTable[ValueCol, ReadyModeOutputRow] = new ConfigDataCell<ReadyModeOutputType>(
				 DB600Device_ReadyAlarm,
				 AnalogReadWriteFunction,
				 () => GetComboBox<ReadyModeOutputType>(r => r.GetDisplayName()),
				 (r) => { return true; },
				 (r) => { return ReverseCommand(BitConverter.GetBytes(r.GetCode())); },
				 (r) => { return FindValue<ReadyModeOutputType, short>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode()); }
			) {
				// Ready output at 40093 follows the same enum-code pattern, defaulting to OFF.
				DefaultValue = ReadyModeOutputType.OFF,
				DataMap = EnumExtentions.GetEnumDataMap<ReadyModeOutputType>(r => r.GetDisplayName())
			};

			// Each call subscribes another handler, so _svPointCell must be non-null here or this
			// line throws NullReferenceException. When the SV point changes, both rate cells are
			// updated from it by UpdateCellValue_FromSvPoint.
			_svPointCell.ValueChanged += (sender, e) => {
				var cell = sender as IConfigDataCell;

				// The as-cast gives null for a sender that is not an IConfigDataCell, and such
				// events are ignored.
				if( cell != null ) {
					UpdateCellValue_FromSvPoint(SvSettingTable[ValueCol, DownRow], cell);
					UpdateCellValue_FromSvPoint(SvSettingTable[ValueCol, UpRow], cell);
				}
			};
			return SvSettingTable;
		}

		/// <summary>実行パラメータテーブルを取得する</summary>
		/// <returns>実行パラメータテーブル</returns>
		ConfigDataTable GetProgramTable() {
			// Declared before the lambdas that capture them. Those lambdas read the variables when
			// they run, so they see the cells assigned further down.
			ConfigDataCell<PatternType> srcCell = null;
			ConfigDataCell<PatternType> destCell = null;

			// Collected at call time: every cell of _executeParameterTable with ReferenceCode >=
			// 0, row by row and column by column, then the drive-type, copy-source and
			// copy-destination cells, skipping any that are null.
			var cells = new Func<IEnumerable<IConfigDataCell>>(() => {
				var target = new List<IConfigDataCell>();
				if( _executeParameterTable != null ) {
					foreach( var r in _executeParameterTable.Rows.List ) {
						foreach( var label in _executeParameterTable.Cols.List ) {
							var cell = _executeParameterTable[label, r];
							// Empty positions are null and are skipped. A cell with ReferenceCode
							// -1, for example, is left out.
							if( cell != null && 0 <= cell.ReferenceCode )
								target.Add(cell);
						}
					}
				}
				if( _driveTypeCell != null ) {
					target.Add((IConfigDataCell)_driveTypeCell);
				}
				if( srcCell != null ) {
					target.Add((IConfigDataCell)srcCell);
				}
				if( destCell != null ) {
					target.Add((IConfigDataCell)destCell);
				}
				return target;
			});

			var ProgramTable = new ConfigDataTable("Program", null, cells);

			var headerCol = new ConfigDataColumn(ProgramTable, "Header", true) { Width = Resources.DB600Device_Program_Column1.ConvertTo<int>() };
			ProgramTable.Cols.Add(headerCol);

			var valueCol = new ConfigDataColumn(ProgramTable, "Value") { Width = Resources.DB600Device_Program_Column2.ConvertTo<int>(), Caption = Resources.ColCaption_Value };
			ProgramTable.Cols.Add(valueCol);

			var headerRow = new ConfigDataRow(ProgramTable, "Header", true) { Caption = string.Empty };
			ProgramTable.Rows.Add(headerRow);

			var operationModeRow = new ConfigDataRow(ProgramTable, "OperationMode", false) { Caption = Resources.DB600Device_RowCaption_ProgramConstOperation };
			ProgramTable.Rows.Add(operationModeRow);

			var timeUnitRow = new ConfigDataRow(ProgramTable, "TimeUnit") { Caption = Resources.DB600Device_RowCaption_TimeUnit };
			ProgramTable.Rows.Add(timeUnitRow);

			var PatternRepeatRow = new ConfigDataRow(ProgramTable, "PatternRepeat") { Caption = Resources.DB600Device_RowCaption_PatternRepeat };
			ProgramTable.Rows.Add(PatternRepeatRow);

			var runTimeDisplayRow = new ConfigDataRow(ProgramTable, "RunTimeDisplay", false) { Caption = Resources.DB600Device_RowCaption_RunDisplayTimeView };
			ProgramTable.Rows.Add(runTimeDisplayRow);

			var PatternClearRow = new ConfigDataRow(ProgramTable, "PatternClear") { Caption = Resources.DB600Device_RowCaption_PatternClear };
			ProgramTable.Rows.Add(PatternClearRow);

			var PatternCopySrcRow = new ConfigDataRow(ProgramTable, "PatternCopySrc") { Caption = Resources.DB600Device_RowCaption_PatternCopySource };
			ProgramTable.Rows.Add(PatternCopySrcRow);

			var PatternCopyDestRow = new ConfigDataRow(ProgramTable, "PatternCopyDest") { Caption = Resources.DB600Device_RowCaption_PatternCopyDestination };
			ProgramTable.Rows.Add(PatternCopyDestRow);

			// 通過アルゴリズムがアップバージョン限定
			if( _algorithm.IsUpVersion() ) {
				// This row exists only when IsUpVersion is true, and it starts locked until the
				// function-mode handler below unlocks it.
				var resetSVRow = new ConfigDataRow(ProgramTable, "ResetSV") {
					Caption = Resources.DB600Device_RowCaption_ResetSV,
					AllowEditing = false
				};
				ProgramTable.Rows.Add(resetSVRow);

				// Reset SV at register 49049 is checked by ValidateBySV and uses the same scaled
				// short encoding as the change-rate cells.
				ProgramTable[valueCol, resetSVRow] = new ConfigDataCell<decimal>(
					49049,
					AnalogReadWriteFunction,
					() => GetSVScaleEditer(),
					r => ValidateBySV(r),
					r => ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))),
					r => GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true)
				) {
					// The default 0 shows with one decimal (F1).
					DefaultValue = 0,
					DisplayFormat = "F1"
				};

				// 機能切り替え状態が変更された時，
				// RSVを固定する為のイベントを登録
				if( _functionCell != null ) {
					// Editing is allowed only while the function mode is Transmission, and any
					// other mode locks the row. The flag changes only on ValueChanged, so the row
					// stays locked until the first change. If _functionCell is null, no handler is
					// added and the row never unlocks.
					_functionCell.ValueChanged += (sender, e) => {
						resetSVRow.AllowEditing = _functionCell.Value == FunctionMode.Transmission;
					};
				}

				// SVスケールが変更された時，「SVリセット」の項目を固定する
				_svPointCell.ValueChanged += (sender, e) => {
					// Keeps the reset SV value in step with the SV point through
					// UpdateCellValue_FromSvPoint whenever the SV point changes.
					var cell = sender as IConfigDataCell;
					if( cell != null ) {
						UpdateCellValue_FromSvPoint(ProgramTable[valueCol, resetSVRow], cell);
					}
				};
			}

			// DB600 ConstMode
			_runningModeCell = new ConfigDataCell<RunningMode>(
				 49521,
				 AnalogReadWriteFunction,
				 () => GetRunningModeEditor(),
				 (r) => { return _programType == ProgramType.Enable; },
				 (r) => { return ReverseCommand(BitConverter.GetBytes(r.GetCode())); },
				 (r) => { return FindValue<RunningMode, short>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode()); }
			) {
				// The field is replaced on every call, so later readers of _runningModeCell get
				// this table's cell. Any value validates only when _programType is Enable. The
				// default is Fix when program operation is Disable and Program otherwise.
				DefaultValue = (_programType == ProgramType.Disable) ? RunningMode.Fix : RunningMode.Program,
				DataMap = EnumExtentions.GetEnumDataMap<RunningMode>(r => r.GetDisplayName())
			};

			ProgramTable[valueCol, operationModeRow] = _runningModeCell;

			// DB600 所要時間桁
			ProgramTable[valueCol, timeUnitRow] = new ConfigDataCell<TimeUnit>(
				 49048,
				 AnalogReadWriteFunction,
				 () => GetComboBox<TimeUnit>(r => r.GetDisplayName()),
				 (r) => { return CanSetTimeUnitCell(r); },
				 (r) => { return ReverseCommand(BitConverter.GetBytes(r.GetCode())); },
				 (r) => { return FindValue<TimeUnit, short>(BitConverter.ToInt16(ReverseCommand(r), 0), target => target.GetCode()); }
			) {
				// Register 49048. CanSetTimeUnitCell decides validity, and the default is HM.
				DefaultValue = TimeUnit.HM,
				DataMap = EnumExtentions.GetEnumDataMap<TimeUnit>(r => r.GetDisplayName())
			};

			// DB600 パターン繰り返し回数
			ProgramTable[valueCol, PatternRepeatRow] = new ConfigDataCell<short>(
				 49055,
				 AnalogReadWriteFunction,
				 () => GetNumericEditor<short>(4, 0, 9999, 0),
				 (r) => { return ValidateScale(r, 0, 9999); },
				 (r) => { return ReverseCommand(BitConverter.GetBytes(r)); },
				 (r) => { return BitConverter.ToInt16(ReverseCommand(r), 0); }
			) {
				// Register 49055 holds the raw short with no scaling. ValidateScale allows 0
				// through 9999, so for example 10000 is rejected.
				DefaultValue = 0
			};

			// DB600 実行時時間表示
			ProgramTable[valueCol, runTimeDisplayRow] = new ConfigDataCell<RunTimeDisplay>(
				 49534,
				 AnalogReadWriteFunction,
				 () => GetComboBox<RunTimeDisplay>(r => r.GetDisplayName()),
				 (r) => { return _programType == ProgramType.Enable; },
				 (r) => { return ReverseCommand(BitConverter.GetBytes((short)r.GetCode())); },
				 (r) => { return FindValue<RunTimeDisplay, short>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode()); }
			) {
				// The code is cast to short before GetBytes, so two bytes are sent. As with the
				// run-mode cell, values validate only when _programType is Enable.
				DefaultValue = RunTimeDisplay.PASS_STEP,
				DataMap = EnumExtentions.GetEnumDataMap<RunTimeDisplay>(r => r.GetDisplayName())
			};

			// DB600 パターンクリア
			ProgramTable[valueCol, PatternClearRow] = new ConfigDataCell<PatternType>(
				49094,
				new DeviceFunction[] {
					DeviceFunction.AnalogConfigWrite,
					DeviceFunction.MultiAnalogWrite
				},
				() => GetComboBox<PatternType>(r => r.GetDisplayName()),
				(r) => { return CanSetClearPattarnCell(r); },
				(r) => { return ReverseCommand(BitConverter.GetBytes(r.GetCode())); },
				(r) => { return PatternType.NON; } // Write専用セルならばここはPatternType.NONのままでいい
			   ) {
				// Only write functions are listed, and the decoder always returns NON, so this
				// cell never shows a value read back from the device.
				DefaultValue = PatternType.NON,
				DataMap = EnumExtentions.GetEnumDataMap<PatternType>(r => r.GetDisplayName())
			};

			// DB600 パターンコピー元
			srcCell = new ConfigDataCell<PatternType>(
				49093,
				new DeviceFunction[] {
					DeviceFunction.AnalogConfigWrite,
					DeviceFunction.MultiAnalogWrite
				},
				() => GetPatternValueEditor(),
				(r) => { return CanSetCopyPatternCell(r, destCell.Value); },
				(r) => { return new byte[] { (byte)r.GetCode(), (byte)destCell.Value.GetCode() }; },
				(r) => { return PatternType.NON; } // Write専用セルならばここはPatternType.NONのままでいい
			) {
				// Both copy cells target register 49093 and send a two-byte payload: the source
				// code first, then the destination code, each truncated to a byte. For example,
				// source code 2 and destination code 5 give {2, 5}. These lambdas read destCell
				// when invoked, so they must not run before destCell is assigned below.
				DefaultValue = PatternType.NON,
				DataMap = EnumExtentions.GetEnumDataMap<PatternType>(r => r.GetDisplayName())
			};
			ProgramTable[valueCol, PatternCopySrcRow] = srcCell;

			// DB600 パターンコピー先
			destCell = new ConfigDataCell<PatternType>(
				49093,
				new DeviceFunction[] {
					DeviceFunction.AnalogConfigWrite,
					DeviceFunction.MultiAnalogWrite
				},
				() => GetPatternValueEditor(),
				(r) => { return CanSetCopyPatternCell(srcCell.Value, r); },
				(r) => { return new byte[] { (byte)srcCell.Value.GetCode(), (byte)r.GetCode() }; },
				(r) => { return PatternType.NON; } // Write専用セルならばここはPatternType.NONのままでいい
			) {
				// Mirrors the source cell, taking the first byte from srcCell.Value, so editing
				// either cell produces the same source-then-destination order.
				DefaultValue = PatternType.NON,
				DataMap = EnumExtentions.GetEnumDataMap<PatternType>(r => r.GetDisplayName())
			};
			ProgramTable[valueCol, PatternCopyDestRow] = destCell;

			// The copy cells reach the table's cell list only through the enumerator closure,
			// which now sees srcCell and destCell assigned.
			return ProgramTable;
		}
	}
}
