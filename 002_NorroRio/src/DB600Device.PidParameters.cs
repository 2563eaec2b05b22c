/*
 * Supplies, for numbered PID parameter groups, the four hooks each setting uses: an editor
 * control, a validator, an encoder to bytes and a decoder from bytes. Encoding scales a Decimal to
 * an integer, turns it into bytes with BitConverter and passes them through ReverseCommand.
 * Decoding passes the bytes through ReverseCommand first, reads an Int16 from offset 0 and undoes
 * the scale. Each output-limit validator reads its partner limit's cell, so a group's min and max
 * are checked against each other. The event-value methods of every group read the same four shared
 * event cells, whose event setting decides their decimal place and whether they may be set.
 */
using System;
using System.Text;
using System.Windows.Forms;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Recorder;

namespace NorroRio.ProjectARC.DB6Series
{
    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {

























        /// <summary>
        /// Reads the stored Int16 back without any scale, so raw 120 decodes to 120, like the
        /// integral and derivative time decoders below.
        /// </summary>
        private Decimal DecodePid3DerivativeTime(Byte[] data)
        {
            return (Decimal)BitConverter.ToInt16(ReverseCommand(data), 0);
        }

        /// <summary>
        /// The last two arguments, 105 and 0, are the bounds ValidatePid4OutputLimitMax checks, in
        /// the other order. The leading 3 and 1 recur on every tenth-scaled editor in this class.
        /// </summary>
        private Control GetPid4OutputLimitMaxEditor()
        {
            return GetNumericEditor<Decimal>(3, 1, 105, 0);
        }

        private Boolean ValidatePid4OutputLimitMax(Decimal value)
        {
            // Both tests must pass: the range 0 to 105, and a relation test that passes the
            // group's current minimum from _outputLimi4MinCell first and the new maximum second. A
            // maximum is judged against whatever minimum the cell holds right now. So the order in
            // which min and max are edited can decide which edit is rejected.
            return ValidateScale(value, 0, 105) && ValidateScaleRelationNormal((Decimal)this._outputLimi4MinCell.GetValue(), value);
        }

        /// <summary>
        /// Stores tenths: 87.5 becomes 875 before the bytes are built. The cast truncates toward
        /// zero, so 87.55 also gives 875. The range check keeps the product at most 1050, well
        /// inside Int16.
        /// </summary>
        private Byte[] EncodePid4OutputLimitMax(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes((Int16)(value * 10M)));
        }

        /// <summary>
        /// Inverse of the encoder: the bytes go through ReverseCommand before the read, matching
        /// the write path, and 875 divides back to 87.5.
        /// </summary>
        private Decimal DecodePid4OutputLimitMax(Byte[] data)
        {
            return (Decimal)BitConverter.ToInt16(ReverseCommand(data), 0) / 10M;
        }

        /// <summary>
        /// The bounds 100 and -5 match ValidatePid4OutputLimitMin, so the minimum may go below zero
        /// while the maximum may not.
        /// </summary>
        private Control GetPid4OutputLimitMinEditor()
        {
            return GetNumericEditor<Decimal>(3, 1, 100, -5);
        }

        /// <summary>
        /// The same relation test as the max validator with the roles swapped. The new value goes
        /// first as the lower side, and the stored maximum from _outputLimi4MaxCell goes second.
        /// </summary>
        private Boolean ValidatePid4OutputLimitMin(Decimal value)
        {
            return ValidateScale(value, -5, 100) && ValidateScaleRelationNormal(value, (Decimal)this._outputLimi4MaxCell.GetValue());
        }

