/*
 * Turns an AlignmentType into a localized label from Resources and into a short code: Direct gives
 * 0 and Reverse gives 1. Both switches know only these two members. Any other value, for example
 * one cast from an integer, throws InvalidEnumArgumentException.
 */
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class AlignmentTypeExtentions
    {
        public static string GetDisplayName(this AlignmentType alignmentType)
        {
            switch (alignmentType)
            {
                case AlignmentType.Direct:
                    return Resources.AlignmentType_Direct;
                case AlignmentType.Reverse:
                    return Resources.AlignmentType_Reverse;
                default:
                    throw new InvalidEnumArgumentException("alignmentType", (int)alignmentType, alignmentType.GetType());
            }
        }

        /// <summary>
        /// The codes are spelled out per case rather than cast, so each number stays tied to its
        /// member and not to the member's position.
        /// </summary>
        public static short GetCode(this AlignmentType alignmentType)
        {
            switch (alignmentType)
            {
                case AlignmentType.Direct:
                    return 0;
                case AlignmentType.Reverse:
                    return 1;
                default:
                    throw new InvalidEnumArgumentException("alignmentType", (int)alignmentType, alignmentType.GetType());
            }
        }
    }
}
