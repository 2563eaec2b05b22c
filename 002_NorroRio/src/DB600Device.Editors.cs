/*
 * Builds the grid cell editors and validation checks for the DB600 device's configuration
 * settings. Numeric editors get their digit count, decimal places and limits when they are built.
 * Many also subscribe to ValueChanged on shared cells such as the set-value point, range, event
 * type or transmission type cells. Each change then recalculates the editor's decimal places and
 * bounds. Combo editors fill from enum values, leaving out entries that the device options in
 * fields such as _programType, _eventout or _commInterfaceType rule out. The Validate and CanSet
 * methods repeat the editors' rules, so a value set without the editor is held to the same limits.
 */
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.Controls;
using NorroRio.ProjectARC.Extentions;
using NorroRio.ProjectARC.Recorder;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace NorroRio.ProjectARC.DB6Series
{
    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {
        /// <summary>
        /// Returns true only when both output 2 limit cells exist and the value lies within them,
        /// inclusive at both ends. If either limit cell is null, every value is rejected.
        /// </summary>
        private bool ValidateSecondManualOutput(decimal value)
        {
            if (_output2LimitMinCell != null && _output2LimitMaxCell != null && _output2LimitMinCell.Value <= value && value <= _output2LimitMaxCell.Value) return true;
            return false;
        }

        protected short GetRemoteShiftCommandValue(decimal value)
        {
            // Uses one more decimal place than the set-value point, capped at 4. For example,
            // point 1 gives 2 places, 3 gives 4, and 4 or above also gives 4. GetRemoteShiftEditer
            // uses the same rule, so the stored value and the editor agree.
            int decimalPlace = (_svPointCell.Value < 4) ? _svPointCell.Value + 1 : 4;
            return GetCommandValue(value, decimalPlace);
        }
        protected decimal GetRemoteShiftCellValue(decimal value)
        {
            // Same capped rule as GetRemoteShiftCommandValue, used here for the reverse conversion
            // into a cell value.
            int decimalPlace = (_svPointCell.Value < 4) ? _svPointCell.Value + 1 : 4;
            return GetCellValue(value, decimalPlace);
        }
        protected short GetSensorRevisionCommandValue(decimal value)
        {
            // Unlike the remote shift rule, this one has no cap at 4. A point below 4 gains one
            // place, while a point of 4 or more is used unchanged. For example, point 2 gives 3
            // places, 4 gives 4 and 5 gives 5.
            int decimalPlace = (_svPointCell.Value < 4) ? _svPointCell.Value + 1 : _svPointCell.Value;
            return GetCommandValue(value, decimalPlace);
        }
        protected decimal GetSensorRevisionCellValue(decimal value)
        {
            int decimalPlace = (_svPointCell.Value < 4) ? _svPointCell.Value + 1 : _svPointCell.Value;
            return GetCellValue(value, decimalPlace);
        }
        protected Control GetSensorRevisionEditer()
        {
            // Signed, 5 digits and 2 decimal places. The fixed limits of 200 and -199.99 below
            // apply until the range cell first changes.
            var sensorRevisionControl = new NumericCellEditor(typeof(decimal), 5, 2, true);
            sensorRevisionControl.ValidateAction = ValidateRangeAction.Overwrite;
            sensorRevisionControl.Maximum = 200;
            sensorRevisionControl.Minimum = -199.99m;

            // Follows the range cell rather than the set-value point. The range's own decimal
            // places gain one when below 3, so 0 gives 1, 2 gives 3 and 3 stays 3. The limits are
            // the raw values 20000 and -19999 converted at that place count.
            _rangeCell.ValueChanged += (sender, e) =>
            {
                var range = _rangeCell.Value.GetRange();
                var revisionDecimalPlace = (range.DecimalPlaces < 3) ? range.DecimalPlaces + 1 : range.DecimalPlaces;
                sensorRevisionControl.DecimalPlace = revisionDecimalPlace;
                sensorRevisionControl.Maximum = GetCellValue(20000, revisionDecimalPlace);
                sensorRevisionControl.Minimum = GetCellValue(-19999, revisionDecimalPlace);
            };
            return sensorRevisionControl;
        }
        protected Control GetRemoteShiftEditer()
        {
            var remoteShiftControl = new NumericCellEditor(typeof(decimal), 5, 2, true);
            remoteShiftControl.ValidateAction = ValidateRangeAction.Overwrite;
            // Set before the limits, because GetCellValue converts the raw limits 20000 and -19999
            // at the editor's current decimal place count.
            remoteShiftControl.DecimalPlace = (_svPointCell.Value < 4) ? _svPointCell.Value + 1 : 4;
            remoteShiftControl.Maximum = GetCellValue(20000, remoteShiftControl.DecimalPlace);
            remoteShiftControl.Minimum = GetCellValue(-19999, remoteShiftControl.DecimalPlace);
            // Keeps the editor in step with later set-value point changes. The handler stays
            // attached to the shared cell, and every call of this method adds another handler.
            _svPointCell.ValueChanged += (sender, e) =>
            {
                remoteShiftControl.DecimalPlace = (_svPointCell.Value < 4) ? _svPointCell.Value + 1 : 4;
                remoteShiftControl.Maximum = GetCellValue(20000, remoteShiftControl.DecimalPlace);
                remoteShiftControl.Minimum = GetCellValue(-19999, remoteShiftControl.DecimalPlace);
            };
            return remoteShiftControl;
        }
        private Control GetActTempCompEditer()
        {
            // Unsigned editor whose decimal places equal the set-value point, with no extra place.
            // It accepts 0 up to raw 30000 converted at that place count.
            var ctl = new NumericCellEditor(typeof(decimal), 5, _svPointCell.Value, false);
            ctl.ValidateAction = ValidateRangeAction.Overwrite;
            ctl.Maximum = GetCellValue(30000, ctl.DecimalPlace);
            ctl.Minimum = 0;

            _svPointCell.ValueChanged += (sender, e) =>
            {
                ctl.DecimalPlace = _svPointCell.Value;
                ctl.Maximum = GetCellValue(30000, ctl.DecimalPlace);
                ctl.Minimum = 0;
            };
            return ctl;
        }

        /// <summary>
        /// The decimal places and the upper limit both depend on the chosen event type, so the
        /// editor listens to the set-value point cell and to the event cell. The upper limit comes
        /// from CalcDeadZoneValue, which CanSetAlarmDeadZoneCell also uses, so the editor and the
        /// check accept the same maximum.
        /// </summary>
        private Control GetAlarmDeadZoneEditer(ConfigDataCell<EventType> eventCell)
        {
            var ctl = new NumericCellEditor(typeof(decimal), 5, GetDeadZoneDecimalPlace(eventCell.Value), false);
            ctl.ValidateAction = ValidateRangeAction.Overwrite;
            ctl.Maximum = CalcDeadZoneValue(20000, eventCell.Value, true);
            ctl.Minimum = 0;
            // Fixed decimal point format, so the value is shown with exactly DecimalPlace digits
            // after the point.
            ctl.DecimalPlaceFormat = DecimalPlaceFormat.FixedDecimalPoint;
            _svPointCell.ValueChanged += (sender, e) =>
            {
                ctl.DecimalPlace = GetDeadZoneDecimalPlace(eventCell.Value);
                ctl.Maximum = CalcDeadZoneValue(20000, eventCell.Value, true);
                ctl.Minimum = 0;
            };
            eventCell.ValueChanged += (sender, e) =>
            {
                ctl.DecimalPlace = GetDeadZoneDecimalPlace(eventCell.Value);
                ctl.Maximum = CalcDeadZoneValue(20000, eventCell.Value, true);
                ctl.Minimum = 0;
            };
            return ctl;
        }

        private Control GetDecimalPlaceEditer()
        {
            // One-digit whole number of type short. Its allowed span is MinPos to MaxPos of the
            // currently selected range, refreshed whenever the range cell changes.
            var ctl = new NumericCellEditor(typeof(short), 1, 0, false);
            ctl.ValidateAction = ValidateRangeAction.Overwrite;
            var range = _rangeCell.Value.GetRange();
            ctl.Maximum = range.MaxPos;
            ctl.Minimum = range.MinPos;
            _rangeCell.ValueChanged += (sender, e) =>
            {
                var r = _rangeCell.Value.GetRange();
                ctl.Maximum = r.MaxPos;
                ctl.Minimum = r.MinPos;
            };
            return ctl;
        }
        private Control GetSharedScaleValueEditer()
        {
            // Built with 1 decimal place, then overridden straight away by the set-value point.
            // The limits are raw 30000 and -19999 at that place count.
            var ctl = new NumericCellEditor(typeof(decimal), 5, 1, true);
            ctl.ValidateAction = ValidateRangeAction.Overwrite;
            ctl.DecimalPlace = _svPointCell.Value;
            ctl.Maximum = GetCellValue(30000, ctl.DecimalPlace);
            ctl.Minimum = GetCellValue(-19999, ctl.DecimalPlace);
            _svPointCell.ValueChanged += (sender, e) =>
            {
                ctl.DecimalPlace = _svPointCell.Value;
                ctl.Maximum = GetCellValue(30000, ctl.DecimalPlace);
                ctl.Minimum = GetCellValue(-19999, ctl.DecimalPlace);
            };
            return ctl;
        }

        private Control GetEventValueEditer(ConfigDataCell<EventType> cell)
        {
            // The place count comes from the event type passed in, through GetEventDecimalPlace.
            // For example, PV_H with point 2 gives 2 places, while CT_L gives 1. The editor is
            // refreshed when either the set-value point or the event type changes.
            var ctl = new NumericCellEditor(typeof(decimal), 5, 1, true);
            ctl.ValidateAction = ValidateRangeAction.Overwrite;
            ctl.DecimalPlace = GetEventDecimalPlace(cell.Value);
            ctl.Maximum = GetCellValue(30000, ctl.DecimalPlace);
            ctl.Minimum = GetCellValue(-19999, ctl.DecimalPlace);
            ctl.DecimalPlaceFormat = DecimalPlaceFormat.FixedDecimalPoint;
            _svPointCell.ValueChanged += (sender, e) =>
            {
                ctl.DecimalPlace = GetEventDecimalPlace(cell.Value);
                ctl.Maximum = GetCellValue(30000, ctl.DecimalPlace);
                ctl.Minimum = GetCellValue(-19999, ctl.DecimalPlace);
            };
            if (cell != null)
            {
                cell.ValueChanged += (sender, e) =>
                {
                    ctl.DecimalPlace = GetEventDecimalPlace(cell.Value);
                    ctl.Maximum = GetCellValue(30000, ctl.DecimalPlace);
                    ctl.Minimum = GetCellValue(-19999, ctl.DecimalPlace);
                };
            }
            return ctl;
        }
        /// <summary>
        /// Maps an event type to the decimal places its value is shown with. PV, DV, ADV and SV
        /// high/low events follow the set-value point. MV and CT high/low events use 1 place. Every
        /// other type, such as the timer, step or status events, falls through to 0.
        /// </summary>
        private int GetEventDecimalPlace(EventType type)
        {
            var decimalPlace = 0;
            if (type == EventType.PV_H ||
                type == EventType.PV_L ||
                type == EventType.DV_H ||
                type == EventType.DV_L ||
                type == EventType.ADV_H ||
                type == EventType.ADV_L ||
                type == EventType.SV_H ||
                type == EventType.SV_L)
            {
                decimalPlace = _svPointCell.Value;
            }
            else if (
                type == EventType.MV_H ||
                type == EventType.MV_L ||
                type == EventType.CT_H ||
                type == EventType.CT_L)
            {
                decimalPlace = 1;
            }
            return decimalPlace;
        }



        /// <summary>
        /// The decimal places come from GetTransmissionPointIndex for the selected transmission
        /// type. The editor therefore also listens to the transmission type cell, as well as the
        /// set-value point.
        /// </summary>
        private Control GetTransScaleEditer()
        {
            var ctl = new NumericCellEditor(typeof(decimal), 5, 1, true);
            ctl.ValidateAction = ValidateRangeAction.Overwrite;
            ctl.DecimalPlace = GetTransmissionPointIndex(_transmissionTypeCell.Value);
            ctl.Maximum = GetCellValue(30000, ctl.DecimalPlace);
            ctl.Minimum = GetCellValue(-19999, ctl.DecimalPlace);
            _svPointCell.ValueChanged += (sender, e) =>
            {
                ctl.DecimalPlace = GetTransmissionPointIndex(_transmissionTypeCell.Value);
                ctl.Maximum = GetCellValue(30000, ctl.DecimalPlace);
                ctl.Minimum = GetCellValue(-19999, ctl.DecimalPlace);
            };
            _transmissionTypeCell.ValueChanged += (sender, e) =>
            {
                ctl.DecimalPlace = GetTransmissionPointIndex(_transmissionTypeCell.Value);
                ctl.Maximum = GetCellValue(30000, ctl.DecimalPlace);
                ctl.Minimum = GetCellValue(-19999, ctl.DecimalPlace);
            };
            return ctl;
        }

        /// <summary>
        /// Editor for the downward rate, so it only takes values from the negative limit up to 0.
        /// The handler only moves Minimum, because a Maximum of 0 does not depend on the decimal
        /// places.
        /// </summary>
        private Control GetSvSettingChangeRateDownValueEditer()
        {
            var ctl = new NumericCellEditor(typeof(decimal), 5, 1, true);
            ctl.ValidateAction = ValidateRangeAction.Overwrite;
            ctl.DecimalPlace = _svPointCell.Value;
            ctl.Maximum = 0;
            ctl.Minimum = GetCellValue(-19999, ctl.DecimalPlace);
            _svPointCell.ValueChanged += (sender, e) =>
            {
                ctl.DecimalPlace = _svPointCell.Value;
                ctl.Minimum = GetCellValue(-19999, ctl.DecimalPlace);
            };
            return ctl;
        }
        /// <summary>
        /// Mirror of the down-rate editor. It is unsigned, from 0 up to raw 20000 at the set-value
        /// point's decimal places, so only Maximum is refreshed.
        /// </summary>
        private Control GetSvSettingChangeRateUpValueEditer()
        {
            var ctl = new NumericCellEditor(typeof(decimal), 5, 1, false);
            ctl.ValidateAction = ValidateRangeAction.Overwrite;
            ctl.DecimalPlace = _svPointCell.Value;
            ctl.Maximum = GetCellValue(20000, ctl.DecimalPlace);
            ctl.Minimum = 0;
            _svPointCell.ValueChanged += (sender, e) =>
            {
                ctl.DecimalPlace = _svPointCell.Value;
                ctl.Maximum = GetCellValue(20000, ctl.DecimalPlace);
            };
            return ctl;
        }
        protected Control GetARWMaxValueEditer()
        {
            // Unsigned, 3 digits and 1 decimal place, allowing 0 to 100.
            var ctl = new NumericCellEditor(typeof(decimal), 3, 1, false);
            ctl.ValidateAction = ValidateRangeAction.Overwrite;
            ctl.Maximum = 100;
            ctl.Minimum = 0;
            return ctl;
        }
        protected Control GetARWMinValueEditer()
        {
            // Signed version of the editor above, allowing -100 to 0.
            var ctl = new NumericCellEditor(typeof(decimal), 3, 1, true);
            ctl.ValidateAction = ValidateRangeAction.Overwrite;
            ctl.Maximum = 0;
            ctl.Minimum = -100;
            return ctl;
        }
        protected Control GetNumericEditor<T>(int maxLength, int decimalPlaces, decimal maxValue, decimal minValue = 0M)
        {
            // A sign is allowed whenever either bound is negative. For example, minValue -50 with
            // maxValue 50 is signed, and the default minimum of 0 with a positive maximum is
            // unsigned.
            var ctl = new NumericCellEditor(typeof(T), maxLength, decimalPlaces, (minValue < 0 || maxValue < 0));
            ctl.ValidateAction = ValidateRangeAction.Overwrite;
            ctl.Maximum = maxValue;
            ctl.Minimum = minValue;
            return ctl;
        }

        private Control GetLinkPatternEditor()
        {
            var ctl = new ComboCellEditor();
            var list = new List<Tuple<LinkPatternType, string>>();
            // Every LinkPatternType value is offered, each paired with its display name.
            foreach (LinkPatternType t in Enum.GetValues(typeof(LinkPatternType)))
            {
                list.Add(Tuple.Create(t, t.GetDisplayName()));
            }

            ctl.SetDataSource(list);
            return ctl;
        }

        private Control GetPatternValueEditor()
        {
            var ctl = new ComboCellEditor();
            var list = new List<Tuple<PatternType, string>>();
            foreach (PatternType t in Enum.GetValues(typeof(PatternType)))
            {
                // PTR_ALL is left out of single-pattern selection.
                if (t == PatternType.PTR_ALL)
                    continue;
                list.Add(Tuple.Create(t, t.GetDisplayName()));
            }
            ctl.SetDataSource(list);
            return ctl;
        }
        private Control GetPatternNoEditor()
        {
            var ctl = new ComboCellEditor();
            var list = new List<Tuple<PatternType, string>>();
            foreach (PatternType t in Enum.GetValues(typeof(PatternType)))
            {
                // Unlike the pattern value list, a pattern number must name a real pattern, so NON
                // is dropped as well as PTR_ALL.
                if (t == PatternType.PTR_ALL || t == PatternType.NON)
                    continue;
                list.Add(Tuple.Create(t, t.GetDisplayName()));
            }
            ctl.SetDataSource(list);
            return ctl;
        }

        private Control GetDriveValueEditor()
        {
            var ctl = new ComboCellEditor();
            var list = new List<Tuple<DriveType, string>>();
            foreach (DriveType t in Enum.GetValues(typeof(DriveType)))
            {
                // END is not offered as a selectable drive state.
                if (t == DriveType.END) continue;
                list.Add(Tuple.Create(t, t.GetDisplayName()));
            }
            ctl.SetDataSource(list);
            return ctl;
        }

        private Control GetRunningModeEditor()
        {
            var ctl = new ComboCellEditor();
            var list = new List<Tuple<RunningMode, string>>();
            foreach (RunningMode t in Enum.GetValues(typeof(RunningMode)))
            {
                // Program mode is offered only when the program function is not disabled.
                if (_programType == ProgramType.Disable && t == RunningMode.Program)
                    continue;
                list.Add(Tuple.Create(t, t.GetDisplayName()));
            }
            ctl.SetDataSource(list);
            return ctl;
        }

        private Control GetEventExEditer(ConfigDataCell<EventType> eventCell)
        {
            var combo = new ComboCellEditor();
            var comboSources = new List<Tuple<EventExType, string>>();
            foreach (EventExType val in Enum.GetValues(typeof(EventExType)))
            {
                // For status, CT_H, CT_L, TIMER1 and TIMER2 events, only NON is offered. Any other
                // event type gets every extension value. This matches ValidateEventEx.
                if ((val != EventExType.NON) && (EventTypeExtention.IsStatusEvent(eventCell.Value) || eventCell.Value == EventType.CT_H || eventCell.Value == EventType.CT_L || eventCell.Value == EventType.TIMER1 || eventCell.Value == EventType.TIMER2))
                    continue;
                comboSources.Add(Tuple.Create(val, val.GetDisplayName()));
            }
            combo.SetDataSource(comboSources);
            // The list is rebuilt in place and bound again whenever the event type changes, so the
            // choices follow the current event.
            eventCell.ValueChanged += (sender, e) =>
            {
                comboSources.Clear();
                foreach (EventExType val in Enum.GetValues(typeof(EventExType)))
                {
                    if ((val != EventExType.NON) && (EventTypeExtention.IsStatusEvent(eventCell.Value) || eventCell.Value == EventType.CT_H || eventCell.Value == EventType.CT_L || eventCell.Value == EventType.TIMER1 || eventCell.Value == EventType.TIMER2))
                        continue;
                    comboSources.Add(Tuple.Create(val, val.GetDisplayName()));
                }
                combo.SetDataSource(comboSources);
            };
            return combo;
        }

        private Control GetEventTypeValueEditer(bool isEx)
        {
            var ctl = new ComboCellEditor();
            var list = new List<Tuple<EventType, string>>();

            // CT events need the event output option set to All.
            var isEventoutAll = _eventout == EventOutputType.All;
            // The timer events need an extra input. That input exists when the interface type is
            // DI15 or one of the serial types with 5 inputs, or when the remote input type is one
            // of the Input2 types.
            var hasAddInput = _commInterfaceType == CommInterfaceType.DI15;
            hasAddInput = hasAddInput || _commInterfaceType == CommInterfaceType.Serial422_Input5;
            hasAddInput = hasAddInput || _commInterfaceType == CommInterfaceType.Serial485_Input5;
            hasAddInput = hasAddInput || _remoteInputType == RemoteInputType.Input2;
            hasAddInput = hasAddInput || _remoteInputType == RemoteInputType.Signal0_10V_Input2;
            hasAddInput = hasAddInput || _remoteInputType == RemoteInputType.Signal0_1V_Input2;
            hasAddInput = hasAddInput || _remoteInputType == RemoteInputType.Signal4_20mA_Input2;
            // The step and program-state events depend on the program function being enabled.
            var hasStep = _programType == ProgramType.Enable;

            // isEx picks which event type set is listed. Each type then passes the three option
            // filters below before it is added.
            foreach (EventType t in EventTypeExtention.GetEventTypes(isEx))
            {
                if (t == EventType.CT_H || t == EventType.CT_L)
                {
                    if (!isEventoutAll)
                        continue;
                }

                if (t == EventType.TIMER1 || t == EventType.TIMER2)
                {
                    if (!hasAddInput)
                        continue;
                }

                if (t == EventType.STEP || t == EventType.STEP1 || t == EventType.STEP2 || t == EventType.STEP3 || t == EventType.STEP4 || t == EventType.STEP5
                    || t == EventType.STEP6 || t == EventType.STEP7 || t == EventType.STEP8 || t == EventType.STEP9 || t == EventType.STEP10 || t == EventType.STEP11
                    || t == EventType.STEP12 || t == EventType.PRUN || t == EventType.STOP || t == EventType.ADV || t == EventType.RESET || t == EventType.END || t == EventType.CONST)
                {
                    if (!hasStep)
                        continue;
                }

                list.Add(Tuple.Create(t, t.GetDisplayName()));
            }
            ctl.SetDataSource(list);
            return ctl;
        }

        /// <summary>
        /// Rejects any extension other than NON on status, CT_H, CT_L, TIMER1 and TIMER2 events.
        /// Every other pairing is accepted, the same rule GetEventExEditer uses to build its
        /// choices.
        /// </summary>
        private bool ValidateEventEx(EventExType exType, EventType eventType)
        {
            if (exType != EventExType.NON)
            {
                if (EventTypeExtention.IsStatusEvent(eventType) || eventType == EventType.CT_H || eventType == EventType.CT_L || eventType == EventType.TIMER1 || eventType == EventType.TIMER2)
                {
                    return false;
                }
            }
            return true;
        }

        private bool CanSetAlarmDeadZoneCell(decimal value, ConfigDataCell<EventType> eventCell)
        {
            // Timer and status events take no dead zone, so any value is refused for them.
            if (eventCell.Value == EventType.TIMER1 || eventCell.Value == EventType.TIMER2 || eventCell.Value.IsStatusEvent())
                return false;
            var maxValue = CalcDeadZoneValue(20000, eventCell.Value, true);

            // Accepts 0 up to the same maximum the dead zone editor uses, with both ends included.
            if (value < 0 || maxValue < value)
                return false;
            return true;
        }

        private bool CanSetCopyPatternCell(PatternType srcPattern, PatternType destPattern)
        {
            // Copying is allowed only while the drive state is RESET. A missing drive type cell
            // refuses the copy.
            if (this._driveTypeCell == null || _driveTypeCell.Value != DriveType.RESET)
                return false;
            // The source pattern must already hold steps, meaning its step count is not 0.
            if (srcPattern == PatternType.PTN1 && _pattern1StepCountCell.Value == 0)
                return false;
            if (srcPattern == PatternType.PTN2 && _pattern2StepCountCell.Value == 0)
                return false;
            if (srcPattern == PatternType.PTN3 && _pattern3StepCountCell.Value == 0)
                return false;
            if (srcPattern == PatternType.PTN4 && _pattern4StepCountCell.Value == 0)
                return false;

            // The destination pattern must be empty, so an existing pattern is never overwritten.
            if (destPattern == PatternType.PTN1 && _pattern1StepCountCell.Value != 0)
                return false;
            if (destPattern == PatternType.PTN2 && _pattern2StepCountCell.Value != 0)
                return false;
            if (destPattern == PatternType.PTN3 && _pattern3StepCountCell.Value != 0)
                return false;
            if (destPattern == PatternType.PTN4 && _pattern4StepCountCell.Value != 0)
                return false;

            // When either side is NON, the pair is accepted once the checks above have passed.
            if (srcPattern == PatternType.NON || destPattern == PatternType.NON)
                return true;

            // For PTN1 to PTN4, a same-pattern pair already fails one of the step-count checks
            // above. This comparison therefore decides pairs of other values, such as PTR_ALL with
            // PTR_ALL, which returns false.
            return srcPattern != destPattern;

        }
    }


}
