/*
 * Describes TransmissionOutputType three ways: a one-character string code, a localized label, and
 * whether the type includes a transmission output signal. The members run in the same order in all
 * three switches, and each method throws InvalidEnumArgumentException for an undefined value.
 */
using System.ComponentModel;
using DB6Properties = NorroRio.ProjectARC.DB6Series.Properties.Resources;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class TransmissionOutputTypeExtension
    {
        /// <summary>
        /// Unlike the other mode helpers in this namespace, the code is returned as a string, not a
        /// short: Non is "0" and the seven further members follow as "1" to "7" in switch order.
        /// </summary>
        public static string GetCode(this TransmissionOutputType type)
        {
            //TransmissionOutputTypeに合うコードを返す
            switch (type)
            {
                case TransmissionOutputType.Non:
                    return "0";
                case TransmissionOutputType.Signal4_20mA:
                    return "1";
                case TransmissionOutputType.Signal0_1V:
                    return "2";
                case TransmissionOutputType.Signal0_10V:
                    return "3";
                // The three _Output2 signal members take codes 4 to 6, three above their single
                // counterparts: Signal0_1V is "2" and Signal0_1V_Output2 is "5".
                case TransmissionOutputType.Signal4_20mA_Output2:
                    return "4";
                case TransmissionOutputType.Signal0_1V_Output2:
                    return "5";
                case TransmissionOutputType.Signal0_10V_Output2:
                    return "6";
                case TransmissionOutputType.Output2:
                    return "7";
                default:
                    throw new InvalidEnumArgumentException(
                        "type",
                        (int)type,
                        type.GetType());
            }
        }

        /// <summary>
        /// Labels come from the DB6 resource table, one entry per member.
        /// </summary>
        public static string GetDisplayName(this TransmissionOutputType type)
        {
            switch (type)
            {
                case TransmissionOutputType.Non:
                    return DB6Properties.TransmissionOutputType_None;
                case TransmissionOutputType.Signal4_20mA:
                    return DB6Properties.TransmissionOutputType_Signal4_20mA;
                case TransmissionOutputType.Signal0_1V:
                    return DB6Properties.TransmissionOutputType_Signal0_1V;
                case TransmissionOutputType.Signal0_10V:
                    return DB6Properties.TransmissionOutputType_Signal0_10V;
                case TransmissionOutputType.Signal4_20mA_Output2:
                    return DB6Properties.TransmissionOutputType_Signal4_20mV_Output2;
                case TransmissionOutputType.Signal0_1V_Output2:
                    return DB6Properties.TransmissionOutputType_Signal0_1V_Output2;
                case TransmissionOutputType.Signal0_10V_Output2:
                    return DB6Properties.TransmissionOutputType_Signal0_10V_Output2;
                case TransmissionOutputType.Output2:
                    return DB6Properties.TransmissionOutputType_Output2;
                default:
                    throw new InvalidEnumArgumentException(
                        "type",
                        (int)type,
                        type.GetType());
            }
        }

        /// <summary>
        /// Reports whether the type carries one of the signal outputs. Non and Output2 return
        /// false, and all six Signal members return true, whether or not they also have Output2.
        /// </summary>
        public static bool HasTransmissioOutput(this TransmissionOutputType type)
        {
            switch (type)
            {
                case TransmissionOutputType.Non:
                case TransmissionOutputType.Output2:
                    return false;
                case TransmissionOutputType.Signal4_20mA:
                case TransmissionOutputType.Signal0_1V:
                case TransmissionOutputType.Signal0_10V:
                case TransmissionOutputType.Signal4_20mA_Output2:
                case TransmissionOutputType.Signal0_1V_Output2:
                case TransmissionOutputType.Signal0_10V_Output2:
                    return true;
                // Undefined values throw instead of defaulting to false, so a caller cannot
                // mistake an unknown type for one without output.
                default:
                    throw new InvalidEnumArgumentException(
                        "type",
                        (int)type,
                        type.GetType());
            }
        }
    }
}
