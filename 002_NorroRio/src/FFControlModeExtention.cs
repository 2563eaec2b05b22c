/*
 * Maps each FFControlMode member to a literal display label and to a short code, and makes either
 * method throw InvalidEnumArgumentException for any undefined value.
 */
using System.ComponentModel;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class FFControlModeExtention
    {
        public static string GetDisplayName(this FFControlMode mode)
        {
            switch (mode)
            {
                // Labels are fixed strings rather than resource lookups, so they are the same in
                // every culture.
                case FFControlMode.OFF:
                    return "OFF";
                case FFControlMode.ON:
                    return "ON";
                default:
                    throw new InvalidEnumArgumentException(
                        "mode",
                        ((int)mode),
                        mode.GetType());
            }
        }

        public static short GetCode(this FFControlMode mode)
        {
            switch (mode)
            {
                case FFControlMode.OFF:
                    return 0;
                 // ON maps to 2, not 1, so no member here produces code 1.
                 case FFControlMode.ON:
                    return 2;
                default:
                    throw new InvalidEnumArgumentException(
                        "mode",
                        ((int)mode),
                        mode.GetType());
            }
        }
    }
}
