/*
 * Converts RunMode into a localized label, a short code (RUN 0, READY 1) and a two-byte command
 * payload carrying that same number.
 */
using System;
using System.ComponentModel;
using System.Text;
using DB6Properties = NorroRio.ProjectARC.DB6Series.Properties.Resources;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class RunModeExtension
    {

        public static string GetDisplayName(this RunMode mode)
        {
            switch (mode)
            {
                case RunMode.RUN:
                    return DB6Properties.RunMode_RUN;
                case RunMode.READY:
                    return DB6Properties.RunMode_READY;
                default:
                    throw new InvalidEnumArgumentException(
                        "mode",
                        ((int)mode),
                        mode.GetType());
            }
        }

        public static short GetCode(this RunMode mode)
        {
            switch (mode)
            {
                case RunMode.RUN:
                    return 0;
                case RunMode.READY:
                    return 1;
                default:
                    throw new InvalidEnumArgumentException(
                        "mode",
                        ((int)mode),
                        mode.GetType());
            }
        }

        /// <summary>
        /// BitConverter lays out the short in the machine's byte order, so on a little-endian
        /// machine READY becomes {1, 0} and RUN becomes {0, 0}. These values repeat those in
        /// GetCode and have to be changed together with them.
        /// </summary>
        public static byte[] GetCommand(this RunMode mode)
        {
            switch (mode)
            {
                case RunMode.RUN:
                    return BitConverter.GetBytes((short)0);
                case RunMode.READY:
                    return BitConverter.GetBytes((short)1);
                default:
                    // Any undefined RunMode throws instead of producing a payload.
                    throw new InvalidEnumArgumentException(
                        "mode",
                        ((int)mode),
                        mode.GetType());
            }
        }
    }
}
