/*
 * Converts LinkPatternType into a display label and a short code. The four pattern members share
 * one format resource filled with their pattern number, which is also their code, while NON has
 * its own label and code 0. Undefined values throw InvalidEnumArgumentException.
 */
using System.ComponentModel;
using DB6Properties = NorroRio.ProjectARC.DB6Series.Properties.Resources;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class LinkPatternTypeExtension
    {
        public static string GetDisplayName(this LinkPatternType type)
        {
            switch (type)
            {
                case LinkPatternType.NON:
                    return DB6Properties.LinkPatternType_None;
                case LinkPatternType.PTN1:
                    // PTN1 through PTN4 pass 1 to 4 into the same format string, so a change to
                    // that resource changes all four labels at once.
                    return string.Format(DB6Properties.LinkPatternType_PatternFormat, 1);
                case LinkPatternType.PTN2:
                    return string.Format(DB6Properties.LinkPatternType_PatternFormat, 2);
                case LinkPatternType.PTN3:
                    return string.Format(DB6Properties.LinkPatternType_PatternFormat, 3);
                case LinkPatternType.PTN4:
                    return string.Format(DB6Properties.LinkPatternType_PatternFormat, 4);
                default:
                    throw new InvalidEnumArgumentException(
                        "type",
                        ((int)type),
                        type.GetType());
            }
        }

        /// <summary>
        /// Codes run 0 to 4 and match the numbers put into the labels, so PTN2 displays with 2 and
        /// encodes as 2.
        /// </summary>
        public static short GetCode(this LinkPatternType type)
        {
            switch (type)
            {
                case LinkPatternType.NON:
                    return 0;
                case LinkPatternType.PTN1:
                    return 1;
                case LinkPatternType.PTN2:
                    return 2;
                case LinkPatternType.PTN3:
                    return 3;
                case LinkPatternType.PTN4:
                    return 4;
                default:
                    throw new InvalidEnumArgumentException(
                        "type",
                        ((int)type),
                        type.GetType());
            }
        }
    }
}
