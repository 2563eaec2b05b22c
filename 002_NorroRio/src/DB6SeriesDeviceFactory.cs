/*
 * Checks 14-character DB6 series model codes and turns valid ones into device objects. Create
 * calls ValidateCode, which checks the length and the three-character prefix and then hands the
 * code to ValidateDB600Code. That method maps each of the eleven following characters to an enum
 * value through FindValue, then applies rules that tie fields together, such as what the size
 * field permits. Validation returns true or false and puts the text of the first failed rule in
 * its out message. GetWizard and the device lists key on the name "DB600", while validation and
 * Create key on the code prefix "DB6".
 */
using System;
using System.Collections.Generic;

using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// Holds no state, so one instance can serve any number of calls in any order.
    /// </summary>
    public class DB6SeriesDeviceFactory : IDeviceFactory
    {
        /// <summary>
        /// Key of the supported-device dictionary and the name GetWizard matches; it differs from
        /// the three-character prefix below.
        /// </summary>
        private const string DB600Name = "DB600";
        /// <summary>
        /// The first three characters of a model code must equal this; a 14-character code
        /// beginning "DB7" fails at the prefix check.
        /// </summary>
        private const string DB600Code = "DB6";

        public DB6SeriesDeviceFactory()
        {
        }

        /// <summary>
        /// Lấy ra danh sách loại thiết bị có thể sử dụng trên phần mềm
        /// </summary>
        /// <returns></returns>
        public IDictionary<string, DeviceType> GetSupportedDevices()
        {
            // A new dictionary is built on every call, so a caller that edits the returned map
            // does not change later results.
            return new Dictionary<string, DeviceType>()
            { 
                { DB600Name, DeviceType.DB6Series }
            };
        }

        /// <summary>
        /// Lấy ra danh sách đối tượng thiết bị chức năng cấu hình
        /// </summary>
        /// <returns></returns>
        public IDictionary<string, DeviceType> GetConfigureDevices()
        {
            // Configuration offers exactly the same device names as the supported list, again in a
            // freshly built dictionary.
            return GetSupportedDevices();
        }

        /// <summary>
        /// Lấy đối tượng cung cấp chức năng wizard để tạo mới thiết bị
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public IWizard GetWizard(string device)
        {
            // A string switch matches exactly and with case, so "db600" or "DB6" gets no wizard,
            // and a null name falls to default.
            switch (device)
            {
                case DB600Name: return new DB600Wizard();
                default:
                    break;
            }
            // Callers receive null for any unmatched name and must check for it.
            return null;
        }

        /// <summary>
        /// Validate mã model DB trả về kết quả [đúng/sai] và và tên của DB tương ứng sau khi validate
        /// </summary>
        /// <param name="modelCode">Chứa model</param>
        /// <returns>true = đúng, false = sai</returns>
        public bool ValidateCode(string modelCode, out string message)
        {
            ///
            /// 1. Model code Device 6 series
            /// 2. Model code Device khác
            /// 3. Model code sai format
            /// 

            bool result = true;
            // Assigned before any check so the out parameter is set on every path; it stays empty
            // when the code passes.
            message = string.Empty;

            // Only the exact length is tested here; a 13-character code fails with the general
            // format message. The reads at positions 3 to 13 later rely on this length to stay in
            // range, and modelCode must not be null since Length is read directly.
            if (modelCode.Length == 14)
            {
                // DB6 -  model của thiết bị
                string deviceCode = modelCode.Substring(0, 3);
                // Because deviceCode and the prefix both have three characters, Contains here is
                // true only when they are equal.
                if (result && !deviceCode.Contains(DB600Code))
                {
                    result = false;
                    message = Resources.DB6SeriesDeviceFactory_IsNotFormatCodeOfDBSeries;
                }

                if (result)
                {
                    // Each prefix is dispatched to its own validator; only the DB6 prefix has one.
                    switch (deviceCode)
                    {
                        case DB600Code:
                            // The validator overwrites message, leaving it empty when every field
                            // and rule passes.
                            result = ValidateDB600Code(modelCode, out message);
                            break;
                        default:
                            result = false;
                            break;
                    }
                }
            }
            else
            {
                result = false;
                message = Resources.DB6SeriesDeviceFactory_InvalidFormatCode;
            }

            return result;
        }

        /// <summary>
        /// Tạo mới đối tượng thiết bị chức năng run
        /// </summary>
        /// <param name="modelCode"></param>
        /// <returns></returns>
        public IDevice Create(string modelCode)
        {
            // Stays null when validation fails or the prefix has no device type, so callers must
            // check the result.
            IDevice device = null;
            string message = string.Empty;

            // The validation message is discarded here; a caller that needs the reason has to call
            // ValidateCode itself.
            if (ValidateCode(modelCode, out message))
            {
                // ValidateCode has already required 14 characters, so taking the first three
                // cannot go out of range.
                string deviceCode = modelCode.Substring(0, 3);
                switch (deviceCode)
                {
                    // The whole 14-character code is passed to the device, not just the prefix.
                    case DB600Code: device = new DB600Device(modelCode); break;
                    default:
                        break;
                }
            }

            return device;
        }

        /// <summary>
        /// Fields are read by zero-based position: index 3 is the fourth character, through index
        /// 13 for the fourteenth. Every lookup runs even after a failure, but each check starts
        /// with result, so message keeps the first failing rule. For example, a code whose fourth
        /// character matches no size code reports the size message even if later characters are
        /// also bad.
        /// </summary>
        private bool ValidateDB600Code(string modelCode, out string message)
        {
            bool result = true;
            message = string.Empty;

            #region Xác thực trường thứ 4
            // FindValue compares the whole one-character substring with each GetCode string, so a
            // value is matched only if its code is exactly that character.
            ModelSizeType? size = FindValue<ModelSizeType>(modelCode.Substring(3, 1), r => r.GetCode());
            if (result && !size.HasValue)
            {
                result = false;
                message = Resources.DB6SeriesDeviceFactory_InvalidFormatCodeOfSize;
            }
            #endregion

            #region Xác thực trường thứ 5
            ControlAlgorithmType? algorithmType = FindValue<ControlAlgorithmType>(modelCode.Substring(4, 1), r => r.GetCode());
            if (result && !algorithmType.HasValue)
            {
                result = false;
                message = Resources.DB6SeriesDeviceFactory_InvalidFormatCodeOfAlgorithmType;
            }
            #endregion

            #region Xác thực trường thứ 6
            // Position 6 must decode and must not be Non, so adjustment output 1 is always
            // required.
            AdjustmentOutputType? adjustmentOutput1 = FindValue<AdjustmentOutputType>(modelCode.Substring(5, 1), r => r.GetCode());
            if (result)
            {
                if (!adjustmentOutput1.HasValue || adjustmentOutput1.Value == AdjustmentOutputType.Non)
                {
                    result = false;
                    message = Resources.DB6SeriesDeviceFactory_InvalidFormatCodeOfAdjustmentOutput1;
                }
            }
            #endregion

            #region Xác thực trường thứ 7
            // Position 7 may be Non, but OnOffServo is not allowed for adjustment output 2.
            AdjustmentOutputType? adjustmentOutput2 = FindValue<AdjustmentOutputType>(modelCode.Substring(6, 1), r => r.GetCode());
            if (result)
            {
                if (!adjustmentOutput2.HasValue || adjustmentOutput2.Value == AdjustmentOutputType.OnOffServo)
                {
                    result = false;
                    message = Resources.DB6SeriesDeviceFactory_InvalidFormatCodeOfAdjustmentOutput2;
                }
            }
            #endregion

            #region Xác thực trường thứ 8
            CommInterfaceType? commInterface = FindValue<CommInterfaceType>(modelCode.Substring(7, 1), r => r.GetCode());
            if (result && !commInterface.HasValue)
            {
                result = false;
                message = Resources.DB6SeriesDeviceFactory_InvalidFormatCodeOfCommunicationInterface;
            }
            #endregion

            #region Xác thực trường thứ 9
            TransmissionOutputType? transmissionOutput = FindValue<TransmissionOutputType>(modelCode.Substring(8, 1), r => r.GetCode());
            if (result && !transmissionOutput.HasValue)
            {
                result = false;
                message = Resources.DB6SeriesDeviceFactory_InvalidFormatCodeOfTransmissionOutputSignal;
            }
            #endregion

            #region Xác thực trường thứ 10
            RemoteInputType? remoteOutput = FindValue<RemoteInputType>(modelCode.Substring(9, 1), r => r.GetCode());
            if (result && !remoteOutput.HasValue)
            {
                result = false;
                message = Resources.DB6SeriesDeviceFactory_InvalidFormatCodeOfRemoteOutputSignal;
            }
            #endregion

            #region Xác thực trường thứ 11
            ProgramType? program = FindValue<ProgramType>(modelCode.Substring(10, 1), r => r.GetCode());
            if (result && !program.HasValue)
            {
                result = false;
                message = Resources.DB6SeriesDeviceFactory_InvalidFormatCodeOfProgramFanction;
            }
            #endregion

            #region Xác thực trường thứ 12
            EventOutputType? eventOutput = FindValue<EventOutputType>(modelCode.Substring(11, 1), r => r.GetCode());
            if (result && !eventOutput.HasValue)
            {
                result = false;
                message = Resources.DB6SeriesDeviceFactory_InvalidFormatCodeOfEventOutput;
            }
            #endregion

            #region Xác thực trường thứ 13
            OptionType? option = FindValue<OptionType>(modelCode.Substring(12, 1), r => r.GetCode());
            if (result && !option.HasValue)
            {
                result = false;
                message = Resources.DB6SeriesDeviceFactory_InvalidFormatCodeOfWaterproof;
            }
            #endregion

            #region Xác thực trường thứ 14
            PowerVoltage? powerVoltage = FindValue<PowerVoltage>(modelCode.Substring(13, 1), r => r.GetCode());
            if (result && !powerVoltage.HasValue)
            {
                result = false;
                message = Resources.DB6SeriesDeviceFactory_InvalidFormatCodeOfPowervoltage;
            }
            #endregion

            #region Validate Transverse
            // Validate with adjustment output 1 (Loại cứng) - 48 x 48 size
            if (result && size.Value == ModelSizeType.Size_3 && adjustmentOutput1.Value == AdjustmentOutputType.OnOffServo)
            {
                // Every rule from here on tests result before reading .Value, and that order
                // matters: result is still true only when every field decoded, while .Value on an
                // empty nullable throws InvalidOperationException. The Size_3 rules reject an
                // OnOffServo first output, three serial interface choices, any transmission or
                // remote signal, and the All event output.
                result = false;
                message = Resources.DB6SeriesDeviceFactory_NotMeetSelectConditionOfAdjustmentOutput1_48x48;
            }

            // Validate with comunication interface - 48 x 48 size
            if (result && size.Value == ModelSizeType.Size_3)
            {
                if (commInterface.Value == CommInterfaceType.Serial422_Input5
                    || commInterface.Value == CommInterfaceType.Serial422_Output5
                    || commInterface.Value == CommInterfaceType.Serial485_Output5)
                {
                    result = false;
                    message = Resources.DB6SeriesDeviceFactory_NotMeetSelectConditionOfComInterface_48x48;
                }
            }

            // Validate with transmission output - 48 x 48 size
            if (result)
            {
                if (size == ModelSizeType.Size_3 && transmissionOutput.Value != TransmissionOutputType.Non)
                {
                    result = false;
                    message = Resources.DB6SeriesDeviceFactory_CanNotSelectTransmissionSignal_48x48;
                }
            }

            // Validate with transmission output - 72 x 72 size
            if (size == ModelSizeType.Size_5)
            {
                // With Size_5, an OnOffServo first output rules out the four transmission choices
                // named with Output2; for example Size_5, OnOffServo and Output2 fails with the
                // transmission message.
                if (result && adjustmentOutput1.Value == AdjustmentOutputType.OnOffServo)
                {
                    if (transmissionOutput.Value == TransmissionOutputType.Signal0_10V_Output2
                        || transmissionOutput.Value == TransmissionOutputType.Signal0_1V_Output2
                        || transmissionOutput.Value == TransmissionOutputType.Signal4_20mA_Output2
                        || transmissionOutput.Value == TransmissionOutputType.Output2)
                    {
                        result = false;
                        message = Resources.DB6SeriesDeviceFactory_NotMeetSelectConditionOfTransmissionOutputsignal;
                    }
                }
            }

            // Validate with remote output - 48 x 48 size
            if (result)
            {
                if (size == ModelSizeType.Size_3 && remoteOutput.Value != RemoteInputType.Non)
                {
                    result = false;
                    message = Resources.DB6SeriesDeviceFactory_CanNotSelectRemoteSignalIn_48x48;
                }
            }

            // Validate with event output - 48 x 48 size
            if (result && size.Value == ModelSizeType.Size_3 && eventOutput.Value == EventOutputType.All)
            {
                result = false;
                message = Resources.DB6SeriesDeviceFactory_NotMeetSelectConditionOfEventOutput_48x48;
            }
            #endregion

            #region Xác thực kết thúc theo điều kiện
            // A second adjustment output other than Non is accepted only when the first is not
            // OnOffServo.
            if (result && adjustmentOutput2.Value != AdjustmentOutputType.Non && adjustmentOutput1.Value == AdjustmentOutputType.OnOffServo)
            {
                result = false;
                message = Resources.DB6SeriesDeviceFactory_NotMeetSelectConditionOfAdjustmentOutput2;
            }

            // When the event output is All, the remote input choices named with Input2 are limited
            // by size. Size_3 never gets here, because All was already rejected for it.
            if (result && eventOutput.Value == EventOutputType.All)
            {
                if (size.Value == ModelSizeType.Size_7)
                {
                    if (remoteOutput.Value == RemoteInputType.Signal0_10V_Input2
                        || remoteOutput.Value == RemoteInputType.Signal0_1V_Input2
                        || remoteOutput.Value == RemoteInputType.Signal4_20mA_Input2
                        || remoteOutput.Value == RemoteInputType.Input2)
                    {
                        result = false;
                        message = Resources.DB6SeriesDeviceFactory_NotMeetSelectConditionOfRemoteOutputSignal;
                    }
                }
                else if (size.Value == ModelSizeType.Size_5)
                {
                    // The first output cannot be Non at this point, because position 6 rejected
                    // it. So the left group reduces to a non-OnOffServo first output with
                    // Signal0_10V_Input2, while the other three Input2 choices fail for Size_5
                    // whatever the outputs are.
                    if ((adjustmentOutput1.Value != AdjustmentOutputType.Non
                            && adjustmentOutput1.Value != AdjustmentOutputType.OnOffServo
                            && remoteOutput.Value == RemoteInputType.Signal0_10V_Input2)
                        || (remoteOutput.Value == RemoteInputType.Signal0_1V_Input2
                            || remoteOutput.Value == RemoteInputType.Signal4_20mA_Input2
                            || remoteOutput.Value == RemoteInputType.Input2))
                    {
                        result = false;
                        message = Resources.DB6SeriesDeviceFactory_NotMeetSelectConditionOfRemoteOutputSignal;
                    }
                }
            }
            #endregion

            #region Xác thực thủ công

            if (result && eventOutput.Value == EventOutputType.All)
            {
                // The All event output also needs at least one adjustment output set to OnOffPulse
                // or SSR; if neither is, the else branch rejects the code.
                if (adjustmentOutput1.Value == AdjustmentOutputType.OnOffPulse
                    || adjustmentOutput1.Value == AdjustmentOutputType.SSR
                    || adjustmentOutput2.Value == AdjustmentOutputType.OnOffPulse
                    || adjustmentOutput2.Value == AdjustmentOutputType.SSR)
                {
                    // With such an output, the remote input must be Non or one of the three plain
                    // signals; any Input2 choice, or any other value, fails with the event output
                    // message.
                    if (remoteOutput.Value != RemoteInputType.Signal0_10V
                        && remoteOutput.Value != RemoteInputType.Signal0_1V
                        && remoteOutput.Value != RemoteInputType.Signal4_20mA
                        && remoteOutput.Value != RemoteInputType.Non)
                    {
                        result = false;
                        message = Resources.DB6SeriesDeviceFactory_NotMeetSelectConditionOfEventOutput;
                    }
                }
                else
                {
                    result = false;
                    message = Resources.DB6SeriesDeviceFactory_NotMeetSelectConditionOfEventOutput;
                }
            }
            #endregion

            // True only when every field decoded and no rule cleared result.
            return result;
        }

        /// <summary>
        /// Reports whether any value's code appears anywhere inside typeCode, a substring test
        /// rather than the exact match FindValue uses.
        /// </summary>
        private bool Contains<T>(string typeCode, Func<T, string> converter)
        {
            bool result = false;
            foreach (T item in Enum.GetValues(typeof(T)))
            {
                if (typeCode.Contains(converter.Invoke(item)))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        private T? FindValue<T>(string typeCode, Func<T, string> converter) where T : struct
        {
            T? result = null;
            // Values are visited in Enum.GetValues order and the first match wins, so if two
            // values share a code, the one earlier in that order is returned.
            foreach (T item in Enum.GetValues(typeof(T)))
            {
                if (typeCode.Equals(converter.Invoke(item)))
                {
                    result = item;
                    break;
                }
            }
            // Null means no value of T has a code equal to typeCode.
            return result;
        }
    }
}
