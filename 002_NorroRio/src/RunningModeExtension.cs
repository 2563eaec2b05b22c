/*
 * Gives a RunningMode a localized label for program or fixed-value operation, and a short code:
 * Program gives 0 and Fix gives 1. Both methods throw InvalidEnumArgumentException for any other
 * value.
 */
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class RunningModeExtension
    {
        public static string GetDisplayName(this RunningMode mode)
        {
            switch (mode)
            {
                case RunningMode.Program:
                    return Resources.RunningMode_ProgramOperation;
                case RunningMode.Fix:
                    return Resources.RunningMode_ConstOperation;
                default:
                    throw new InvalidEnumArgumentException("mode", (int)mode, mode.GetType());
            }
        }

        /// <summary>
        /// The codes are set per case instead of cast, so the number stays tied to the member if
        /// the enum order ever changes.
        /// </summary>
        public static short GetCode(this RunningMode mode)
        {
            switch (mode)
            {
                case RunningMode.Program:
                    return 0;
                case RunningMode.Fix:
                    return 1;
                default:
                    throw new InvalidEnumArgumentException("mode", (int)mode, mode.GetType());
            }
        }
    }
}