        /// <summary>
        /// A negative limit such as -5 encodes as -50. BitConverter writes that Int16 as
        /// two's-complement bytes, and the decoder reads it back signed.
        /// </summary>
        private Byte[] EncodePid4OutputLimitMin(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes((Int16)(value * 10M)));
        }

        private Decimal DecodePid4OutputLimitMin(Byte[] data)
        {
            return (Decimal)BitConverter.ToInt16(ReverseCommand(data), 0) / 10M;
        }

        /// <summary>
        /// Built from the shared _event1Cell, so this editor follows that cell's current event
        /// setting, not anything of group 4's own.
        /// </summary>
        private Control GetPid4Event1ValueEditor()
        {
            return GetEventValueEditer(this._event1Cell);
        }

        private Boolean ValidatePid4Event1Value(Decimal value)
        {
            // The bounds are the raw limits -19999 and 30000, run through GetCellValue with the
            // event's decimal place. That is the conversion the decoder applies, so the allowed
            // range shifts with the event's decimal setting. An in-range value still fails
            // whenever IsStatusEvent reports the configured event as a status event.
            return ValidateScale(value, GetCellValue(-19999, GetEventDecimalPlace(this._event1Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(this._event1Cell.Value))) && !EventTypeExtention.IsStatusEvent(this._event1Cell.Value);
        }

        private Byte[] EncodePid4Event1Value(Decimal value)
        {
            // Encoding and decoding both take the decimal place from _event1Cell. If the event
            // setting changes between a write and a later read, the stored integer is
            // reinterpreted with the new decimal place.
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(this._event1Cell.Value))));
        }

        private Decimal DecodePid4Event1Value(Byte[] data)
        {
            return GetCellValue((Decimal)BitConverter.ToInt16(ReverseCommand(data), 0), GetEventDecimalPlace(this._event1Cell.Value));
        }

        /// <summary>
        /// Event 2 repeats the event 1 pattern, bound to _event2Cell instead.
        /// </summary>
        private Control GetPid4Event2ValueEditor()
        {
            return GetEventValueEditer(this._event2Cell);
        }

        private Boolean ValidatePid4Event2Value(Decimal value)
        {
            // As for event 1, the range and the status test both come from _event2Cell's value,
            // read again on each call.
            return ValidateScale(value, GetCellValue(-19999, GetEventDecimalPlace(this._event2Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(this._event2Cell.Value))) && !EventTypeExtention.IsStatusEvent(this._event2Cell.Value);
        }

        private Byte[] EncodePid4Event2Value(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(this._event2Cell.Value))));
        }

        private Decimal DecodePid4Event2Value(Byte[] data)
        {
            // The decimal place is looked up at decode time, not stored alongside the data.
            return GetCellValue((Decimal)BitConverter.ToInt16(ReverseCommand(data), 0), GetEventDecimalPlace(this._event2Cell.Value));
        }

        /// <summary>
        /// Events 3 and 4 repeat the same pattern with _event3Cell and _event4Cell.
        /// </summary>
        private Control GetPid4Event3ValueEditor()
        {
            return GetEventValueEditer(this._event3Cell);
        }

        private Boolean ValidatePid4Event3Value(Decimal value)
        {
            return ValidateScale(value, GetCellValue(-19999, GetEventDecimalPlace(this._event3Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(this._event3Cell.Value))) && !EventTypeExtention.IsStatusEvent(this._event3Cell.Value);
        }

        private Byte[] EncodePid4Event3Value(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(this._event3Cell.Value))));
        }

        private Decimal DecodePid4Event3Value(Byte[] data)
        {
            return GetCellValue((Decimal)BitConverter.ToInt16(ReverseCommand(data), 0), GetEventDecimalPlace(this._event3Cell.Value));
        }

        private Control GetPid4Event4ValueEditor()
        {
            return GetEventValueEditer(this._event4Cell);
        }

        private Boolean ValidatePid4Event4Value(Decimal value)
        {
            // A status-type event 4 makes every value fail here, whatever its size.
            return ValidateScale(value, GetCellValue(-19999, GetEventDecimalPlace(this._event4Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(this._event4Cell.Value))) && !EventTypeExtention.IsStatusEvent(this._event4Cell.Value);
        }

        private Byte[] EncodePid4Event4Value(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(this._event4Cell.Value))));
        }

        private Decimal DecodePid4Event4Value(Byte[] data)
        {
            return GetCellValue((Decimal)BitConverter.ToInt16(ReverseCommand(data), 0), GetEventDecimalPlace(this._event4Cell.Value));
        }

        private Boolean ValidatePid4SetValue(Decimal value)
        {
            // The range rule for the set value lives in ValidateBySV, which is shared by every
            // group in this class.
            return ValidateBySV(value);
        }

        private Byte[] EncodePid4SetValue(Decimal value)
        {
            // The true flag goes to GetCommandValue here and to GetCellValue in the decoder, so
            // both directions use the same conversion.
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, true)));
        }

        private Decimal DecodePid4SetValue(Byte[] data)
        {
            return GetCellValue((Decimal)BitConverter.ToInt16(ReverseCommand(data), 0), true);
        }

        private Control GetPid4ProportionalBandEditor()
        {
            // Tenth-scaled like the output limits; 999.9 is the upper bound the validator also
            // uses.
            return GetNumericEditor<Decimal>(3, 1, 999.9M, 0);
        }

        private Boolean ValidatePid4ProportionalBand(Decimal value)
        {
            return ValidateScale(value, 0, 999.9M);
        }

        private Byte[] EncodePid4ProportionalBand(Decimal value)
        {
            // 999.9 encodes as 9999, the largest value the range check admits, so the product
            // stays far from the Int16 limit of 32767.
            return ReverseCommand(BitConverter.GetBytes((Int16)(value * 10M)));
        }

        private Decimal DecodePid4ProportionalBand(Byte[] data)
        {
            return (Decimal)BitConverter.ToInt16(ReverseCommand(data), 0) / 10M;
        }

        private Control GetPid4IntegralTimeEditor()
        {
            // An Int16 editor with 0 as the fourth argument. Its 9999 and 0 match the validator's
            // range.
            return GetNumericEditor<Int16>(4, 0, 9999, 0);
        }

        private Boolean ValidatePid4IntegralTime(Decimal value)
        {
            return ValidateScale(value, 0, 9999);
        }

        private Byte[] EncodePid4IntegralTime(Decimal value)
        {
            // No scale: the value is kept in whole units, and the cast drops any fraction, so 12.7
            // is written as 12.
            return ReverseCommand(BitConverter.GetBytes((Int16)value));
        }

        private Decimal DecodePid4IntegralTime(Byte[] data)
        {
            // Reads the Int16 unchanged, so a stored 300 decodes to 300.
            return (Decimal)BitConverter.ToInt16(ReverseCommand(data), 0);
        }

        private Control GetPid4DerivativeTimeEditor()
        {
            return GetNumericEditor<Int16>(4, 0, 9999, 0);
        }

        private Boolean ValidatePid4DerivativeTime(Decimal value)
        {
            return ValidateScale(value, 0, 9999);
        }

        private Byte[] EncodePid4DerivativeTime(Decimal value)
        {
            // The same whole-unit encoding as the integral time. 9999 is the largest accepted
            // value and fits in Int16.
            return ReverseCommand(BitConverter.GetBytes((Int16)value));
        }

        private Decimal DecodePid4DerivativeTime(Byte[] data)
        {
            return (Decimal)BitConverter.ToInt16(ReverseCommand(data), 0);
        }

        /// <summary>
        /// Group 5 uses group 4's scales, bounds and editors unchanged. Only its limit validators
        /// differ, by reading group 5's own min and max cells.
        /// </summary>
        private Control GetPid5OutputLimitMaxEditor()
        {
            return GetNumericEditor<Decimal>(3, 1, 105, 0);
        }

        private Boolean ValidatePid5OutputLimitMax(Decimal value)
        {
            // Checks against _outputLimi5MinCell, so group 5's limits are tied to each other and
            // not to those of any other group.
            return ValidateScale(value, 0, 105) && ValidateScaleRelationNormal((Decimal)this._outputLimi5MinCell.GetValue(), value);
        }

        private Byte[] EncodePid5OutputLimitMax(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes((Int16)(value * 10M)));
        }

        private Decimal DecodePid5OutputLimitMax(Byte[] data)
        {
            return (Decimal)BitConverter.ToInt16(ReverseCommand(data), 0) / 10M;
        }

        private Control GetPid5OutputLimitMinEditor()
        {
            return GetNumericEditor<Decimal>(3, 1, 100, -5);
        }

        private Boolean ValidatePid5OutputLimitMin(Decimal value)
        {
            // The mirror of the group 5 max check, reading _outputLimi5MaxCell as the upper side.
            return ValidateScale(value, -5, 100) && ValidateScaleRelationNormal(value, (Decimal)this._outputLimi5MaxCell.GetValue());
        }

        private Byte[] EncodePid5OutputLimitMin(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes((Int16)(value * 10M)));
        }

        private Decimal DecodePid5OutputLimitMin(Byte[] data)
        {
            return (Decimal)BitConverter.ToInt16(ReverseCommand(data), 0) / 10M;
        }

        private Control GetPid5Event1ValueEditor()
        {
            // The event cells stay shared: group 5's event 1 value is scaled and gated by the same
            // _event1Cell as every other group's.
            return GetEventValueEditer(this._event1Cell);
        }

        private Boolean ValidatePid5Event1Value(Decimal value)
        {
            return ValidateScale(value, GetCellValue(-19999, GetEventDecimalPlace(this._event1Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(this._event1Cell.Value))) && !EventTypeExtention.IsStatusEvent(this._event1Cell.Value);
        }

        private Byte[] EncodePid5Event1Value(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(this._event1Cell.Value))));
        }

        private Decimal DecodePid5Event1Value(Byte[] data)
        {
            // A group 5 event value read back is interpreted with event 1's decimal place as it
            // stands at the moment of reading.
            return GetCellValue((Decimal)BitConverter.ToInt16(ReverseCommand(data), 0), GetEventDecimalPlace(this._event1Cell.Value));
        }

        private Control GetPid5Event2ValueEditor()
        {
            return GetEventValueEditer(this._event2Cell);
        }

        private Boolean ValidatePid5Event2Value(Decimal value)
        {
            return ValidateScale(value, GetCellValue(-19999, GetEventDecimalPlace(this._event2Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(this._event2Cell.Value))) && !EventTypeExtention.IsStatusEvent(this._event2Cell.Value);
        }

        private Byte[] EncodePid5Event2Value(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(this._event2Cell.Value))));
        }

        private Decimal DecodePid5Event2Value(Byte[] data)
        {
            return GetCellValue((Decimal)BitConverter.ToInt16(ReverseCommand(data), 0), GetEventDecimalPlace(this._event2Cell.Value));
        }

        private Control GetPid5Event3ValueEditor()
        {
            return GetEventValueEditer(this._event3Cell);
        }

        private Boolean ValidatePid5Event3Value(Decimal value)
        {
            return ValidateScale(value, GetCellValue(-19999, GetEventDecimalPlace(this._event3Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(this._event3Cell.Value))) && !EventTypeExtention.IsStatusEvent(this._event3Cell.Value);
        }

        private Byte[] EncodePid5Event3Value(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(this._event3Cell.Value))));
        }

        private Decimal DecodePid5Event3Value(Byte[] data)
        {
            return GetCellValue((Decimal)BitConverter.ToInt16(ReverseCommand(data), 0), GetEventDecimalPlace(this._event3Cell.Value));
        }

        private Control GetPid5Event4ValueEditor()
        {
            return GetEventValueEditer(this._event4Cell);
        }

        private Boolean ValidatePid5Event4Value(Decimal value)
        {
            return ValidateScale(value, GetCellValue(-19999, GetEventDecimalPlace(this._event4Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(this._event4Cell.Value))) && !EventTypeExtention.IsStatusEvent(this._event4Cell.Value);
        }

        private Byte[] EncodePid5Event4Value(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(this._event4Cell.Value))));
        }

        private Decimal DecodePid5Event4Value(Byte[] data)
        {
            return GetCellValue((Decimal)BitConverter.ToInt16(ReverseCommand(data), 0), GetEventDecimalPlace(this._event4Cell.Value));
        }

        private Boolean ValidatePid5SetValue(Decimal value)
        {
            // The same ValidateBySV rule as the other groups' set values.
            return ValidateBySV(value);
        }

        private Byte[] EncodePid5SetValue(Decimal value)
        {
            // Paired with DecodePid5SetValue through the shared true flag.
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, true)));
        }

        private Decimal DecodePid5SetValue(Byte[] data)
        {
            return GetCellValue((Decimal)BitConverter.ToInt16(ReverseCommand(data), 0), true);
        }

        private Control GetPid5ProportionalBandEditor()
        {
            return GetNumericEditor<Decimal>(3, 1, 999.9M, 0);
        }

        private Boolean ValidatePid5ProportionalBand(Decimal value)
        {
            return ValidateScale(value, 0, 999.9M);
        }

        private Byte[] EncodePid5ProportionalBand(Decimal value)
        {
            // 12.3 encodes as 123 and decodes back to 12.3.
            return ReverseCommand(BitConverter.GetBytes((Int16)(value * 10M)));
        }

        private Decimal DecodePid5ProportionalBand(Byte[] data)
        {
            return (Decimal)BitConverter.ToInt16(ReverseCommand(data), 0) / 10M;
        }

        private Control GetPid5IntegralTimeEditor()
        {
            return GetNumericEditor<Int16>(4, 0, 9999, 0);
        }

        private Boolean ValidatePid5IntegralTime(Decimal value)
        {
            return ValidateScale(value, 0, 9999);
        }

        private Byte[] EncodePid5IntegralTime(Decimal value)
        {
            // The fraction is truncated here, not rounded, so 0.9 is stored as 0.
            return ReverseCommand(BitConverter.GetBytes((Int16)value));
        }

        private Decimal DecodePid5IntegralTime(Byte[] data)
        {
            return (Decimal)BitConverter.ToInt16(ReverseCommand(data), 0);
        }

        private Control GetPid5DerivativeTimeEditor()
        {
            return GetNumericEditor<Int16>(4, 0, 9999, 0);
        }

        private Boolean ValidatePid5DerivativeTime(Decimal value)
        {
            return ValidateScale(value, 0, 9999);
        }

        private Byte[] EncodePid5DerivativeTime(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes((Int16)value));
        }

        private Decimal DecodePid5DerivativeTime(Byte[] data)
        {
            return (Decimal)BitConverter.ToInt16(ReverseCommand(data), 0);
        }

        /// <summary>
        /// Group 6 follows the same layout. Its limit checks are tied to _outputLimi6MinCell and
        /// _outputLimi6MaxCell.
        /// </summary>
        private Control GetPid6OutputLimitMaxEditor()
        {
            return GetNumericEditor<Decimal>(3, 1, 105, 0);
        }

        private Boolean ValidatePid6OutputLimitMax(Decimal value)
        {
            // A maximum of 50 against a stored minimum of 60 goes to the relation test with 60
            // first and 50 second.
            return ValidateScale(value, 0, 105) && ValidateScaleRelationNormal((Decimal)this._outputLimi6MinCell.GetValue(), value);
        }

        private Byte[] EncodePid6OutputLimitMax(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes((Int16)(value * 10M)));
        }

        private Decimal DecodePid6OutputLimitMax(Byte[] data)
        {
            return (Decimal)BitConverter.ToInt16(ReverseCommand(data), 0) / 10M;
        }

        private Control GetPid6OutputLimitMinEditor()
        {
            return GetNumericEditor<Decimal>(3, 1, 100, -5);
        }

        private Boolean ValidatePid6OutputLimitMin(Decimal value)
        {
            // Accepts -5 through 100 before the relation test with the stored group 6 maximum.
            return ValidateScale(value, -5, 100) && ValidateScaleRelationNormal(value, (Decimal)this._outputLimi6MaxCell.GetValue());
        }

        private Byte[] EncodePid6OutputLimitMin(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes((Int16)(value * 10M)));
        }

        private Decimal DecodePid6OutputLimitMin(Byte[] data)
        {
            return (Decimal)BitConverter.ToInt16(ReverseCommand(data), 0) / 10M;
        }

        private Control GetPid6Event1ValueEditor()
        {
            // Uses the shared _event1Cell, the same cell that group 4 and group 5 use.
            return GetEventValueEditer(this._event1Cell);
        }

        private Boolean ValidatePid6Event1Value(Decimal value)
        {
            return ValidateScale(value, GetCellValue(-19999, GetEventDecimalPlace(this._event1Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(this._event1Cell.Value))) && !EventTypeExtention.IsStatusEvent(this._event1Cell.Value);
        }

        private Byte[] EncodePid6Event1Value(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(this._event1Cell.Value))));
        }

        private Decimal DecodePid6Event1Value(Byte[] data)
        {
            return GetCellValue((Decimal)BitConverter.ToInt16(ReverseCommand(data), 0), GetEventDecimalPlace(this._event1Cell.Value));
        }

        private Control GetPid6Event2ValueEditor()
        {
            return GetEventValueEditer(this._event2Cell);
        }

        private Boolean ValidatePid6Event2Value(Decimal value)
        {
            // The bounds are recomputed from _event2Cell on every call, so an event setting change
            // takes effect without rebuilding anything.
            return ValidateScale(value, GetCellValue(-19999, GetEventDecimalPlace(this._event2Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(this._event2Cell.Value))) && !EventTypeExtention.IsStatusEvent(this._event2Cell.Value);
        }

        private Byte[] EncodePid6Event2Value(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(this._event2Cell.Value))));
        }

        private Decimal DecodePid6Event2Value(Byte[] data)
        {
            return GetCellValue((Decimal)BitConverter.ToInt16(ReverseCommand(data), 0), GetEventDecimalPlace(this._event2Cell.Value));
        }

        private Control GetPid6Event3ValueEditor()
        {
            return GetEventValueEditer(this._event3Cell);
        }

        private Boolean ValidatePid6Event3Value(Decimal value)
        {
            return ValidateScale(value, GetCellValue(-19999, GetEventDecimalPlace(this._event3Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(this._event3Cell.Value))) && !EventTypeExtention.IsStatusEvent(this._event3Cell.Value);
        }

        private Byte[] EncodePid6Event3Value(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(this._event3Cell.Value))));
        }

        private Decimal DecodePid6Event3Value(Byte[] data)
        {
            return GetCellValue((Decimal)BitConverter.ToInt16(ReverseCommand(data), 0), GetEventDecimalPlace(this._event3Cell.Value));
        }

        private Control GetPid6Event4ValueEditor()
        {
            return GetEventValueEditer(this._event4Cell);
        }

        private Boolean ValidatePid6Event4Value(Decimal value)
        {
            return ValidateScale(value, GetCellValue(-19999, GetEventDecimalPlace(this._event4Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(this._event4Cell.Value))) && !EventTypeExtention.IsStatusEvent(this._event4Cell.Value);
        }

        private Byte[] EncodePid6Event4Value(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(this._event4Cell.Value))));
        }

        private Decimal DecodePid6Event4Value(Byte[] data)
        {
            return GetCellValue((Decimal)BitConverter.ToInt16(ReverseCommand(data), 0), GetEventDecimalPlace(this._event4Cell.Value));
        }

        private Boolean ValidatePid6SetValue(Decimal value)
        {
            return ValidateBySV(value);
        }

        private Byte[] EncodePid6SetValue(Decimal value)
        {
            // The same true-flag conversion as the other groups' set values.
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, true)));
        }

        private Decimal DecodePid6SetValue(Byte[] data)
        {
            return GetCellValue((Decimal)BitConverter.ToInt16(ReverseCommand(data), 0), true);
        }

        private Control GetPid6ProportionalBandEditor()
        {
            return GetNumericEditor<Decimal>(3, 1, 999.9M, 0);
        }

        private Boolean ValidatePid6ProportionalBand(Decimal value)
        {
            return ValidateScale(value, 0, 999.9M);
        }

        private Byte[] EncodePid6ProportionalBand(Decimal value)
        {
            // Tenths again: 100.0 becomes 1000.
            return ReverseCommand(BitConverter.GetBytes((Int16)(value * 10M)));
        }

        private Decimal DecodePid6ProportionalBand(Byte[] data)
        {
            return (Decimal)BitConverter.ToInt16(ReverseCommand(data), 0) / 10M;
        }

        private Control GetPid6IntegralTimeEditor()
        {
            return GetNumericEditor<Int16>(4, 0, 9999, 0);
        }

        private Boolean ValidatePid6IntegralTime(Decimal value)
        {
            return ValidateScale(value, 0, 9999);
        }

        private Byte[] EncodePid6IntegralTime(Decimal value)
        {
            // Whole units; 9999 is the highest value the validator lets through.
            return ReverseCommand(BitConverter.GetBytes((Int16)value));
        }

        private Decimal DecodePid6IntegralTime(Byte[] data)
        {
            return (Decimal)BitConverter.ToInt16(ReverseCommand(data), 0);
        }

        private Control GetPid6DerivativeTimeEditor()
        {
            return GetNumericEditor<Int16>(4, 0, 9999, 0);
        }

        private Boolean ValidatePid6DerivativeTime(Decimal value)
        {
            return ValidateScale(value, 0, 9999);
        }

        private Byte[] EncodePid6DerivativeTime(Decimal value)
        {
            // The same encoding as DecodePid6DerivativeTime expects: an unscaled Int16.
            return ReverseCommand(BitConverter.GetBytes((Int16)value));
        }

        private Decimal DecodePid6DerivativeTime(Byte[] data)
        {
            return (Decimal)BitConverter.ToInt16(ReverseCommand(data), 0);
        }

        /// <summary>
        /// Group 7 repeats the same scales and bounds as groups 4 to 6.
        /// </summary>
        private Control GetPid7OutputLimitMaxEditor()
        {
            return GetNumericEditor<Decimal>(3, 1, 105, 0);
        }

        private Boolean ValidatePid7OutputLimitMax(Decimal value)
        {
            // Reads _outputLimi7MinCell, so group 7's maximum depends only on group 7's minimum.
            return ValidateScale(value, 0, 105) && ValidateScaleRelationNormal((Decimal)this._outputLimi7MinCell.GetValue(), value);
        }

        private Byte[] EncodePid7OutputLimitMax(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes((Int16)(value * 10M)));
        }

        private Decimal DecodePid7OutputLimitMax(Byte[] data)
        {
            return (Decimal)BitConverter.ToInt16(ReverseCommand(data), 0) / 10M;
        }

        private Control GetPid7OutputLimitMinEditor()
        {
            return GetNumericEditor<Decimal>(3, 1, 100, -5);
        }

        private Boolean ValidatePid7OutputLimitMin(Decimal value)
        {
            // The new minimum is passed first and group 7's stored maximum second, the same
            // argument order as the max check.
            return ValidateScale(value, -5, 100) && ValidateScaleRelationNormal(value, (Decimal)this._outputLimi7MaxCell.GetValue());
        }

        private Byte[] EncodePid7OutputLimitMin(Decimal value)
        {
            // -2.5 encodes as -25 and decodes back to -2.5.
            return ReverseCommand(BitConverter.GetBytes((Int16)(value * 10M)));
        }

        private Decimal DecodePid7OutputLimitMin(Byte[] data)
        {
            return (Decimal)BitConverter.ToInt16(ReverseCommand(data), 0) / 10M;
        }

        private Control GetPid7Event1ValueEditor()
        {
            return GetEventValueEditer(this._event1Cell);
        }

        private Boolean ValidatePid7Event1Value(Decimal value)
        {
            // Like every event validator here, it fails whenever the shared event 1 setting is a
            // status event.
            return ValidateScale(value, GetCellValue(-19999, GetEventDecimalPlace(this._event1Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(this._event1Cell.Value))) && !EventTypeExtention.IsStatusEvent(this._event1Cell.Value);
        }

        private Byte[] EncodePid7Event1Value(Decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(this._event1Cell.Value))));
        }

        private Decimal DecodePid7Event1Value(Byte[] data)
        {
            return GetCellValue((Decimal)BitConverter.ToInt16(ReverseCommand(data), 0), GetEventDecimalPlace(this._event1Cell.Value));
        }

        private Control GetPid7Event2ValueEditor()
        {
            return GetEventValueEditer(this._event2Cell);
        }

        private Boolean ValidatePid7Event2Value(Decimal value)
        {
            return ValidateScale(value, GetCellValue(-19999, GetEventDecimalPlace(this._event2Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(this._event2Cell.Value))) && !EventTypeExtention.IsStatusEvent(this._event2Cell.Value);
        }

        private Byte[] EncodePid7Event2Value(Decimal value)
        {
            // Event 2's decimal place is taken from the shared cell on each call.
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(this._event2Cell.Value))));
        }

        private Decimal DecodePid7Event2Value(Byte[] data)
        {
            return GetCellValue((Decimal)BitConverter.ToInt16(ReverseCommand(data), 0), GetEventDecimalPlace(this._event2Cell.Value));
        }

        private Control GetPid7Event3ValueEditor()
        {
            return GetEventValueEditer(this._event3Cell);
        }

        private Boolean ValidatePid7Event3Value(Decimal value)
        {
            return ValidateScale(value, GetCellValue(-19999, GetEventDecimalPlace(this._event3Cell.Value)), GetCellValue(30000, GetEventDecimalPlace(this._event3Cell.Value))) && !EventTypeExtention.IsStatusEvent(this._event3Cell.Value);
        }

        private Byte[] EncodePid7Event3Value(Decimal value)
        {
            // The last encoder follows the same event pattern with _event3Cell. A value and the
            // decimal place used to encode it must both come from that cell's current setting.
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(this._event3Cell.Value))));
        }


    }
}
