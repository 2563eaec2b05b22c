/*
 * Builds the parameter grid for eight numbered groups: one column per group, and rows for the SV
 * value, four event values, P, I, D and output limiter min and max, plus a compensation row when
 * _programType is ProgramType.Enable. Every data cell is a ConfigDataCell<decimal> wired to
 * AnalogReadWriteFunction with four callbacks: an editor factory, a validator, an encoder from
 * decimal to bytes and a decoder from bytes back to decimal. Validators read sibling cells such as
 * _event1Cell to _event4Cell, the paired limiter cell and _runningModeCell when they run, so
 * limits follow those cells' current values. Handlers on _svPointCell.ValueChanged push each
 * change into the SV, event and compensation cells.
 */
namespace NorroRio.ProjectARC.DB6Series
{
	using System;
	using System.Windows.Forms;
	using System.Drawing.Design;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Text;

	using NorroRio.Extensions;
	using NorroRio.Communication;
	using NorroRio.ProjectARC.Configure;
	using NorroRio.ProjectARC.Configure.ConfigDataSet;
	using NorroRio.ProjectARC.Recorder;

	using NorroRio.ProjectARC.DB6Series.Properties;

	public partial class DB600Device : IConfigure, IRecorder, IDevice
	{
		
		/// <summary>
		/// Creates the table, adds the header column and row, adds eight value columns and the
		/// fixed rows, then fills every value cell column by column. Apart from the header column
		/// and header row, every column and row it adds gets a cell. The limiter cells are also
		/// stored in the _outputLimi1MinCell to _outputLimi8MaxCell fields, so their validators can
		/// reach each other. The table is returned only after both _svPointCell handlers are
		/// attached, so they are in place before any caller can use the table.
		/// </summary>
		private ConfigDataTable GetGroupParameterTable()
		{
            // The table takes two callbacks besides its name. The first returns a fixed set of
            // cells from elsewhere on the device. The second collects cells from
            // _executeParameterTable. Both are delegates, so they run when the table invokes them
            // rather than here. Each time they run they read the fields' current values, not the
            // values at construction time.
            ConfigDataTable table = new ConfigDataTable("EightKindsParameter",
                                                    delegate
                                                    {
                                                        // Seven cells are returned in a new array on every
                                                        // call. The four event cells and _svPointCell in
                                                        // this set are the ones that the validators,
                                                        // encoders, decoders and handlers below read.
                                                        // _svLowerLimitCell and _svUpperLimitCell are listed
                                                        // too, although no callback in this method reads
                                                        // them.
                                                        return new IConfigDataCell[] { _svPointCell, _event1Cell, _event2Cell,
												                                _event3Cell, _event4Cell,
												                                _svLowerLimitCell, _svUpperLimitCell };
                                                    },
                                                    delegate
                                                    {
                                                        // A fresh list is built on each call, so callers
                                                        // never share or mutate a previous result.
                                                        List<IConfigDataCell> list = new List<IConfigDataCell>();

                                                        // When _executeParameterTable is null the loop is
                                                        // skipped, and the callback returns an empty list
                                                        // rather than null.
                                                        if (null != _executeParameterTable)
                                                        {
                                                            // Rows form the outer loop and columns the inner
                                                            // one, so cells come out row by row in table order.
                                                            // For example, with two rows and three columns the
                                                            // order is r1c1, r1c2, r1c3, r2c1, r2c2, r2c3.
                                                            foreach (ConfigDataRow row in _executeParameterTable.Rows.List)
                                                            {
                                                                foreach (ConfigDataColumn col in _executeParameterTable.Cols.List)
                                                                {
                                                                    // The indexer takes the column first and then the
                                                                    // row, the same order used for every assignment in
                                                                    // this method.
                                                                    var cell = _executeParameterTable[col, row];
                                                                    // Empty positions, such as header cells that never
                                                                    // get a cell, come back null and are skipped. Cells
                                                                    // with a negative ReferenceCode are also left out,
                                                                    // so only cells with a ReferenceCode of zero or more
                                                                    // reach the list.
                                                                    if (null != cell && 0 <= cell.ReferenceCode)
                                                                        list.Add(cell);
                                                                }
                                                            }
                                                        }

                                                        // The list may be empty but is never null, whether
                                                        // or not _executeParameterTable exists.
                                                        return list;
                                                    })
			{ };

            #region Column初始化
            // The header column is the only column created with true as the third constructor
            // argument. It has an empty caption, and none of the assignments below places a cell
            // in it.
            ConfigDataColumn HeaderCol = new ConfigDataColumn(table, "Header", true)
            {
                Width = Resources.DB600Device_EightKindsParameter_Column1.ConvertTo<int>(),
                Caption = ""
            };
            // Columns are added in creation order: the header first, then Value1 to Value8. Each
            // column's width comes from its own resource string, converted with ConvertTo<int>, so
            // widths can change without touching this code.
            table.Cols.Add(HeaderCol);
            // Value1 to Value8 each hold one numbered group, captioned "No.1" to "No.8". Every
            // value cell's first constructor argument follows a base of 40200 plus 50 per column
            // index after the first. For example, Value3's base is 40200 + 2 × 50 = 40300, and its
            // P cell uses 40300 + 6 = 40306.
            ConfigDataColumn Value1Col = new ConfigDataColumn(table, "Value1", false)
            {
                Width = Resources.DB600Device_EightKindsParameter_Column2.ConvertTo<int>(),
                Caption = "No.1"
            };
            table.Cols.Add(Value1Col);
            ConfigDataColumn Value2Col = new ConfigDataColumn(table, "Value2", false)
            {
                Width = Resources.DB600Device_EightKindsParameter_Column3.ConvertTo<int>(),
                Caption = "No.2"
            };
            table.Cols.Add(Value2Col);
            ConfigDataColumn Value3Col = new ConfigDataColumn(table, "Value3", false)
            {
                Width = Resources.DB600Device_EightKindsParameter_Column4.ConvertTo<int>(),
                Caption = "No.3"
            };
            table.Cols.Add(Value3Col);
            ConfigDataColumn Value4Col = new ConfigDataColumn(table, "Value4", false)
            {
                Width = Resources.DB600Device_EightKindsParameter_Column5.ConvertTo<int>(),
                Caption = "No.4"
            };
            table.Cols.Add(Value4Col);
            ConfigDataColumn Value5Col = new ConfigDataColumn(table, "Value5", false)
            {
                Width = Resources.DB600Device_EightKindsParameter_Column6.ConvertTo<int>(),
                Caption = "No.5"
            };
            table.Cols.Add(Value5Col);
            ConfigDataColumn Value6Col = new ConfigDataColumn(table, "Value6", false)
            {
                Width = Resources.DB600Device_EightKindsParameter_Column7.ConvertTo<int>(),
                Caption = "No.6"
            };
            table.Cols.Add(Value6Col);
            ConfigDataColumn Value7Col = new ConfigDataColumn(table, "Value7", false)
            {
                Width = Resources.DB600Device_EightKindsParameter_Column8.ConvertTo<int>(),
                Caption = "No.7"
            };
            table.Cols.Add(Value7Col);
            // Value8 is the last column. Its base is 40200 + 7 × 50 = 40550, so its SV cell is
            // 40551 and its last alarm cell is 40587.
            ConfigDataColumn Value8Col = new ConfigDataColumn(table, "Value8", false)
            {
                Width = Resources.DB600Device_EightKindsParameter_Column9.ConvertTo<int>(),
                Caption = "No.8"
            };
            table.Cols.Add(Value8Col);
            #endregion Column初始化
            #region Row初始化
            // The header row mirrors the header column: it is flagged with true, has an empty
            // caption and never receives cells.
            ConfigDataRow HeaderRow = new ConfigDataRow(table, "Header", true) { Caption = "" };
            table.Rows.Add(HeaderRow);
            // Every row caption except the header's and the literal "P", "I" and "D" comes from
            // resources. The row's key, the second constructor argument, is a plain string,
            // separate from its caption.
            ConfigDataRow SVValueRow = new ConfigDataRow(table, "SVValue") { Caption = Resources.DB600Device_RowCaption_SVValue };
            table.Rows.Add(SVValueRow);
            // The four event rows share one format resource. Each caption is produced by
            // string.Format with the event index 1 to 4 as the only argument, so the resource must
            // contain a {0} placeholder, or the index will not appear in the caption.
            ConfigDataRow Alarm1Row = new ConfigDataRow(table, "Alarm1") { Caption = string.Format(Resources.DB600Device_RowCaption_EventFormat, 1) };
            table.Rows.Add(Alarm1Row);
            ConfigDataRow Alarm2Row = new ConfigDataRow(table, "Alarm2") { Caption = string.Format(Resources.DB600Device_RowCaption_EventFormat, 2) };
            table.Rows.Add(Alarm2Row);
            ConfigDataRow Alarm3Row = new ConfigDataRow(table, "Alarm3") { Caption = string.Format(Resources.DB600Device_RowCaption_EventFormat, 3) };
            table.Rows.Add(Alarm3Row);
            ConfigDataRow Alarm4Row = new ConfigDataRow(table, "Alarm4") { Caption = string.Format(Resources.DB600Device_RowCaption_EventFormat, 4) };
            table.Rows.Add(Alarm4Row);
            ConfigDataRow PRow = new ConfigDataRow(table, "P") { Caption = "P" };
            table.Rows.Add(PRow);
            ConfigDataRow IRow = new ConfigDataRow(table, "I") { Caption = "I" };
            table.Rows.Add(IRow);
            ConfigDataRow DRow = new ConfigDataRow(table, "D") { Caption = "D" };
            table.Rows.Add(DRow);
            // The minimum limiter row is added before the maximum one. Each pair's cells are
            // stored in paired fields whose validators reference one another.
            ConfigDataRow OutputLimiterMinRow = new ConfigDataRow(table, "OutputLimiterMin") { Caption = Resources.RowCaption_OutputLimiterMin };
            table.Rows.Add(OutputLimiterMinRow);
            // OutputLimiterMax is the last fixed row. The optional compensation row below is
            // always added after it.
            ConfigDataRow OutputLimiterMaxRow = new ConfigDataRow(table, "OutputLimiterMax") { Caption = Resources.RowCaption_OutputLimiterMax };
            table.Rows.Add(OutputLimiterMaxRow);
            #endregion Row初始化
			

			// The compensation row and its eight cells exist only when _programType equals
			// ProgramType.Enable. Otherwise the table has no such row, and its _svPointCell
			// handler is never subscribed.
			if (_programType == ProgramType.Enable)
		    {
				// The row's key is "ActTempCompensation", while its caption comes from the
				// RealTemperatureCompensation resource. Code that looks the row up by key must use
				// the key.
				ConfigDataRow RealTempCompensationRow = new ConfigDataRow(table, "ActTempCompensation") { Caption = Resources.DB600Device_RowCaption_RealTemperatureCompensation };
				table.Rows.Add(RealTempCompensationRow);
				// The first compensation cell uses 40200 + 18. Its validator needs two things: the
				// value must fall in the range ValidateScale gets from 0 and GetCellValue(30000,
				// true), and _runningModeCell must not hold RunningMode.Fix. Both are read at
				// validation time, so switching the running mode to Fix makes every value fail
				// validation without rebuilding the table. The decoder casts the Int16 to decimal
				// before calling GetCellValue.
				table[Value1Col, RealTempCompensationRow] = new ConfigDataCell<decimal>(40218, AnalogReadWriteFunction,
															() => { return GetActTempCompEditer(); },
															(r) => { return ValidateScale(r, 0, GetCellValue(30000, true))
																	 && !(RunningMode.Fix == _runningModeCell.Value); },
															(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))); },
															(r) => { return GetCellValue((decimal)(BitConverter.ToInt16(ReverseCommand(r), 0)), true); }) { DefaultValue = 0, DisplayFormat = "F1" };
	
