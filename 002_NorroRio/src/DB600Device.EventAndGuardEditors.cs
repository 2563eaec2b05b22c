/*
 * Supplies the per-setting callbacks of DB600Device for event values, the SV value and several
 * bounded numeric settings. A creator builds the edit Control, a commissioner says whether a
 * decimal may be accepted, an encoder turns an accepted decimal into bytes and a decoder turns
 * bytes back into a decimal. Encoders pass BitConverter.GetBytes output through ReverseCommand,
 * and decoders pass incoming bytes through ReverseCommand before reading a signed 16-bit value, so
 * each pair uses one byte order. Event settings take their scale from the event type held in the
 * matching event cell, so that type must be current when encoding or decoding.
 */
using System;
using System.Text;
using System.ComponentModel.Design;
using System.Windows.Forms;
using NorroRio.ProjectARC.DB6Series.Properties;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.Recorder;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// DB600シリーズデバイスデータの管理を行います。
    /// </summary>
    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {
        #region Concrete_EventEditer

        /// <summary>
        /// Reads the raw count and scales it by the decimal place of the event type now in
        /// _event3Cell; the computation is the same as in Event3ValueDecoder.
        /// </summary>
        private decimal Event3Decoder(byte[] val)
        {
            var value = (decimal)BitConverter.ToInt16(ReverseCommand(val), 0);
            return GetCellValue(value, GetEventDecimalPlace(_event3Cell.Value));
        }

        /// <summary>
        /// Same creator as Event4ValueEditerCreator; the editor is built from _event4Cell.
        /// </summary>
        private Control Event4EditerCreator()
        {
            return GetEventValueEditer(_event4Cell);
        }

        /// <summary>
        /// Accepts only values between the raw limits -19999 and 30000, both scaled by the event's
        /// decimal place. It refuses every value while the event type in _event4Cell is a status
        /// event, whatever the number.
        /// </summary>
        private bool Event4EditerCommissioner(decimal value)
        {
            return  ValidateScale(
                        value,
                        GetCellValue(-19999, GetEventDecimalPlace(_event4Cell.Value)),
                        GetCellValue(30000, GetEventDecimalPlace(_event4Cell.Value)))
                    && !_event4Cell.Value.IsStatusEvent();
        }

        /// <summary>
        /// Uses the same decimal place as the decoder, so a value written and read back under one
        /// event type keeps its scale. If the event type changes in between, the stored raw number
        /// is read with the new scale.
        /// </summary>
        private byte[] Event4Encoder(decimal value)
        {
            return ReverseCommand(
                BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(_event4Cell.Value))));
        }

        private decimal Event4Decoder(byte[] val)
        {
            var value = (decimal)BitConverter.ToInt16(ReverseCommand(val), 0);
            return GetCellValue(value, GetEventDecimalPlace(_event4Cell.Value));
        }

        #endregion

        #region Concrete_SVValueEditer

        /// <summary>
        /// The range rules live in ValidateBySV. The encoder and decoder below pass true to
        /// GetCommandValue and GetCellValue in place of an event decimal place.
        /// </summary>
        private bool SVValueEditerCommissioner(decimal value)
        {
            return ValidateBySV(value);
        }

        private byte[] SVValueEncoder(decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes(GetCommandValue(value, true)));
        }

        private decimal SVValueDecoder(byte[] val)
        {
            return GetCellValue((decimal)BitConverter.ToInt16(ReverseCommand(val), 0), true);
        }

        #endregion

        #region Concrete_Guard0to999

        /// <summary>
        /// Editor bounds are passed maximum first, 999.9 then 0.0, while ValidateScale in the
        /// commissioner takes the minimum first.
        /// </summary>
        private Control Guard0to999EditerCreator()
        {
            return this.GetNumericEditor<decimal>(3, 1, 999.9m, 0.0m);
        }

        private bool Guard0to999EditerCommissioner(decimal value)
        {
            return ValidateScale(value, 0.0m, 999.9m);
        }

        /// <summary>
        /// Stores tenths, so 12.3 becomes 123 before the bytes are taken. The decimal-to-short cast
        /// truncates toward zero, so 12.35 is also stored as 123; the maximum 999.9 gives 9999,
        /// well inside the short range.
        /// </summary>
        private byte[] Guard0to999Encoder(decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes((short)(value * 10.0m)));
        }

        /// <summary>
        /// Divides the raw count by 10, so raw 123 reads back as 12.3.
        /// </summary>
        private decimal Guard0to999Decoder(byte[] val)
        {
            return (decimal)BitConverter.ToInt16(ReverseCommand(val), 0) / 10.0m;
        }

        #endregion

        #region Concrete_Guard0to9999

        private Control Guard0to9999EditerCreator()
        {
            return this.GetNumericEditor<short>(4, 0, 9999.0m, 0.0m);
        }

        private bool Guard0to9999EditerCommissioner(decimal value)
        {
            return ValidateScale(value, 0.0m, 9999.0m);
        }

        /// <summary>
        /// Stores whole numbers only: the cast drops any fraction, so 12.7 is written as 12; the
        /// maximum 9999 fits in a short.
        /// </summary>
        private byte[] Guard0to9999Encoder(decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes((short)value));
        }

        /// <summary>
        /// The Int16 converts to decimal implicitly, with no scaling.
        /// </summary>
        private decimal Guard0to9999Decoder(byte[] val)
        {
            return BitConverter.ToInt16(ReverseCommand(val), 0);
        }

        #endregion

        #region Concrete_Guard0to9999_ByOutput2Zero

        /// <summary>
        /// Same bounds, checks and byte format as the Guard0to9999 group.
        /// </summary>
        private Control Guard0to9999_ByOutput2ZeroEditerCreator()
        {
            return this.GetNumericEditor<short>(4, 0, 9999.0m, 0.0m);
        }

        private bool Guard0to9999_ByOutput2ZeroEditerCommissioner(decimal value)
        {
            return ValidateScale(value, 0.0m, 9999.0m);
        }

        private byte[] Guard0to9999_ByOutput2ZeroEncoder(decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes((short)value));
        }

        private decimal Guard0to9999_ByOutput2ZeroDecoder(byte[] val)
        {
            return BitConverter.ToInt16(ReverseCommand(val), 0);
        }

        #endregion

        #region Concrete_GuardOutputLimi8Min

        /// <summary>
        /// Range is 0.0 to 105.0 in tenths, so encoding 105.0 gives raw 1050.
        /// </summary>
        private Control GuardOutputLimi8MinEditerCreator()
        {
            return this.GetNumericEditor<decimal>(3, 1, 105.0m, 0.0m);
        }

        /// <summary>
        /// Besides the range check, ValidateScaleRelationNormal gets the current value of
        /// _outputLimi8MinCell first and the candidate second.
        /// </summary>
        private bool GuardOutputLimi8MinEditerCommissioner(decimal value)
        {
            return ValidateScale(value, 0.0m, 105.0m)
                   && ValidateScaleRelationNormal((decimal)_outputLimi8MinCell.GetValue(), value);
        }

        private byte[] GuardOutputLimi8MinEncoder(decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes((short)(value * 10.0m)));
        }

        private decimal GuardOutputLimi8MinDecoder(byte[] val)
        {
            return (decimal)BitConverter.ToInt16(ReverseCommand(val), 0) / 10.0m;
        }

        #endregion

        #region Concrete_GuardOutputLimi8Max

        /// <summary>
        /// This editor allows negatives down to -5.0, which is raw -50 in tenths, and the signed
        /// short holds it.
        /// </summary>
        private Control GuardOutputLimi8MaxEditerCreator()
        {
            return this.GetNumericEditor<decimal>(3, 1, 100.0m, -5.0m);
        }

        /// <summary>
        /// Here the candidate goes first and the current value of _outputLimi8MaxCell second, the
        /// reverse of the order used in the Min check.
        /// </summary>
        private bool GuardOutputLimi8MaxEditerCommissioner(decimal value)
        {
            return ValidateScale(value, -5.0m, 100.0m)
                   && ValidateScaleRelationNormal(value, (decimal)_outputLimi8MaxCell.GetValue());
        }

        private byte[] GuardOutputLimi8MaxEncoder(decimal value)
        {
            return ReverseCommand(BitConverter.GetBytes((short)(value * 10.0m)));
        }

        private decimal GuardOutputLimi8MaxDecoder(byte[] val)
        {
            return (decimal)BitConverter.ToInt16(ReverseCommand(val), 0) / 10.0m;
        }

        #endregion

        #region Concrete_Event1EditerCreator

        /// <summary>
        /// The Event1 to Event3 groups repeat the Event4 methods above with their own cells: an
        /// event-value editor, a scaled range check that also fails for status events, and an
        /// encoder and decoder using the same decimal place.
        /// </summary>
        private Control Event1EditerCreator()
        {
            return GetEventValueEditer(_event1Cell);
        }

        private bool Event1EditerCommissioner(decimal value)
        {
            return  ValidateScale(
                        value,
                        GetCellValue(-19999, GetEventDecimalPlace(_event1Cell.Value)),
                        GetCellValue(30000, GetEventDecimalPlace(_event1Cell.Value)))
                    && !_event1Cell.Value.IsStatusEvent();
        }

        private byte[] Event1Encoder(decimal value)
        {
            return ReverseCommand(
                BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(_event1Cell.Value))));
        }

        private decimal Event1Decoder(byte[] val)
        {
            var value = (decimal)BitConverter.ToInt16(ReverseCommand(val), 0);
            return GetCellValue(value, GetEventDecimalPlace(_event1Cell.Value));
        }

        #endregion

        #region Concrete_Event2EditerCreator

        /// <summary>
        /// Built from _event2Cell, so the editor follows that cell's event type.
        /// </summary>
        private Control Event2EditerCreator()
        {
            return GetEventValueEditer(_event2Cell);
        }

        private bool Event2EditerCommissioner(decimal value)
        {
            return  ValidateScale(
                        value,
                        GetCellValue(-19999, GetEventDecimalPlace(_event2Cell.Value)),
                        GetCellValue(30000, GetEventDecimalPlace(_event2Cell.Value)))
                    && !_event2Cell.Value.IsStatusEvent();
        }

        private byte[] Event2Encoder(decimal value)
        {
            return ReverseCommand(
                BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(_event2Cell.Value))));
        }

        private decimal Event2Decoder(byte[] val)
        {
            var value = (decimal)BitConverter.ToInt16(ReverseCommand(val), 0);
            return GetCellValue(value, GetEventDecimalPlace(_event2Cell.Value));
        }

        #endregion

        #region Concrete_Event3EditerCreator

        /// <summary>
        /// Built from _event3Cell; it pairs with Event3ValueDecoder below and Event3Decoder above.
        /// </summary>
        private Control Event3EditerCreator()
        {
            return GetEventValueEditer(_event3Cell);
        }

        private bool Event3EditerCommissioner(decimal value)
        {
            return  ValidateScale(
                        value,
                        GetCellValue(-19999, GetEventDecimalPlace(_event3Cell.Value)),
                        GetCellValue(30000, GetEventDecimalPlace(_event3Cell.Value)))
                    && !_event3Cell.Value.IsStatusEvent();
        }

        private byte[] Event3Encoder(decimal value)
        {
            return ReverseCommand(
                BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(_event3Cell.Value))));
        }

        /// <summary>
        /// Same computation as Event3Decoder.
        /// </summary>
        private decimal Event3ValueDecoder(byte[] val)
        {
            var value = (decimal)BitConverter.ToInt16(ReverseCommand(val), 0);
            return GetCellValue(value, GetEventDecimalPlace(_event3Cell.Value));
        }

        #endregion

        #region Concrete_Event4EditerCreator

        /// <summary>
        /// The Event4Value methods repeat the Event4 creator, commissioner, encoder and decoder
        /// above with identical code.
        /// </summary>
        private Control Event4ValueEditerCreator()
        {
            return GetEventValueEditer(_event4Cell);
        }

        private bool Event4ValueEditerCommissioner(decimal value)
        {
            return  ValidateScale(
                        value,
                        GetCellValue(-19999, GetEventDecimalPlace(_event4Cell.Value)),
                        GetCellValue(30000, GetEventDecimalPlace(_event4Cell.Value)))
                    && !_event4Cell.Value.IsStatusEvent();
        }

        private byte[] Event4ValueEncoder(decimal value)
        {
            return ReverseCommand(
                BitConverter.GetBytes(GetCommandValue(value, GetEventDecimalPlace(_event4Cell.Value))));
        }

        private decimal Event4ValueDecoder(byte[] val)
        {
            var value = (decimal)BitConverter.ToInt16(ReverseCommand(val), 0);
            return GetCellValue(value, GetEventDecimalPlace(_event4Cell.Value));
        }

        #endregion

        #region Concrete_GuardFeedBackZero

        /// <summary>
        /// Editor bounds are 105.0 at the top and -4.9 at the bottom, matching the commissioner's
        /// range.
        /// </summary>
        private Control GuardFeedBackZeroEditerCreator()
        {
            return this.GetNumericEditor<decimal>(3, 1, 105.0m, -4.9m);
        }

        /// <summary>
        /// All three conditions must hold: the value is in range, the first adjustment output is
        /// OnOffServo, and ValidateScaleRelationNormal accepts the current _feedBackZeroCell value
        /// first with the candidate second. With any other output type, every value is refused.
        /// </summary>
        private bool GuardFeedBackZeroEditerCommissioner(decimal value)
        {
            return ValidateScale(value, -4.9m, 105.0m)
                   && _adjustment1 == AdjustmentOutputType.OnOffServo
                   && ValidateScaleRelationNormal((decimal)_feedBackZeroCell.GetValue(), value);
        }

        #endregion

        #region Concrete_GuardFeedBackDiff

        private Control GuardFeedBackDiffEditerCreator()
        {
            return this.GetNumericEditor<decimal>(3, 1, -0.1m, -100.0m);
        }

        /// <summary>
        /// Only negative values pass: the range -100.0 to -0.1 excludes zero and every positive
        /// number, and the editor gets the same limits.
        /// </summary>
        private bool GuardFeedBackDiffEditerCommissioner(decimal value)
        {
            return ValidateScale(value, -100.0m, -0.1m);
        }

        #endregion

        #region Concrete_GuardInputCorrectionRatio

        private Control GuardInputCorrectionRatioCreator()
        {
            return this.GetNumericEditor<decimal>(3, 1, -0.1m, -100.0m);
        }

        /// <summary>
        /// Same range as the feedback difference, and refused whenever the second adjustment output
        /// is Non.
        /// </summary>
        private bool GuardInputCorrectionRatioCommissioner(decimal value)
        {
            return ValidateScale(value, -100.0m, -0.1m) && _adjustment2 != AdjustmentOutputType.Non;
        }

        #endregion

        #region Concrete_GuardTouchSwitchInputCorrectionRatio

        private Control GuardTouchSwitchInputCorrectionRatioCreator()
        {
            return this.GetNumericEditor<decimal>(3, 1, 100.0m, -99.9m);
        }

        /// <summary>
        /// The range is -99.9 to 100.0, and a value is accepted only while _remoteInputType reports
        /// a remote input through HasRemoteInput.
        /// </summary>
        private bool GuardTouchSwitchInputCorrectionRatioCommissioner(decimal value)
        {
            return  ValidateScale(value, -99.9m, 100.0m) &&
                    _remoteInputType.HasRemoteInput();
        }

        #endregion
    }
}
