/*
 * Gives each ProtocolMode member a localized label and a short code: Rtu 0, Ascii 1, Private 2.
 * Both methods throw InvalidEnumArgumentException for any value outside these three.
 */
using System.ComponentModel;
using System.Text;
using DB6Properties = NorroRio.ProjectARC.DB6Series.Properties.Resources;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class ProtocolModeExtentions
    {
        /// <summary>
        /// Each label comes from the DB6 resource table, so translations are changed there rather
        /// than here.
        /// </summary>
        public static string GetDisplayName(this ProtocolMode mode)
        {
            switch (mode)
            {
                case ProtocolMode.Rtu:
                    return DB6Properties.ProtocolMode_Rtu;
                case ProtocolMode.Ascii:
                    return DB6Properties.ProtocolMode_Ascii;
                case ProtocolMode.Private:
                    return DB6Properties.ProtocolMode_Private;
                default:
                    throw new InvalidEnumArgumentException(
                        "mode",
                        ((int)mode),
                        mode.GetType());
            }
        }

        /// <summary>
        /// The code is chosen by this switch, not by the enum's numeric value, so the returned
        /// codes stay fixed even if the enum's members are renumbered.
        /// </summary>
        public static short GetCode(this ProtocolMode mode)
        {
            switch (mode)
            {
                case ProtocolMode.Rtu:
                    return 0;
                case ProtocolMode.Ascii:
                    return 1;
                case ProtocolMode.Private:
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
