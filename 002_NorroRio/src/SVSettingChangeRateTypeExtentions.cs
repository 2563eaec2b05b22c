/*
 * Converts SVSettingChangeRateType between the enum, a localized label and a short code (Second 0,
 * Minute 1, Hour 2). GetSVSettingChangeRateType is the inverse of GetCode and builds on it, so it
 * picks up any change made to the codes there.
 */
using System;
using System.ComponentModel;
using DB6Properties = NorroRio.ProjectARC.DB6Series.Properties.Resources;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class SVSettingChangeRateTypeExtentions
    {
        public static string GetDisplayName(this SVSettingChangeRateType svSettingChangeRateType)
        {
            switch (svSettingChangeRateType)
            {
                case SVSettingChangeRateType.Second:
                    return DB6Properties.SVSettingChangeRateType_Second;
                case SVSettingChangeRateType.Minute:
                    return DB6Properties.SVSettingChangeRateType_Minute;
                case SVSettingChangeRateType.Hour:
                    return DB6Properties.SVSettingChangeRateType_Hour;
                default:
                    throw new InvalidEnumArgumentException(
                        "svSettingChangeRateType",
                        ((int)svSettingChangeRateType),
                        svSettingChangeRateType.GetType());
            }
        }

        /// <summary>
        /// An undefined enum value throws here. The reverse lookup is built on this same switch, so
        /// each code must be unique, or the member tested earlier would win.
        /// </summary>
        public static short GetCode(this SVSettingChangeRateType svSettingChangeRateType)
        {
            switch (svSettingChangeRateType)
            {
                case SVSettingChangeRateType.Second:
                    return 0;
                case SVSettingChangeRateType.Minute:
                    return 1;
                case SVSettingChangeRateType.Hour:
                    return 2;
                default:
                    throw new InvalidEnumArgumentException(
                        "svSettingChangeRateType",
                        ((int)svSettingChangeRateType),
                        svSettingChangeRateType.GetType());
            }
        }

        /// <summary>
        /// Tests Second, Minute and Hour in that order and returns the first whose code equals
        /// number. So 2 gives Hour, and any value with no match, such as 3 or -1, gives null rather
        /// than an exception.
        /// </summary>
        public static SVSettingChangeRateType? GetSVSettingChangeRateType(short number)
        {
            SVSettingChangeRateType? svSettingChangeRateType = null;
            if (SVSettingChangeRateType.Second.GetCode().CompareTo(number) == 0)
                svSettingChangeRateType = SVSettingChangeRateType.Second;
            else if (SVSettingChangeRateType.Minute.GetCode().CompareTo(number) == 0)
                svSettingChangeRateType = SVSettingChangeRateType.Minute;
            else if (SVSettingChangeRateType.Hour.GetCode().CompareTo(number) == 0)
                svSettingChangeRateType = SVSettingChangeRateType.Hour;

            return svSettingChangeRateType;
        }
    }
}
