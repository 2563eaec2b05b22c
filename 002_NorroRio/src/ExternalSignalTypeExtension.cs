/*
 * Connects ExternalSignalType to its localized labels, to its byte codes, and back from a received
 * command buffer. GetCode turns a signal into codes 0 to 17, which equal its enum values. GetValue
 * reads a 16-bit number from the start of a byte array and casts it straight to the enum. A value
 * it returns can therefore make GetDisplayName or GetCode throw when it is not one of the 18
 * members.
 */
using System;
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class ExternalSignalTypeExtension
    {
        /// <summary>
        /// Each of the 18 members maps to its own Resources string, and values outside them throw
        /// InvalidEnumArgumentException. The labels for the bit-weighted selectors carry their bit
        /// positions, such as PTRN4 with Bit2.
        /// </summary>
        public static string GetDisplayName(this ExternalSignalType type)
        {
            switch (type)
            {
                case ExternalSignalType.NON:
                    return Resources.ExternalSignalType_None;
                case ExternalSignalType.READY:
                    return Resources.ExternalSignalType_RunReadySwitch;
                case ExternalSignalType.MANUA:
                    return Resources.ExternalSignalType_AutoManualSwitch;
                case ExternalSignalType.PRST_M:
                    return Resources.ExternalSignalType_PresetOut;
                case ExternalSignalType.TIME1:
                    return Resources.ExternalSignalType_Timer1;
                case ExternalSignalType.TIME2:
                    return Resources.ExternalSignalType_Timer2;
                case ExternalSignalType.AL_RST:
                    return Resources.ExternalSignalType_AlarmReset;
                case ExternalSignalType.SEL1:
                    return Resources.ExternalSignalType_Sel1_Bit0;
                case ExternalSignalType.SEL2:
                    return Resources.ExternalSignalType_Sel2_Bit1;
                case ExternalSignalType.SEL4:
                    return Resources.ExternalSignalType_Sel3_Bit2;
                case ExternalSignalType.SEL8:
                    return Resources.ExternalSignalType_Sel8_Bit3;
                case ExternalSignalType.PROGR:
                    return Resources.ExternalSignalType_ProgramConstSwitch;
                case ExternalSignalType.P_RUN:
                    return Resources.ExternalSignalType_ProgramRunStop;
                case ExternalSignalType.P_ADV:
                    return Resources.ExternalSignalType_ProgramAdvance;
                case ExternalSignalType.P_REST:
                    return Resources.ExternalSignalType_ProgramReset;
                case ExternalSignalType.PTRN1:
                    return Resources.ExternalSignalType_Pattern1_Bit0;
                case ExternalSignalType.PTRN2:
                    return Resources.ExternalSignalType_Pattern2_Bit1;
                case ExternalSignalType.PTRN4:
                    return Resources.ExternalSignalType_Pattern4_Bit2;
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// The codes run from 0 for NON to 17 for PTRN4 and match the enum's implicit values. They
        /// are written per case, so the byte stays fixed even if members are reordered.
        /// </summary>
        public static byte GetCode(this ExternalSignalType type)
        {
            switch (type)
            {
                case ExternalSignalType.NON:
                    return 0;
                case ExternalSignalType.READY:
                    return 1;
                case ExternalSignalType.MANUA:
                    return 2;
                case ExternalSignalType.PRST_M:
                    return 3;
                case ExternalSignalType.TIME1:
                    return 4;
                case ExternalSignalType.TIME2:
                    return 5;
                case ExternalSignalType.AL_RST:
                    return 6;
                case ExternalSignalType.SEL1:
                    return 7;
                case ExternalSignalType.SEL2:
                    return 8;
                case ExternalSignalType.SEL4:
                    return 9;
                case ExternalSignalType.SEL8:
                    return 10;
                case ExternalSignalType.PROGR:
                    return 11;
                case ExternalSignalType.P_RUN:
                    return 12;
                case ExternalSignalType.P_ADV:
                    return 13;
                case ExternalSignalType.P_REST:
                    return 14;
                case ExternalSignalType.PTRN1:
                    return 15;
                case ExternalSignalType.PTRN2:
                    return 16;
                case ExternalSignalType.PTRN4:
                    return 17;
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// Decodes a signal from the first two bytes of command with BitConverter, which follows
        /// the machine's byte order. On a little-endian machine, {0x0C, 0x00} gives 12, which is
        /// P_RUN. Bytes after the second are ignored.
        /// </summary>
        public static ExternalSignalType GetValue(byte[] command)
        {
            // There is no range check: a number such as 18 or -1 still becomes an
            // ExternalSignalType. A null array, or one shorter than two bytes, makes BitConverter
            // throw.
            return (ExternalSignalType)BitConverter.ToInt16(command, 0);
        }
    }
}
