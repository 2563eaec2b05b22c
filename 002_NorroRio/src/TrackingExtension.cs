/*
 * Gives Tracking.Off and Tracking.On a localized label and the short codes 0 and 1; any other
 * value throws InvalidEnumArgumentException from either method.
 */
using System.ComponentModel;
using DB6Properties = NorroRio.ProjectARC.DB6Series.Properties.Resources;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class TrackingExtension
    {
        public static string GetDisplayName(this Tracking mode)
        {
            switch (mode)
            {
                case Tracking.Off:
                    return DB6Properties.Tracking_Off;
                case Tracking.On:
                    return DB6Properties.Tracking_On;
                default:
                    throw new InvalidEnumArgumentException(
                        "mode",
                        ((int)mode),
                        mode.GetType());
            }
        }

        /// <summary>
        /// The code is picked by the switch rather than cast from the enum, so only the two listed
        /// members produce a code.
        /// </summary>
        public static short GetCode(this Tracking mode)
        {
            switch (mode)
            {
                case Tracking.Off:
                    return 0;
                case Tracking.On:
                    return 1;
                default:
                    throw new InvalidEnumArgumentException(
                        "mode",
                         ((int)mode),
                        mode.GetType());
            }
        }
    }
}
