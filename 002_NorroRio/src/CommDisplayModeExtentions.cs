/*
 * Turns a CommDisplayMode into a localized label from Resources and into a short code: None gives
 * 0 and Disp gives 1. Both methods switch on these two members only. Any other value makes them
 * throw InvalidEnumArgumentException.
 */
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class CommDisplayModeExtentions
    {
        public static string GetDisplayName(this CommDisplayMode mode)
        {
            switch (mode)
            {
                case CommDisplayMode.None:
                    return Resources.CommDisplayMode_None;
                case CommDisplayMode.Disp:
                    return Resources.CommDisplayMode_Disp;
                default:
                    throw new InvalidEnumArgumentException("mode", (int)mode, mode.GetType());
            }
        }

        /// <summary>
        /// The codes are set per case rather than taken from the enum value, so reordering the
        /// members would not change what is sent.
        /// </summary>
        public static short GetCode(this CommDisplayMode mode)
        {
            switch (mode)
            {
                case CommDisplayMode.None:
                    return 0;
                case CommDisplayMode.Disp:
                    return 1;
                default:
                    throw new InvalidEnumArgumentException("mode", (int)mode, mode.GetType());
            }
        }
    }
}
