/*
 * Converts OutputDisplayMode to a localized label and a short code (Auto 0, Manual 1), and back
 * from a code to the mode. The reverse lookup reuses GetCode, so both directions stay consistent
 * when a code changes.
 */
using System;
using System.ComponentModel;
using DB6Properties = NorroRio.ProjectARC.DB6Series.Properties.Resources;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class OutputDisplayModeExtentions
    {
        public static string GetDisplayName(this OutputDisplayMode outputDisplayMode)
        {
            switch (outputDisplayMode)
            {
                case OutputDisplayMode.Auto:
                    return DB6Properties.OutputDisplayMode_Auto;
                case OutputDisplayMode.Manual:
                    return DB6Properties.OutputDisplayMode_Manual;
                default:
                    throw new InvalidEnumArgumentException(
                        "outputDisplayMode",
                        (int)outputDisplayMode,
                        outputDisplayMode.GetType());
            }
        }

        public static short GetCode(this OutputDisplayMode outputDisplayMode)
        {
            switch (outputDisplayMode)
            {
                case OutputDisplayMode.Auto:
                    return 0;
                case OutputDisplayMode.Manual:
                    return 1;
                default:
                    throw new InvalidEnumArgumentException(
                        "outputDisplayMode",
                        (int)outputDisplayMode,
                        outputDisplayMode.GetType());
            }
        }

        /// <summary>
        /// Returns null instead of throwing when the number matches no mode: 1 gives Manual, while
        /// 2 or -1 gives null, so callers must check HasValue.
        /// </summary>
        public static OutputDisplayMode? GetOutputDisplayMode(short number)
        {
            OutputDisplayMode? outputDisplayMode = null;
            // CompareTo returning 0 is plain equality of the two shorts; Auto is tested first,
            // then Manual.
            if (OutputDisplayMode.Auto.GetCode().CompareTo(number) == 0)
                outputDisplayMode = OutputDisplayMode.Auto;
            else if (OutputDisplayMode.Manual.GetCode().CompareTo(number) == 0)
                outputDisplayMode = OutputDisplayMode.Manual;

            return outputDisplayMode;
        }
    }
}
