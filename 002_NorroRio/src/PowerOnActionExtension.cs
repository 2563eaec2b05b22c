/*
 * Gives a PowerOnAction a localized label from Resources and a short code: CONTINUE gives 0 and
 * READY gives 1. Any other value makes either method throw InvalidEnumArgumentException.
 */
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class PowerOnActionExtension
    {
        public static string GetDisplayName(this PowerOnAction mode)
        {
            switch (mode)
            {
                case PowerOnAction.CONTINUE:
                    return Resources.PowerOnAction_Continue;
                case PowerOnAction.READY:
                    return Resources.PowerOnAction_Ready;
                default:
                    throw new InvalidEnumArgumentException("mode", (int)mode, mode.GetType());
            }
        }

        /// <summary>
        /// The codes equal the enum values here but are written per case, so they do not shift if
        /// the members are reordered.
        /// </summary>
        public static short GetCode(this PowerOnAction mode)
        {
            switch (mode)
            {
                case PowerOnAction.CONTINUE:
                    return 0;
                case PowerOnAction.READY:
                    return 1;
                default:
                    throw new InvalidEnumArgumentException("mode", (int)mode, mode.GetType());
            }
        }
    }
}
