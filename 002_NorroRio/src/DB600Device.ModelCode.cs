/*
 * Handles the device's model code and the decimal scale of its cell values. Two validators compare
 * a given code with ModelCode: one by an exact or variant match, one by the first three characters
 * only. Initialize reads single characters at positions 3 to 11 of ModelCode and maps each to an
 * enum by its GetCode value; the results are the variation fields that GetCsv in the other part
 * reads to pick sections. The three UpdateCellValue_ methods share one pattern: save the old
 * "F<n>" display format, set a new one, then multiply or divide the stored decimal by ten to the
 * power of the digit difference, so the number keeps its digits while the decimal point moves.
 */
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.Controls.ThreeStateTreeView;
using NorroRio.ProjectARC.Extentions;
using NorroRio.ProjectARC.Recorder;
using System;

namespace NorroRio.ProjectARC.DB6Series
{
    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {
        /// <summary>
        /// Set by Initialize from ModelCode characters 3, 5 and 11 respectively.
        /// </summary>
        private ModelSizeType _modelSize;
        private AdjustmentOutputType _adjustment1 = AdjustmentOutputType.Non;
        private EventOutputType _eventout = EventOutputType.Non;

        /// <summary>
        /// 表示名を取得・設定します。
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// 現在動作中のパラメータが存在する事を示す値を取得します。
        /// </summary>
        public bool HasRunningParameter
        {
            // Always true, whatever the device state.
            get { return true; }
        }

        /// <summary>
        /// 品番が一致しているかを判定検証します。
        /// </summary>
        /// <param name="model">検証したい品番</param>
        /// <returns>判定結果</returns>
        public bool ValidateMatchModelCode(string model)
        {
            // An exact match wins at once. Otherwise a variant match is tried, but only when both
            // codes are longer than 6 characters.
            var result = (ModelCode == model);
            if (result == false)
            {
                // Each code splits into a 4-character head, a 1-character fifth position and the
                // rest. The codes match only if heads and tails are equal and other/own fifth
                // characters are 0/1 or Z/2. So own "ABCD1EFG" matches other "ABCD0EFG", but not
                // the other way round.
                if (ModelCode.Length > 6 && model.Length > 6)
                {
                    var ownHead = ModelCode.Substring(0, 4);
                    var ownAlgorithm = ModelCode.Substring(4, 1);
                    var ownTail = ModelCode.Substring(5, ModelCode.Length - 5);
                    var otherHead = model.Substring(0, 4);
                    var otherAlgorithm = model.Substring(4, 1);
                    var otherTail = model.Substring(5, model.Length - 5);

                    // 0 と 1 、Z と 2 は同一機種
                    var eqVariantModel = (otherAlgorithm == "0" && ownAlgorithm == "1") ||
                                         (otherAlgorithm == "Z" && ownAlgorithm == "2");

                    // 機種の5桁目1,2は同じ機種として判定する
                    result = ownHead == otherHead && eqVariantModel && ownTail == otherTail;
                }
            }
            return result;
        }

        /// <summary>
        /// 読み取り可能な機器かどうかを判定検証します。
        /// </summary>
        /// <param name="model">検証したい品番</param>
        /// <returns>判定結果</returns>
        public bool ValidateReadableModelCode(string model)
        {
            // Returns false for a null or empty model, or one of 3 characters or fewer. Otherwise
            // the first three characters of each code are compared ignoring case under the current
            // culture.
            var result = false;
            if (String.IsNullOrEmpty(model) == false)
            {
                if (model.Length > 3)
                {
                    var ownDeviceCode = ModelCode.Substring(0, 3);
                    var otherDeviceCode = model.Substring(0, 3);
                    result = ownDeviceCode.Equals(otherDeviceCode, StringComparison.CurrentCultureIgnoreCase);
                }
            }
            return result;
        }

        /// <summary>
        /// 現在データ処理中である事を示す値を取得します。
        /// </summary>
        public bool IsReading { get; set; }
        /// <summary>
        /// 現在サーバに対する書き込み処理中である事を示す値を取得します。
        /// </summary>
        public bool IsWriting { get; set; }

        /// <summary>
        /// バリエーション情報を初期化します。
        /// </summary>
        private void Initialize(string modelCode)
        {
            // ModelCode must be at least 12 characters, or Substring throws. The modelCode
            // parameter is not read; ModelCode is used instead.
            _modelSize = ModelCode.Substring(3, 1).GetEnumItem<ModelSizeType, string>(
                (r) => r.GetCode());
            // Positions 4 to 11 give, in order: algorithm, two adjustment outputs, comm interface,
            // transmission output, remote input, program type and event output.
            _algorithm = ModelCode.Substring(4, 1).GetEnumItem<ControlAlgorithmType, string>(
               (r) => r.GetCode());

            _adjustment1 = ModelCode.Substring(5, 1).GetEnumItem<AdjustmentOutputType, string>(
               (r) => r.GetCode());
            _adjustment2 = ModelCode.Substring(6, 1).GetEnumItem<AdjustmentOutputType, string>(
               (r) => r.GetCode());

            _commInterfaceType = ModelCode.Substring(7, 1).GetEnumItem<CommInterfaceType, string>(
               (r) => r.GetCode());

            _transmissionOutputType = ModelCode.Substring(8, 1).GetEnumItem<TransmissionOutputType, string>(
               (r) => r.GetCode());
            _remoteInputType = ModelCode.Substring(9, 1).GetEnumItem<RemoteInputType, string>(
               (r) => r.GetCode());

            _programType = ModelCode.Substring(10, 1).GetEnumItem<ProgramType, string>(
               (r) => r.GetCode());
            _eventout = ModelCode.Substring(11, 1).GetEnumItem<EventOutputType, string>(
               (r) => r.GetCode());
        }

        /// <summary>
        /// The new number of decimal places comes from svPointCell's value when it is a short, and
        /// is 1 otherwise.
        /// </summary>
        private void UpdateCellValue_FromSvPoint(IConfigDataCell targetCell,  IConfigDataCell svPointCell)
        {
            short? updatePoint = svPointCell.GetValue() as short?;
            
            //DataGridViewのセルに書かれたDisplayFormatに対応させます。
            string displayFormat = targetCell.DisplayFormat;
            // The new format is set before the value check below, so it changes even when the
            // value is left as it is.
            targetCell.DisplayFormat = String.Format("F{0}",(updatePoint ?? 1));

            decimal? targetPointValue = targetCell.GetValue() as decimal?;
            // The value is rescaled only when it is a decimal and the old format had at least two
            // characters, such as "F2".
            if (targetPointValue.HasValue == true && String.IsNullOrEmpty(displayFormat) == false && displayFormat.Length >= 2)
            {
                try
                {
                    // The digits after the format's first character give the old place count. A
                    // parse failure is swallowed, which leaves the new format in place with the
                    // value unchanged.
                    var displayPoint = short.Parse(displayFormat.Substring(1, displayFormat.Length - 1));
                    // Example: old F2 and new F1 give a difference of 1, so 12.34 is multiplied by
                    // 10 to give 123.4. Old F1 and new F3 give -2, so 123.4 is divided by 100 to
                    // give 1.234.
                    var dispToPointDif = displayPoint - (updatePoint ?? 1);

                    // Math.Pow returns a double, which is cast to decimal before the multiply or
                    // divide.
                    var powDif = Math.Pow(10, Math.Abs(dispToPointDif));
                    var targetValue = new decimal(0);
                    if (dispToPointDif >= 0)
                    {
                        targetValue = targetPointValue.Value * (decimal)powDif;
                    }
                    else
                    {
                        targetValue = targetPointValue.Value / (decimal)powDif;
                    }
                    targetCell.SetValue(targetValue);

                }
                catch (Exception) { }
            }

        }

        /// <summary>
        /// Works like UpdateCellValue_FromSvPoint, but the place count comes from
        /// GetDeadZoneDecimalPlace for the event cell's EventType, and is 1 when the cell holds no
        /// EventType.
        /// </summary>
        private void UpdateCellValue_FromDeadZoneSvPoint(IConfigDataCell targetCell, IConfigDataCell eventCell)
        {
            //イベント１のタイプに依存してイベントの小数桁が決定される
            EventType? eventType = eventCell.GetValue() as EventType?;
            int decimalSize = eventType.HasValue ? GetDeadZoneDecimalPlace(eventType.Value) : 1;

            string displayFormat = targetCell.DisplayFormat;
            
            //DataGridViewのセルに書かれたDisplayFormatに対応させます。
            targetCell.DisplayFormat = String.Format("F{0}", decimalSize);

            decimal? targetPointValue = targetCell.GetValue() as decimal?;
            if (targetPointValue.HasValue == true && String.IsNullOrEmpty(displayFormat) == false && displayFormat.Length >= 2)
            {
                try
                {
                    var displayPoint = short.Parse(displayFormat.Substring(1, displayFormat.Length - 1));
                    // A positive difference multiplies the value and a negative one divides it,
                    // exactly as in UpdateCellValue_FromSvPoint.
                    var dispToPointDif = displayPoint - decimalSize;

                    var powDif = Math.Pow(10, Math.Abs(dispToPointDif));
                    var targetValue = new decimal(0);
                    if (dispToPointDif >= 0)
                    {
                        targetValue = targetPointValue.Value * (decimal)powDif;
                    }
                    else
                    {
                        targetValue = targetPointValue.Value / (decimal)powDif;
                    }
                    targetCell.SetValue(targetValue);

                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// The same rescale, with the new place count passed in directly. Example: going from F0 to
        /// F2 gives a difference of -2, so 1234 becomes 12.34.
        /// </summary>
        private void UpdateCellValue_FromTargetPoint(IConfigDataCell targetCell, short updatePointValue)
        {
            //扱う小数点の桁数も、読み直して場合続けて同じになるようにしてみました
            string displayFormat = targetCell.DisplayFormat;

            //DataGridViewのセルに書かれたDisplayFormatに対応させます。
            targetCell.DisplayFormat = String.Format("F{0}", updatePointValue);

            decimal? targetPointValue = targetCell.GetValue() as decimal?;
            if (targetPointValue.HasValue == true && String.IsNullOrEmpty(displayFormat) == false && displayFormat.Length >= 2)
            {
                try
                {
                    var displayPoint = short.Parse(displayFormat.Substring(1, displayFormat.Length - 1));
                    var dispToPointDif = displayPoint - updatePointValue;

                    var powDif = Math.Pow(10, Math.Abs(dispToPointDif));
                    var targetValue = new decimal(0);
                    if (dispToPointDif >= 0)
                    {
                        targetValue = targetPointValue.Value * (decimal)powDif;
                    }
                    else
                    {
                        targetValue = targetPointValue.Value / (decimal)powDif;
                    }
                    // SetValue is reached only when parsing and scaling succeed. Any exception
                    // leaves the old value beside the new format.
                    targetCell.SetValue(targetValue);

                }
                catch (Exception) { }
            }
        }
    }
}
