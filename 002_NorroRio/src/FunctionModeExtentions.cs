/*
 * Gives each FunctionMode member a localized label from the DB6 resource table and a short code.
 * The three members map to codes 0, 1 and 2 in the order the switch lists them, and any other
 * value throws InvalidEnumArgumentException.
 */
using System.ComponentModel;
using DB6Properties = NorroRio.ProjectARC.DB6Series.Properties.Resources;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class FunctionModeExtentions
    {
        public static string GetDisplayName(this FunctionMode mode)
        {
            switch (mode)
            {
                case FunctionMode.Comm:
                    return DB6Properties.FunctionMode_Comm;
                case FunctionMode.Transmission:
                    return DB6Properties.FunctionMode_Transmission;
                case FunctionMode.Remote:
                    return DB6Properties.FunctionMode_Remote;
                default:
                    throw new InvalidEnumArgumentException(
                        "mode",
                        ((int)mode),
                        mode.GetType());
            }
        }

        public static short GetCode(this FunctionMode mode)
        {
            // Codes are fixed by this switch rather than taken from the enum's numeric values, so
            // reordering the enum does not change the returned code.
            switch (mode)
            {
                case FunctionMode.Comm:
                    return 0;
                case FunctionMode.Transmission:
                    return 1;
                case FunctionMode.Remote:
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