				// Column 2's compensation cell uses 40250 + 18 = 40268. Apart from that number,
				// its editor, validator, encoder, decoder, default of 0 and format "F1" are
				// identical to column 1's.
				table[Value2Col, RealTempCompensationRow] = new ConfigDataCell<decimal>(40268, AnalogReadWriteFunction,
															() => { return GetActTempCompEditer(); },
															(r) => { return ValidateScale(r, 0, GetCellValue(30000, true))
																	 && !(RunningMode.Fix == _runningModeCell.Value); },
															(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))); },
															(r) => { return GetCellValue((decimal)(BitConverter.ToInt16(ReverseCommand(r), 0)), true); }) { DefaultValue = 0, DisplayFormat = "F1" };
	
				table[Value3Col, RealTempCompensationRow] = new ConfigDataCell<decimal>(40318, AnalogReadWriteFunction,
															() => { return GetActTempCompEditer(); },
															(r) => { return ValidateScale(r, 0, GetCellValue(30000, true))
																	 && !(RunningMode.Fix == _runningModeCell.Value); },
															(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))); },
															(r) => { return GetCellValue((decimal)(BitConverter.ToInt16(ReverseCommand(r), 0)), true); }) { DefaultValue = 0, DisplayFormat = "F1" };
	
				table[Value4Col, RealTempCompensationRow] = new ConfigDataCell<decimal>(40368, AnalogReadWriteFunction,
															() => { return GetActTempCompEditer(); },
															(r) => { return ValidateScale(r, 0, GetCellValue(30000, true))
																	 && !(RunningMode.Fix == _runningModeCell.Value); },
															(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))); },
															(r) => { return GetCellValue((decimal)(BitConverter.ToInt16(ReverseCommand(r), 0)), true); }) { DefaultValue = 0, DisplayFormat = "F1" };
	
				table[Value5Col, RealTempCompensationRow] = new ConfigDataCell<decimal>(40418, AnalogReadWriteFunction,
															() => { return GetActTempCompEditer(); },
															(r) => { return ValidateScale(r, 0, GetCellValue(30000, true))
																	 && !(RunningMode.Fix == _runningModeCell.Value); },
															(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))); },
															(r) => { return GetCellValue((decimal)(BitConverter.ToInt16(ReverseCommand(r), 0)), true); }) { DefaultValue = 0, DisplayFormat = "F1" };
	
				table[Value6Col, RealTempCompensationRow] = new ConfigDataCell<decimal>(40468, AnalogReadWriteFunction,
															() => { return GetActTempCompEditer(); },
															(r) => { return ValidateScale(r, 0, GetCellValue(30000, true))
																	 && !(RunningMode.Fix == _runningModeCell.Value); },
															(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))); },
															(r) => { return GetCellValue((decimal)(BitConverter.ToInt16(ReverseCommand(r), 0)), true); }) { DefaultValue = 0, DisplayFormat = "F1" };
	
				table[Value7Col, RealTempCompensationRow] = new ConfigDataCell<decimal>(40518, AnalogReadWriteFunction,
															() => { return GetActTempCompEditer(); },
															(r) => { return ValidateScale(r, 0, GetCellValue(30000, true))
																	 && !(RunningMode.Fix == _runningModeCell.Value); },
															(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))); },
															(r) => { return GetCellValue((decimal)(BitConverter.ToInt16(ReverseCommand(r), 0)), true); }) { DefaultValue = 0, DisplayFormat = "F1" };
	
				// Column 8's compensation cell uses 40550 + 18 = 40568. The eight compensation
				// numbers thus run from 40218 to 40568 in steps of 50, the same stride as every
				// other row.
				table[Value8Col, RealTempCompensationRow] = new ConfigDataCell<decimal>(40568, AnalogReadWriteFunction,
															() => { return GetActTempCompEditer(); },
															(r) => { return ValidateScale(r, 0, GetCellValue(30000, true))
																	 && !(RunningMode.Fix == _runningModeCell.Value); },
															(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))); },
															(r) => { return GetCellValue((decimal)(BitConverter.ToInt16(ReverseCommand(r), 0)), true); }) { DefaultValue = 0, DisplayFormat = "F1" };

				// This handler is subscribed before the main _svPointCell handler at the end of
				// the method. Standard event invocation runs handlers in subscription order, so
				// the compensation cells are updated before the SV and alarm cells.
				_svPointCell.ValueChanged += delegate(Object sender, System.EventArgs e)
				{
					// The as cast yields null when the sender is not an IConfigDataCell, and the
					// handler then does nothing. The handler ignores the event arguments.
					IConfigDataCell cell = sender as IConfigDataCell;
					if (null != cell)
					{
						// The lambda captures the local table and row, so each call looks up the
						// cell in this table through the indexer. All eight columns are updated in
						// order, from Value1 to Value8.
						UpdateCellValue_FromSvPoint(table[Value1Col, RealTempCompensationRow], cell);
						UpdateCellValue_FromSvPoint(table[Value2Col, RealTempCompensationRow], cell);
						UpdateCellValue_FromSvPoint(table[Value3Col, RealTempCompensationRow], cell);
						UpdateCellValue_FromSvPoint(table[Value4Col, RealTempCompensationRow], cell);
						UpdateCellValue_FromSvPoint(table[Value5Col, RealTempCompensationRow], cell);
						UpdateCellValue_FromSvPoint(table[Value6Col, RealTempCompensationRow], cell);
						UpdateCellValue_FromSvPoint(table[Value7Col, RealTempCompensationRow], cell);
						UpdateCellValue_FromSvPoint(table[Value8Col, RealTempCompensationRow], cell);
					}
				};
		    }
			   
			// The SV cell of column 1 uses 40201. Validation goes through ValidateBySV. The
			// encoder passes the result of GetCommandValue(r, true) through BitConverter.GetBytes
			// and then ReverseCommand. The decoder runs ReverseCommand before BitConverter.ToInt16
			// reads two bytes from index 0, keeping the read and write paths symmetric. ToInt16
			// throws if fewer than two bytes arrive.
			table[Value1Col, SVValueRow] = new ConfigDataCell<decimal>(40201 , AnalogReadWriteFunction,
                                                                            delegate { return GetSVScaleEditer(); },
                                                                            delegate(decimal r) { return ValidateBySV(r); },
                                                                            delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))); },
                                                                            delegate(byte[] r) { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true); }) { DefaultValue = 0, DisplayFormat = "F1" };
            // P is stored as a 16-bit integer holding tenths. For example, 12.3 is multiplied by
            // 10 to give 123 on write, and 123 is divided by 10M to give 12.3 on read. The
            // validator's upper bound of 999.9 becomes 9999, which stays inside the short range.
            // An explicit decimal-to-short cast truncates toward zero, so 12.34 is sent as 123 and
            // reads back as 12.3. The editor's last two arguments repeat the validator bounds
            // 999.9 and 0, so keep the two in step.
            table[Value1Col, PRow] = new ConfigDataCell<decimal>(40206, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3, 1, 999.9M, 0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0M, 999.9M); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 5, DisplayFormat = "F1" };
            table[Value1Col, IRow] = new ConfigDataCell<decimal>(40207, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<short>(4,0,9999,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0, 9999); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)r)); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)); }) { DefaultValue = 60 };
            // D uses the same unscaled encoding and the same 0 to 9999 bounds as I. Its default is
            // 30 rather than I's 60.
            table[Value1Col, DRow] = new ConfigDataCell<decimal>(40208, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<short>(4,0,9999,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0, 9999); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)r)); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)); }) { DefaultValue = 30 };

            // The maximum limiter (40210) is created before the minimum one (40209). Its validator
            // reads _outputLimi1MinCell only when it runs, not when the lambda is created, so the
            // field being assigned a few lines later is fine. It checks r against 0 to 105 and
            // then calls ValidateScaleRelationNormal with the minimum's current value first and r
            // second. Values are stored in tenths, so 105 is sent as 1050.
            _outputLimi1MaxCell = new ConfigDataCell<decimal>(40210, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,105,0); },
															delegate(decimal r) { return ValidateScale(r, 0, 105) && ValidateScaleRelationNormal((decimal)_outputLimi1MinCell.GetValue(), r); },
															delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
															delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 100, DisplayFormat="F1" };
            // The same cell object is stored both in the field and in the table. A change made
            // through either reference is visible through the other, which is what lets the paired
            // validators see each other's values.
            table[Value1Col, OutputLimiterMaxRow] = _outputLimi1MaxCell;
			// The minimum limiter accepts -5 to 100, and its editor's last two arguments are 100
			// and -5. It passes r first and the maximum's current value second, so both cells
			// always give ValidateScaleRelationNormal the lower limit first. For example, -5 is
			// sent as -50, and a raw -50 reads back as -50 / 10 = -5.0.
			_outputLimi1MinCell = new ConfigDataCell<decimal>(40209, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,100,-5); },
															delegate(decimal r) { return ValidateScale(r, -5, 100)&&  ValidateScaleRelationNormal(r, (decimal)_outputLimi1MaxCell.GetValue()); },
															delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
															delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0))/10M; }) { DefaultValue = 0,DisplayFormat="F1"};
            // Once both fields are assigned, either validator can dereference its partner. This
            // depends on the validation callbacks not running until after this point.
            table[Value1Col, OutputLimiterMinRow] = _outputLimi1MinCell;
			
            // Both event value bounds, -19999 and 30000, pass through GetCellValue with the
            // decimal place that GetEventDecimalPlace derives from _event1Cell's current value.
            // The encoder and decoder use that same decimal place, so a change to _event1Cell
            // changes the scaling on the next read or write without rebuilding the table. The
            // validator also fails whenever _event1Cell.Value.IsStatusEvent() returns true,
            // whatever the number.
            table[Value1Col, Alarm1Row] = new ConfigDataCell<decimal>(40231, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event1Cell); } ,
																(r) => { return  ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event1Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event1Cell.Value)))
																		  &&!_event1Cell.Value.IsStatusEvent(); },
																(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event1Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event1Cell.Value)); }) { DefaultValue =	3000, DisplayFormat = "F1" };
            // Alarm rows alternate defaults: rows 1 and 3 default to 3000, rows 2 and 4 to
            // -1999.9. The Alarm2 cell reads _event2Cell in every callback. A copied line that
            // kept _event1Cell would tie this row to the wrong event's decimal place and status
            // check.
            table[Value1Col, Alarm2Row] = new ConfigDataCell<decimal>(40233, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event2Cell); },
                                                                (r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event2Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event2Cell.Value)))
																		 &&!_event2Cell.Value.IsStatusEvent(); },
                                                                (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event2Cell.Value)))); },
															    (r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event2Cell.Value)); }) { DefaultValue = -1999.9M, DisplayFormat = "F1" };
            // Alarm3 uses the base plus 35 and reads _event3Cell throughout. Its callbacks are
            // otherwise identical in form to Alarm1's.
            table[Value1Col, Alarm3Row] = new ConfigDataCell<decimal>(40235, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event3Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event3Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event3Cell.Value)))
																		 &&!_event3Cell.Value.IsStatusEvent(); },
																(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event3Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event3Cell.Value)); }) { DefaultValue = 3000, DisplayFormat = "F1" };
            // Alarm4 is the last alarm cell in the column, at the base plus 37. The four alarm
            // offsets (31, 33, 35 and 37) step by two, unlike the consecutive offsets 6 to 10 used
            // by P, I, D and the limiters.
            table[Value1Col, Alarm4Row] = new ConfigDataCell<decimal>(40237, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event4Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event4Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event4Cell.Value)))
																		 &&!_event4Cell.Value.IsStatusEvent(); },
																(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event4Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event4Cell.Value)); }) { DefaultValue = -1999.9M, DisplayFormat = "F1" };
			
			// Column 2 repeats column 1 with a base of 40250: SV is 40251, P to D are 40256 to
			// 40258, the limiters are 40259 and 40260, and the alarms are 40281 to 40287 in steps
			// of two. Its SV cell's editor, validator, encoder, decoder, default and format are
			// the same as column 1's.
			table[Value2Col, SVValueRow] = new ConfigDataCell<decimal>(40251 , AnalogReadWriteFunction,
                                                                            delegate { return GetSVScaleEditer(); },
                                                                            delegate(decimal r) { return ValidateBySV(r); },
                                                                            delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))); },
                                                                            delegate(byte[] r) { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true); }) { DefaultValue = 0, DisplayFormat = "F1" };
            // P for group 2 keeps the tenths encoding. For example, a default of 5 is shown as
            // "5.0" and would be sent as the short 50.
            table[Value2Col, PRow] = new ConfigDataCell<decimal>(40256, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,999.9M,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0M, 999.9M); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 5, DisplayFormat = "F1" };
            table[Value2Col, IRow] = new ConfigDataCell<decimal>(40257, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<short>(4,0,9999,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0, 9999); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)r)); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)); }) { DefaultValue = 60 };
            table[Value2Col, DRow] = new ConfigDataCell<decimal>(40258, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<short>(4,0,9999,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0, 9999); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)r)); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)); }) { DefaultValue = 30 };

            // Group 2's maximum limiter validates against _outputLimi2MinCell, not group 1's, so
            // each group's limits are checked only within that group. The suffix digit in each
            // pair of fields must match the column.
            _outputLimi2MaxCell = new ConfigDataCell<decimal>(40260, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,105,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0M, 105M)&&ValidateScaleRelationNormal((decimal)_outputLimi2MinCell.GetValue(),r); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 100, DisplayFormat = "F1" };
            table[Value2Col, OutputLimiterMaxRow] = _outputLimi2MaxCell;
            // Group 2's minimum limiter is checked against _outputLimi2MaxCell. With the default
            // maximum of 100, the minimum's own range check allows -5 to 100.
            _outputLimi2MinCell = new ConfigDataCell<decimal>(40259, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,100,-5); },
                                                                                delegate(decimal r) { return ValidateScale(r, -5M, 100M)&&ValidateScaleRelationNormal(r, (decimal)_outputLimi2MaxCell.GetValue()); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 0, DisplayFormat = "F1" };
            table[Value2Col, OutputLimiterMinRow] = _outputLimi2MinCell;

            // Group 2's alarms read the same four event cells as group 1's. All eight columns
            // share one decimal place and status rule per event row, although their stored values
            // differ.
            table[Value2Col, Alarm1Row] = new ConfigDataCell<decimal>(40281, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event1Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event1Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event1Cell.Value)))
																		 && !_event1Cell.Value.IsStatusEvent(); },
																(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event1Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event1Cell.Value)); }) { DefaultValue = 3000, DisplayFormat = "F1" };
			table[Value2Col, Alarm2Row] = new ConfigDataCell<decimal>(40283, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event2Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event2Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event2Cell.Value)))
																		 && !_event2Cell.Value.IsStatusEvent(); },
																(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event2Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event2Cell.Value)); }) { DefaultValue = -1999.9M, DisplayFormat = "F1" };
			table[Value2Col, Alarm3Row] = new ConfigDataCell<decimal>(40285, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event3Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event3Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event3Cell.Value)))
																		 && !_event3Cell.Value.IsStatusEvent(); },
																(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event3Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event3Cell.Value)); }) { DefaultValue = 3000, DisplayFormat = "F1" };
            table[Value2Col, Alarm4Row] = new ConfigDataCell<decimal>(40287, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event4Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event4Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event4Cell.Value)))
																		 && !_event4Cell.Value.IsStatusEvent(); },
																(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event4Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event4Cell.Value)); }) { DefaultValue = -1999.9M, DisplayFormat = "F1" };
			
			// Column 3 has a base of 40300. Its SV cell is 40301 and follows the same ValidateBySV
			// path, GetCommandValue(r, true) encoding and two-byte decoding as the other SV cells.
			table[Value3Col, SVValueRow] = new ConfigDataCell<decimal>(40301, AnalogReadWriteFunction,
                                                                            delegate { return GetSVScaleEditer(); },
                                                                            delegate(decimal r) { return ValidateBySV(r); },
                                                                            delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))); },
                                                                            delegate(byte[] r) { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true); }) { DefaultValue = 0, DisplayFormat = "F1" };
            table[Value3Col, PRow] = new ConfigDataCell<decimal>(40306, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,999.9M,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0M, 999.9M); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 5, DisplayFormat = "F1" };
            table[Value3Col, IRow] = new ConfigDataCell<decimal>(40307, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<short>(4,0,9999,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0, 9999); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)r)); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)); }) { DefaultValue = 60 };
            table[Value3Col, DRow] = new ConfigDataCell<decimal>(40308, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<short>(4,0,9999,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0, 9999); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)r)); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)); }) { DefaultValue = 30 };

            // Group 3's limiter pair is 40310 for the maximum and 40309 for the minimum, so the
            // minimum again has the lower number even though the maximum is created first.
            _outputLimi3MaxCell = new ConfigDataCell<decimal>(40310, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,105,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0M, 105M)&&ValidateScaleRelationNormal((decimal)_outputLimi3MinCell.GetValue(),r); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 100, DisplayFormat = "F1" };
            table[Value3Col, OutputLimiterMaxRow] = _outputLimi3MaxCell;
            _outputLimi3MinCell = new ConfigDataCell<decimal>(40309, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,100,-5); },
															delegate(decimal r) { return ValidateScale(r, -5M, 100M)&&ValidateScaleRelationNormal(r, (decimal)_outputLimi3MaxCell.GetValue()); },
															delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
															delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 0, DisplayFormat = "F1" };
            table[Value3Col, OutputLimiterMinRow] = _outputLimi3MinCell;

            table[Value3Col, Alarm1Row] = new ConfigDataCell<decimal>(40331, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event1Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event1Cell.Value)), GetCellValue(30000,  GetEventDecimalPlace(_event1Cell.Value)))
																		 && !_event1Cell.Value.IsStatusEvent(); },
																(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event1Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event1Cell.Value)); }) { DefaultValue = 3000, DisplayFormat = "F1" };
			table[Value3Col, Alarm2Row] = new ConfigDataCell<decimal>(40333, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event2Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event2Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event2Cell.Value)))
																		 && !_event2Cell.Value.IsStatusEvent(); },
																(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event2Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event2Cell.Value)); }) { DefaultValue = -1999.9M, DisplayFormat = "F1" };
			table[Value3Col, Alarm3Row] = new ConfigDataCell<decimal>(40335, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event3Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event3Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event3Cell.Value)))
																		 && !_event3Cell.Value.IsStatusEvent(); },
																(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event3Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event3Cell.Value)); }) { DefaultValue = 3000, DisplayFormat = "F1" };
            table[Value3Col, Alarm4Row] = new ConfigDataCell<decimal>(40337, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event4Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event4Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event4Cell.Value)))
																		 && !_event4Cell.Value.IsStatusEvent(); },
																(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event4Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event4Cell.Value)); }) { DefaultValue = -1999.9M, DisplayFormat = "F1" };
			
			// Column 4 has a base of 40350. The SV, P, I, D and limiter cells use 40351 and 40356
			// to 40360, and the alarms use 40381, 40383, 40385 and 40387.
			table[Value4Col, SVValueRow] = new ConfigDataCell<decimal>(40351, AnalogReadWriteFunction,
                                                                            delegate { return GetSVScaleEditer(); },
                                                                            delegate(decimal r) { return ValidateBySV(r); },
                                                                            delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))); },
                                                                            delegate(byte[] r) { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true); }) { DefaultValue = 0, DisplayFormat = "F1" };
            table[Value4Col, PRow] = new ConfigDataCell<decimal>(40356, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,999.9M,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0M, 999.9M); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 5, DisplayFormat = "F1" };
            table[Value4Col, IRow] = new ConfigDataCell<decimal>(40357, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<short>(4,0,9999,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0, 9999); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)r)); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)); }) { DefaultValue = 60 };
            table[Value4Col, DRow] = new ConfigDataCell<decimal>(40358, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<short>(4,0,9999,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0, 9999); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)r)); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)); }) { DefaultValue = 30 };

            // Group 4's maximum limiter takes 40360. For example, entering 100.5 stores the short
            // 1005, and reading 1005 back divides by 10M to give 100.5, shown as "100.5" with the
            // "F1" format.
            _outputLimi4MaxCell = new ConfigDataCell<decimal>(40360, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,105,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0M, 105M)&&ValidateScaleRelationNormal((decimal)_outputLimi4MinCell.GetValue(),r); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 100, DisplayFormat = "F1" };
            table[Value4Col, OutputLimiterMaxRow] = _outputLimi4MaxCell;
            _outputLimi4MinCell = new ConfigDataCell<decimal>(40359, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,100,-5); },
                                                                                delegate(decimal r) { return ValidateScale(r, -5M, 100M)&&ValidateScaleRelationNormal(r, (decimal)_outputLimi4MaxCell.GetValue()); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                 delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 0, DisplayFormat = "F1" };
            table[Value4Col, OutputLimiterMinRow] = _outputLimi4MinCell;

            table[Value4Col, Alarm1Row] = new ConfigDataCell<decimal>(40381, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event1Cell); },
                                                                (r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event1Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event1Cell.Value)))
                                                                        && !_event1Cell.Value.IsStatusEvent(); },
                                                                (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event1Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event1Cell.Value)); }) { DefaultValue = 3000, DisplayFormat = "F1" };
            table[Value4Col, Alarm2Row] = new ConfigDataCell<decimal>(40383, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event2Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event2Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event2Cell.Value)))
																		 && !_event2Cell.Value.IsStatusEvent(); },
                                                                 (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event2Cell.Value)))); },
																 (r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event2Cell.Value)); }) { DefaultValue = -1999.9M, DisplayFormat = "F1" };
            table[Value4Col, Alarm3Row] = new ConfigDataCell<decimal>(40385, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event3Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event3Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event3Cell.Value)))
																		 && !_event3Cell.Value.IsStatusEvent(); },
                                                                (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event3Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event3Cell.Value)); }) { DefaultValue = 3000, DisplayFormat = "F1" };
            table[Value4Col, Alarm4Row] = new ConfigDataCell<decimal>(40387, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event4Cell); },
                                                                (r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event4Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event4Cell.Value)))
                                                                        && !_event4Cell.Value.IsStatusEvent(); },
                                                                (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event4Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event4Cell.Value)); }) { DefaultValue = -1999.9M, DisplayFormat = "F1" };
			
			// Column 5 has a base of 40400. The halfway column follows the identical pattern,
			// which keeps the stride of 50 between columns unbroken.
			table[Value5Col, SVValueRow] = new ConfigDataCell<decimal>(40401, AnalogReadWriteFunction,
                                                                            delegate { return GetSVScaleEditer(); },
                                                                            delegate(decimal r) { return ValidateBySV(r); },
                                                                            delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))); },
                                                                            delegate(byte[] r) { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true); }) { DefaultValue = 0, DisplayFormat = "F1" };
            table[Value5Col, PRow] = new ConfigDataCell<decimal>(40406, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,999.9M,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0M, 999.9M); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 5, DisplayFormat = "F1" };
            table[Value5Col, IRow] = new ConfigDataCell<decimal>(40407, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<short>(4,0,9999,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0, 9999); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)r)); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)); }) { DefaultValue = 60 };
            table[Value5Col, DRow] = new ConfigDataCell<decimal>(40408, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<short>(4,0,9999,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0, 9999); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)r)); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)); }) { DefaultValue = 30 };

            // Group 5's maximum limiter reads _outputLimi5MinCell. If the minimum currently holds
            // 20, entering 10 passes the range check but goes to ValidateScaleRelationNormal as
            // (20, 10).
            _outputLimi5MaxCell = new ConfigDataCell<decimal>(40410, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,105,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0M, 105M)&&ValidateScaleRelationNormal((decimal)_outputLimi5MinCell.GetValue(),r); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 100, DisplayFormat = "F1" };
            table[Value5Col, OutputLimiterMaxRow] = _outputLimi5MaxCell;
            _outputLimi5MinCell = new ConfigDataCell<decimal>(40409, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,100,-5); },
                                                                                delegate(decimal r) { return ValidateScale(r, -5M, 100M)&&ValidateScaleRelationNormal(r, (decimal)_outputLimi5MaxCell.GetValue()); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 0, DisplayFormat = "F1" };
            table[Value5Col, OutputLimiterMinRow] = _outputLimi5MinCell;

            table[Value5Col, Alarm1Row] = new ConfigDataCell<decimal>(40431, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event1Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event1Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event1Cell.Value)))
																		 && !_event1Cell.Value.IsStatusEvent(); },
                                                                (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event1Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event1Cell.Value)); }) { DefaultValue = 3000, DisplayFormat = "F1" };
            table[Value5Col, Alarm2Row] = new ConfigDataCell<decimal>(40433, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event2Cell); },
                                                                (r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event2Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event2Cell.Value)))
																		 && !_event2Cell.Value.IsStatusEvent(); },
																(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event2Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event2Cell.Value)); }) { DefaultValue = -1999.9M, DisplayFormat = "F1" };
            table[Value5Col, Alarm3Row] = new ConfigDataCell<decimal>(40435, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event3Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event3Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event3Cell.Value)))
																		 && !_event3Cell.Value.IsStatusEvent(); },
                                                                (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event3Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event3Cell.Value)); }) { DefaultValue = 3000, DisplayFormat = "F1" };
            table[Value5Col, Alarm4Row] = new ConfigDataCell<decimal>(40437, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event4Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event4Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event4Cell.Value)))
																		 && !_event4Cell.Value.IsStatusEvent(); },
                                                                (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event4Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event4Cell.Value)); }) { DefaultValue = -1999.9M, DisplayFormat = "F1" };
			
			// Column 6 has a base of 40450. Its SV cell uses 40451 and has the same default of 0
			// and "F1" format as the other SV cells.
			table[Value6Col, SVValueRow] = new ConfigDataCell<decimal>(40451, AnalogReadWriteFunction,
                                                                            delegate { return GetSVScaleEditer(); },
                                                                            delegate(decimal r) { return ValidateBySV(r); },
                                                                            delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))); },
                                                                            delegate(byte[] r) { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true); }) { DefaultValue = 0, DisplayFormat = "F1" };
            table[Value6Col, PRow] = new ConfigDataCell<decimal>(40456, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,999.9M,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0M, 999.9M); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 5, DisplayFormat = "F1" };
            table[Value6Col, IRow] = new ConfigDataCell<decimal>(40457, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<short>(4,0,9999,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0, 9999); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)r)); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)); }) { DefaultValue = 60 };
            table[Value6Col, DRow] = new ConfigDataCell<decimal>(40458, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<short>(4,0,9999,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0, 9999); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)r)); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)); }) { DefaultValue = 30 };

            // Group 6's limiter pair takes 40460 and 40459, with the same defaults as every other
            // group: 100 for the maximum and 0 for the minimum.
            _outputLimi6MaxCell = new ConfigDataCell<decimal>(40460, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,105,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0M, 105M)&&ValidateScaleRelationNormal((decimal)_outputLimi6MinCell.GetValue(),r); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 100, DisplayFormat = "F1" };
            table[Value6Col, OutputLimiterMaxRow] = _outputLimi6MaxCell;
            _outputLimi6MinCell = new ConfigDataCell<decimal>(40459, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,100,-5); },
                                                                                delegate(decimal r) { return ValidateScale(r, -5M, 100M)&&ValidateScaleRelationNormal(r, (decimal)_outputLimi6MaxCell.GetValue()); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 0, DisplayFormat = "F1" };
            table[Value6Col, OutputLimiterMinRow] = _outputLimi6MinCell;

            table[Value6Col, Alarm1Row] = new ConfigDataCell<decimal>(40481, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event1Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event1Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event1Cell.Value)))
																		 && !_event1Cell.Value.IsStatusEvent(); },
                                                                (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event1Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event1Cell.Value)); }) { DefaultValue = 3000, DisplayFormat = "F1" };
            table[Value6Col, Alarm2Row] = new ConfigDataCell<decimal>(40483, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event2Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event2Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event2Cell.Value)))
																		 && !_event2Cell.Value.IsStatusEvent(); },
																(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event2Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event2Cell.Value)); }) { DefaultValue = -1999.9M, DisplayFormat = "F1" };
            table[Value6Col, Alarm3Row] = new ConfigDataCell<decimal>(40485, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event3Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event3Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event3Cell.Value)))
																		 && !_event3Cell.Value.IsStatusEvent(); },
																(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event3Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event3Cell.Value)); }) { DefaultValue = 3000, DisplayFormat = "F1" };
            table[Value6Col, Alarm4Row] = new ConfigDataCell<decimal>(40487, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event4Cell); }, 
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event4Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event4Cell.Value)))
																		 && !_event4Cell.Value.IsStatusEvent(); },
																(r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event4Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event4Cell.Value)); }) { DefaultValue = -1999.9M, DisplayFormat = "F1" };
			
			// Column 7 has a base of 40500. Its SV, P, I, D, limiter and alarm cells take the same
			// offsets as before: 1, 6, 7, 8, 9, 10, 31, 33, 35 and 37.
			table[Value7Col, SVValueRow] = new ConfigDataCell<decimal>(40501, AnalogReadWriteFunction,
                                                                            delegate { return GetSVScaleEditer(); },
                                                                            delegate(decimal r) { return ValidateBySV(r); },
                                                                            delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))); },
                                                                            delegate(byte[] r) { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true); }) { DefaultValue = 0, DisplayFormat = "F1" };
            table[Value7Col, PRow] = new ConfigDataCell<decimal>(40506, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,999.9M,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0M, 999.9M); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 5, DisplayFormat = "F1" };
            table[Value7Col, IRow] = new ConfigDataCell<decimal>(40507, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<short>(4,0,9999,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0, 9999); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)r)); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)); }) { DefaultValue = 60 };
            table[Value7Col, DRow] = new ConfigDataCell<decimal>(40508, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<short>(4,0,9999,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0, 9999); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)r)); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)); }) { DefaultValue = 30 };

            // Group 7's maximum limiter, 40510, is paired through the fields with
            // _outputLimi7MinCell at 40509.
            _outputLimi7MaxCell = new ConfigDataCell<decimal>(40510, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,105,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0M, 105M)&&ValidateScaleRelationNormal((decimal)_outputLimi7MinCell.GetValue(),r); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 100, DisplayFormat = "F1" };
            table[Value7Col, OutputLimiterMaxRow] = _outputLimi7MaxCell;
            _outputLimi7MinCell = new ConfigDataCell<decimal>(40509, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,100,-5); },
                                                                                delegate(decimal r) { return ValidateScale(r, -5M, 100M)&&ValidateScaleRelationNormal(r, (decimal)_outputLimi7MaxCell.GetValue()); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 0, DisplayFormat = "F1" };
            table[Value7Col, OutputLimiterMinRow] = _outputLimi7MinCell;

            table[Value7Col, Alarm1Row] = new ConfigDataCell<decimal>(40531, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event1Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event1Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event1Cell.Value)))
																		 && !_event1Cell.Value.IsStatusEvent();  },
                                                                (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event1Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event1Cell.Value)); }) { DefaultValue = 3000, DisplayFormat = "F1" };
            table[Value7Col, Alarm2Row] = new ConfigDataCell<decimal>(40533, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event2Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event2Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event2Cell.Value)))
																		 && !_event2Cell.Value.IsStatusEvent(); },
                                                                (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event2Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event2Cell.Value)); }) { DefaultValue = -1999.9M, DisplayFormat = "F1" };
            table[Value7Col, Alarm3Row] = new ConfigDataCell<decimal>(40535, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event3Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event3Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event3Cell.Value)))
																		 && !_event3Cell.Value.IsStatusEvent(); },
                                                                (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event3Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event3Cell.Value)); }) { DefaultValue = 3000, DisplayFormat = "F1" };
			table[Value7Col, Alarm4Row] = new ConfigDataCell<decimal>(40537, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event4Cell); },
                                                                (r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event4Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event4Cell.Value)))
                                                                        && !_event4Cell.Value.IsStatusEvent(); },
                                                                (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event4Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event4Cell.Value)); }) { DefaultValue = -1999.9M, DisplayFormat = "F1" };
			
			// Column 8 is the final group, with a base of 40550. Its SV cell at 40551 is the last
			// of the eight SV cells that the main handler below refreshes.
			table[Value8Col, SVValueRow] = new ConfigDataCell<decimal>(40551, AnalogReadWriteFunction,
                                                                            delegate { return GetSVScaleEditer(); },
                                                                            delegate(decimal r) { return ValidateBySV(r); },
                                                                            delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, true))); },
                                                                            delegate(byte[] r) { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), true); }) { DefaultValue = 0, DisplayFormat = "F1" };
            table[Value8Col, PRow] = new ConfigDataCell<decimal>(40556, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,999.9M,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0M, 999.9M); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 5, DisplayFormat = "F1" };
            table[Value8Col, IRow] = new ConfigDataCell<decimal>(40557, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<short>(4,0,9999,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0, 9999); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)r)); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)); }) { DefaultValue = 60 };
            table[Value8Col, DRow] = new ConfigDataCell<decimal>(40558, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<short>(4,0,9999,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0, 9999); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)r)); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)); }) { DefaultValue = 30 };

            // Group 8's limiter pair takes 40560 and 40559. It is the last pair stored in the
            // _outputLimiN fields, which run from 1 to 8 to match the column captions "No.1" to
            // "No.8".
            _outputLimi8MaxCell = new ConfigDataCell<decimal>(40560, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,105,0); },
                                                                                delegate(decimal r) { return ValidateScale(r, 0M, 105M)&&ValidateScaleRelationNormal((decimal)_outputLimi8MinCell.GetValue(),r); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 100, DisplayFormat = "F1" };
            table[Value8Col, OutputLimiterMaxRow] = _outputLimi8MaxCell;
            _outputLimi8MinCell = new ConfigDataCell<decimal>(40559, AnalogReadWriteFunction,
															delegate{return GetNumericEditor<decimal>(3,1,100,-5); },
                                                                                delegate(decimal r) { return ValidateScale(r, -5M, 100M)&&ValidateScaleRelationNormal(r, (decimal)_outputLimi8MaxCell.GetValue()); },
                                                                                delegate(decimal r) { return ReverseCommand(BitConverter.GetBytes((short)(r * 10M))); },
                                                                                delegate(byte[] r) { return Convert.ToDecimal(BitConverter.ToInt16(ReverseCommand(r), 0)) / 10M; }) { DefaultValue = 0, DisplayFormat = "F1" };
            table[Value8Col, OutputLimiterMinRow] = _outputLimi8MinCell;

            // Group 8's Alarm1 cell takes 40581. Like every alarm cell, its range depends on
            // GetEventDecimalPlace(_event1Cell.Value) at the moment validation runs.
            table[Value8Col, Alarm1Row] = new ConfigDataCell<decimal>(40581, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event1Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event1Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event1Cell.Value)))
																		 && !_event1Cell.Value.IsStatusEvent(); },
                                                                (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event1Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event1Cell.Value)); }) { DefaultValue =	3000, DisplayFormat = "F1" };
            table[Value8Col, Alarm2Row] = new ConfigDataCell<decimal>(40583, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event2Cell); },
																(r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event2Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event2Cell.Value)))
																		 && !_event2Cell.Value.IsStatusEvent(); },
                                                                (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event2Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event2Cell.Value)); }) { DefaultValue = -1999.9M, DisplayFormat = "F1" };
            table[Value8Col, Alarm3Row] = new ConfigDataCell<decimal>(40585, AnalogReadWriteFunction,
																() => { return GetEventValueEditer(_event3Cell); },
                                                                (r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event3Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event3Cell.Value)))
                                                                        && !_event3Cell.Value.IsStatusEvent(); },
                                                                (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event3Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event3Cell.Value)); }) { DefaultValue = 3000, DisplayFormat = "F1" };
            // Group 8's Alarm4 cell, 40587, is the last data cell created in the method. After it,
            // every value column holds eleven cells, or twelve when the compensation row exists.
            table[Value8Col, Alarm4Row] = new ConfigDataCell<decimal>(40587, AnalogReadWriteFunction,
															    () => { return GetEventValueEditer(_event4Cell); },
                                                                (r) => { return ValidateScale(r, GetCellValue(-19999, GetEventDecimalPlace(_event4Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(_event4Cell.Value)))
                                                                        && !_event4Cell.Value.IsStatusEvent(); },
                                                                (r) => { return ReverseCommand(BitConverter.GetBytes(GetCommandValue(r, GetEventDecimalPlace(_event4Cell.Value)))); },
																(r) => { return GetCellValue(BitConverter.ToInt16(ReverseCommand(r), 0), GetEventDecimalPlace(_event4Cell.Value)); }) { DefaultValue = -1999.9M, DisplayFormat = "F1" };
			
			// This handler is subscribed in every case, unlike the compensation handler. It
			// refreshes the SV row and the four alarm rows in every column, 40 cells in all. It
			// does not touch P, I, D or the limiter cells, so those keep their values when the SV
			// point changes.
			_svPointCell.ValueChanged += delegate(Object sender, System.EventArgs e)
			{
				// A sender that is not an IConfigDataCell makes the cast return null, and the
				// whole update is skipped.
				IConfigDataCell cell = sender as IConfigDataCell;
				if (null != cell)
				{
					// For each column, the updates run in the order SV value, then Alarm1 to
					// Alarm4. The columns are processed from Value1 to Value8. Each lookup goes
					// through the captured table's indexer when the event fires.
					UpdateCellValue_FromSvPoint(table[Value1Col, SVValueRow], cell);
					UpdateCellValue_FromSvPoint(table[Value1Col, Alarm1Row], cell);
					UpdateCellValue_FromSvPoint(table[Value1Col, Alarm2Row], cell);
					UpdateCellValue_FromSvPoint(table[Value1Col, Alarm3Row], cell);
					UpdateCellValue_FromSvPoint(table[Value1Col, Alarm4Row], cell);
					
					// The column 2 block has the same shape as column 1's: five cells, all passed
					// the same sender cell.
					UpdateCellValue_FromSvPoint(table[Value2Col, SVValueRow], cell);
					UpdateCellValue_FromSvPoint(table[Value2Col, Alarm1Row], cell);
					UpdateCellValue_FromSvPoint(table[Value2Col, Alarm2Row], cell);
					UpdateCellValue_FromSvPoint(table[Value2Col, Alarm3Row], cell);
					UpdateCellValue_FromSvPoint(table[Value2Col, Alarm4Row], cell);
				
					UpdateCellValue_FromSvPoint(table[Value3Col, SVValueRow], cell);
					UpdateCellValue_FromSvPoint(table[Value3Col, Alarm1Row], cell);
					UpdateCellValue_FromSvPoint(table[Value3Col, Alarm2Row], cell);
					UpdateCellValue_FromSvPoint(table[Value3Col, Alarm3Row], cell);
					UpdateCellValue_FromSvPoint(table[Value3Col, Alarm4Row], cell);
				
					UpdateCellValue_FromSvPoint(table[Value4Col, SVValueRow], cell);
					UpdateCellValue_FromSvPoint(table[Value4Col, Alarm1Row], cell);
					UpdateCellValue_FromSvPoint(table[Value4Col, Alarm2Row], cell);
					UpdateCellValue_FromSvPoint(table[Value4Col, Alarm3Row], cell);
					UpdateCellValue_FromSvPoint(table[Value4Col, Alarm4Row], cell);
				
					UpdateCellValue_FromSvPoint(table[Value5Col, SVValueRow], cell);
					UpdateCellValue_FromSvPoint(table[Value5Col, Alarm1Row], cell);
					UpdateCellValue_FromSvPoint(table[Value5Col, Alarm2Row], cell);
					UpdateCellValue_FromSvPoint(table[Value5Col, Alarm3Row], cell);
					UpdateCellValue_FromSvPoint(table[Value5Col, Alarm4Row], cell);
				
					UpdateCellValue_FromSvPoint(table[Value6Col, SVValueRow], cell);
					UpdateCellValue_FromSvPoint(table[Value6Col, Alarm1Row], cell);
					UpdateCellValue_FromSvPoint(table[Value6Col, Alarm2Row], cell);
					UpdateCellValue_FromSvPoint(table[Value6Col, Alarm3Row], cell);
					UpdateCellValue_FromSvPoint(table[Value6Col, Alarm4Row], cell);
				
					UpdateCellValue_FromSvPoint(table[Value7Col, SVValueRow], cell);
					UpdateCellValue_FromSvPoint(table[Value7Col, Alarm1Row], cell);
					UpdateCellValue_FromSvPoint(table[Value7Col, Alarm2Row], cell);
					UpdateCellValue_FromSvPoint(table[Value7Col, Alarm3Row], cell);
					UpdateCellValue_FromSvPoint(table[Value7Col, Alarm4Row], cell);
				
					// Column 8's block is the last. A column added to the table would need its own
					// block here, or its SV and alarm cells would stop following the SV point.
					UpdateCellValue_FromSvPoint(table[Value8Col, SVValueRow], cell);
					UpdateCellValue_FromSvPoint(table[Value8Col, Alarm1Row], cell);
					UpdateCellValue_FromSvPoint(table[Value8Col, Alarm2Row], cell);
					UpdateCellValue_FromSvPoint(table[Value8Col, Alarm3Row], cell);
					UpdateCellValue_FromSvPoint(table[Value8Col, Alarm4Row], cell);
				}
			};
			// The table is returned with all columns, rows, cells and handlers in place. Neither
			// callback passed to its constructor has run yet, as far as this method shows.
			return table;
        }
	}
}
