/*
 * Builds the DB600 machine-setup configuration table: a header column and a value column, a header
 * row, then setting rows whose value cells are each bound to a device address and to
 * AnalogReadWriteFunction. Every cell gets a factory for its editor, a validator, an encoder from
 * the UI value to bytes, a decoder from read bytes back to the UI value, and a default value, plus
 * a display-name map for enum cells. Four settings are always present. Port switch, calculation
 * reset and the ARW limits are added only when _algorithm.IsUpVersion() holds, and the
 * multi-output switch also depends on the configured output types.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NorroRio.Communication;
using NorroRio.Extensions;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.Extentions;
using NorroRio.ProjectARC.Recorder;
using NorroRio.ProjectARC.DB6Series.Properties;


namespace NorroRio.ProjectARC.DB6Series
{
	public partial class DB600Device : IConfigure, IRecorder, IDevice
    {
		#region 設定

		/// <summary>
		/// 設定ページのテーブルを取得
		/// </summary>
		/// <returns>テーブルデータ</returns>
		private ConfigDataTable GetMachineSetupTable()
		{
			var configTable = new ConfigDataTable("MachineSetup");
			// Column widths are stored as resource text and converted with ConvertTo<int>, and the
			// header column has an empty caption.
			configTable.Cols.Add(new ConfigDataColumn(configTable, "Header", true) { Width = Resources.DB600Device_MachineSetup_Column1.ConvertTo<int>(), Caption = String.Empty });
			var colValue = new ConfigDataColumn(configTable, "Value") { Width = Resources.DB600Device_MachineSetup_Column2.ConvertTo<int>(), Caption=Resources.ColCaption_Value };
			configTable.Cols.Add(colValue);

			// The header row is built with the same true flag as the header column and gets no
			// value cell in this method.
			ConfigDataRow rowHeader = new ConfigDataRow(configTable, "Header", true) { Caption = String.Empty };
			configTable.Rows.Add(rowHeader);
			ConfigDataRow rowKeyLock = new ConfigDataRow(configTable, "SettingLock") { Caption = Resources.DB600Device_RowCaption_KeyLock };
			configTable.Rows.Add(rowKeyLock);
			ConfigDataRow rowDefDisplay = new ConfigDataRow(configTable, "RunDefDisplay") { Caption = Resources.DB600Device_RowCaption_RunDisplayDefaultView };
			configTable.Rows.Add(rowDefDisplay);
			ConfigDataRow rowSvDisplay = new ConfigDataRow(configTable, "RunSVDisplay") { Caption = Resources.DB600Device_RowCaption_RunDisplaySVView };
			configTable.Rows.Add(rowSvDisplay);
			ConfigDataRow rowParamStorage = new ConfigDataRow(configTable,"Parameter") { Caption = Resources.DB600Device_RowCaption_ParameterStorage };
			configTable.Rows.Add(rowParamStorage);

			// address
			configTable[colValue, rowDefDisplay] = new ConfigDataCell<RunDefDisplay>(0x9CCD, AnalogReadWriteFunction, () =>
			{
				// Unlike the other enum cells, this one uses GetRunDefaultDisplayEditor instead of
				// the shared GetComboBox editor.
				return GetRunDefaultDisplayEditor();
			}, r => true, r =>
			{
				// The enum code is cast to short, so GetBytes yields two bytes, which then pass
				// through ReverseCommand; the decoder applies ReverseCommand first, so the two
				// directions mirror each other.
				return ReverseCommand(BitConverter.GetBytes((short)r.GetCode()));
			}, r =>
			{
				// The reply goes through ReverseCommand, its first two bytes become an Int16, and
				// FindValue maps that number back to the RunDefDisplay member whose GetCode gives
				// it.
				return FindValue<RunDefDisplay, short>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode());
			})
			{
				DefaultValue = RunDefDisplay.PV_SV,
				DataMap = EnumExtentions.GetEnumDataMap<RunDefDisplay>(r => r.GetDisplayName())
			};
			configTable[colValue, rowSvDisplay] = new ConfigDataCell<RunSvDisplay>(0x9CCE, AnalogReadWriteFunction, () =>
			{
				return GetComboBox<RunSvDisplay>(r => r.GetDisplayName());
			}, r => true, r =>
			{
				return ReverseCommand(BitConverter.GetBytes((short)r.GetCode()));
			}, r =>
			{
				return FindValue<RunSvDisplay, short>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode());
			})
			{
				DefaultValue = RunSvDisplay.MULTI_DISPLAY,
				DataMap = EnumExtentions.GetEnumDataMap<RunSvDisplay>(r => r.GetDisplayName())
			};
			// Among these enum cells, only this one has a real validator, ValidateParamStorage;
			// the others accept any value with r => true.
			configTable[colValue, rowParamStorage] = new ConfigDataCell<ParamStorageMode>(0xC1B5, AnalogReadWriteFunction, () =>
			{
				return GetComboBox<ParamStorageMode>(r => r.GetDisplayName());
			}, r => ValidateParamStorage(r), r =>
			{
				// With no short cast, the GetBytes overload and byte count follow GetCode's return
				// type, while the decoder reads only the first two bytes as an Int16.
				return ReverseCommand(BitConverter.GetBytes(r.GetCode()));
			}, r =>
			{
				return FindValue<ParamStorageMode, short>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode());
			})
			{
				DefaultValue = ParamStorageMode.ON,
				DataMap = EnumExtentions.GetEnumDataMap<ParamStorageMode>(r => r.GetDisplayName())
			};
			configTable[colValue, rowKeyLock] = new ConfigDataCell<KeyLockMode>(0xC15D, AnalogReadWriteFunction, () =>
			{
				return GetComboBox<KeyLockMode>(r => r.GetDisplayName());
			}, r => true, r =>
			{
				return ReverseCommand(BitConverter.GetBytes(r.GetCode()));
			}, r =>
			{
				return FindValue<KeyLockMode, short>(BitConverter.ToInt16(ReverseCommand(r), 0), mode => mode.GetCode());
			})
			{
				DefaultValue = KeyLockMode.Non,
				DataMap = EnumExtentions.GetEnumDataMap<KeyLockMode>(r => r.GetDisplayName())
			};

			// Every row from here on exists only when IsUpVersion() is true, so these rows always
			// come after the base rows.
			if (_algorithm.IsUpVersion())
			{
				// The port switch row is read-only because AllowEditing is false, but it still
				// gets a value cell further down.
				ConfigDataRow rowPortSwitch = new ConfigDataRow(configTable, "PortSwitch") { Caption = Resources.DB600Device_RowCaption_PortSwitch, AllowEditing = false };
				configTable.Rows.Add(rowPortSwitch);
				// The multi-output row and its cell are created only when output 1 is SSR, output
				// 2 is AC or DC, and an event output is configured; if any check fails, neither is
				// added.
				if (_adjustment1 == AdjustmentOutputType.SSR)
				{
					if (_adjustment2 == AdjustmentOutputType.AC || _adjustment2 == AdjustmentOutputType.DC)
					{
						if (_eventout != EventOutputType.Non)
						{
							ConfigDataRow rowOutputSwitch = new ConfigDataRow(configTable, "MultiOutputSwitch") { Caption = Resources.DB600Device_RowCaption_MultiOutputSwitch };
							configTable.Rows.Add(rowOutputSwitch);
							configTable[colValue, rowOutputSwitch] = new ConfigDataCell<MultiOutputType>(0x9EE9, AnalogReadWriteFunction, () =>
							{
								return GetComboBox<MultiOutputType>(r => r.GetDisplayName());
							}, r => true, r =>
							{
								return ReverseCommand(BitConverter.GetBytes(r.GetCode()));
							}, r =>
							{
								return FindValue<MultiOutputType, short>(BitConverter.ToInt16(ReverseCommand(r), 0), mode => mode.GetCode());
							})
							{
								DefaultValue = MultiOutputType.Normal,
								DataMap = EnumExtentions.GetEnumDataMap<MultiOutputType>(r => r.GetDisplayName())
							};
						}

					}
				}

				// As with the base rows, these rows are added to the table first and their cells
				// are assigned afterwards.
				ConfigDataRow rowCalcReset = new ConfigDataRow(configTable, "CalcReset") { Caption = Resources.DB600Device_RowCaption_CalcReset };
				configTable.Rows.Add(rowCalcReset);

				ConfigDataRow rowARWMin = new ConfigDataRow(configTable, "ArwMin") { Caption = Resources.RowCaption_ARWMin };
				configTable.Rows.Add(rowARWMin);

				ConfigDataRow rowARWMax = new ConfigDataRow(configTable, "ArwMax") { Caption = Resources.RowCaption_ARWMax };
				configTable.Rows.Add(rowARWMax);


				configTable[colValue, rowPortSwitch] = new ConfigDataCell<PortType>(0xC1B9, AnalogReadWriteFunction, () =>
				{
					return GetComboBox<PortType>(r => r.GetDisplayName());
				}, r => true, r =>
				{
					// from UI convert to data format
					return ReverseCommand(BitConverter.GetBytes(r.GetCode()));
				}, r =>
				{
				// from data format to UI format
				return FindValue<PortType, short>(BitConverter.ToInt16(ReverseCommand(r), 0), mode => mode.GetCode());
				})
				{
					DefaultValue = PortType.Engineer,
					DataMap = EnumExtentions.GetEnumDataMap<PortType>(r => r.GetDisplayName())
				};

				configTable[colValue, rowCalcReset] = new ConfigDataCell<CalcResetType>(0x9EF3, AnalogReadWriteFunction, () =>
				{
					return GetComboBox<CalcResetType>(r => r.GetDisplayName());
				}, r => true, r =>
				{
					return ReverseCommand(BitConverter.GetBytes(r.GetCode()));
				}, r =>
				{
					return FindValue<CalcResetType, short>(BitConverter.ToInt16(ReverseCommand(r), 0), mode => mode.GetCode());
				})
				{
					DefaultValue = CalcResetType.Continuation,
					DataMap = EnumExtentions.GetEnumDataMap<CalcResetType>(r => r.GetDisplayName())
				};

				// The ARW lower limit is sent in tenths. For example, -12.3 becomes (short)-123
				// for sending, and reading -123 back gives -123 / 10 = -12.3, shown with one
				// decimal by F1.
				configTable[colValue, rowARWMin] = new ConfigDataCell<decimal>(0x9EF4, AnalogReadWriteFunction, () =>
				{
					return GetARWMinValueEditer();
				}, r => ValidateScale(r, -100, 0), r =>
				{
					// from UI convert to data format
					return ReverseCommand(BitConverter.GetBytes((short)(r * 10)));
				}, r =>
				{
				// from data format to UI format
				return ((decimal)BitConverter.ToInt16(ReverseCommand(r), 0)) / 10;
				})
				{
					// The default of -100 equals the lower bound passed to ValidateScale.
					DefaultValue = -100m,
					DisplayFormat = "F1"
				};

				// The upper limit uses the same tenths scaling over 0 to 100, so 100.0 is sent as
				// 1000.
				configTable[colValue, rowARWMax] = new ConfigDataCell<decimal>(0x9EF5, AnalogReadWriteFunction, () =>
				{
					return GetARWMaxValueEditer();
				}, r => ValidateScale(r, 0, 100), r =>
				{
					// from UI convert to data format
					return ReverseCommand(BitConverter.GetBytes((short)(r * 10)));
				}, r =>
				{
				// from data format to UI format
				return ((decimal)BitConverter.ToInt16(ReverseCommand(r), 0)) / 10;
				})
				{
					DefaultValue = 100m,
					DisplayFormat = "F1"
				};

			}
			// Rows are in insertion order: header, the four base rows, then any up-version rows.
			return configTable;
		}
		#endregion
	}
}
