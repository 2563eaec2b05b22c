/*
 * Maps PVStartType to a localized label and a short code (OFF 0, ON 1), and turns a raw byte
 * command back into the type.
 */
using System;
using System.ComponentModel;
using DB6Properties = NorroRio.ProjectARC.DB6Series.Properties.Resources;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class PVStartTypeExtension
    {
        public static string GetDisplayName(this PVStartType type)
        {
            switch (type)
            {
                case PVStartType.OFF:
                    return DB6Properties.PVStartType_Off;
                case PVStartType.ON:
                    return DB6Properties.PVStartType_On;
                default:
                    throw new InvalidEnumArgumentException(
                        "type",
                        ((int)type),
                        type.GetType());
            }
        }

        public static short GetCode(this PVStartType type)
        {
            switch (type)
            {
                case PVStartType.OFF:
                    return 0;
                case PVStartType.ON:
                    return 1;
                default:
                   throw new InvalidEnumArgumentException(type.ToString(),
                                                         (int)type,
                                                         type.GetType());
            }
        }

        /// <summary>
        /// Reads the first two bytes in the machine's byte order and casts the result straight to
        /// the enum; on a little-endian machine {1, 0} gives 1. A null array, or one shorter than
        /// two bytes, makes BitConverter throw.
        /// </summary>
        public static PVStartType GetPVStartType(byte[] command)
        {
            return (PVStartType)BitConverter.ToInt16(command, 0);
        }
    }
}
