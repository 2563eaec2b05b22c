/*
 * Gives each PatternType two labels and a short code. GetDisplayName and GetLinkDisplayName build
 * the numbered labels with string.Format from Resources. GetCode maps the members onto codes that
 * differ from their enum values. Each method throws InvalidEnumArgumentException for a value that
 * is not a member.
 */
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class PatternTypeExtension
    {
        /// <summary>
        /// NON shows a literal dash rather than a resource, PTN3 fills the pattern format with 3,
        /// and PTR_ALL has a resource of its own.
        /// </summary>
        public static string GetDisplayName(this PatternType type)
        {
            switch (type)
            {
                case PatternType.NON:
                    return "-";
                case PatternType.PTN1:
                    return string.Format(Resources.PatternType_PatternFormat, 1);
                case PatternType.PTN2:
                    return string.Format(Resources.PatternType_PatternFormat, 2);
                case PatternType.PTN3:
                    return string.Format(Resources.PatternType_PatternFormat, 3);
                case PatternType.PTN4:
                    return string.Format(Resources.PatternType_PatternFormat, 4);
                case PatternType.PTR_ALL:
                    return Resources.PatternType_AllPattern;
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// The link label variant: NON uses its own resource, and PTR_ALL returns an empty string
        /// instead of throwing.
        /// </summary>
        public static string GetLinkDisplayName(this PatternType type)
        {
            switch (type)
            {
                case PatternType.NON:
                    return Resources.PatternType_LinkNone;
                case PatternType.PTN1:
                    return string.Format(Resources.PatternType_LinkFormat, 1);
                case PatternType.PTN2:
                    return string.Format(Resources.PatternType_LinkFormat, 2);
                case PatternType.PTN3:
                    return string.Format(Resources.PatternType_LinkFormat, 3);
                case PatternType.PTN4:
                    return string.Format(Resources.PatternType_LinkFormat, 4);
                case PatternType.PTR_ALL:
                    return "";
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// These codes do not follow the enum: NON gives -1, PTN1 to PTN4 give 1 to 4, and PTR_ALL,
        /// whose enum value is 5, gives 0. A cast of the enum value cannot replace this switch.
        /// </summary>
        public static short GetCode(this PatternType type)
        {
            switch (type)
            {
                case PatternType.NON:
                    return -1;
                case PatternType.PTN1:
                    return 1;
                case PatternType.PTN2:
                    return 2;
                case PatternType.PTN3:
                    return 3;
                case PatternType.PTN4:
                    return 4;
                case PatternType.PTR_ALL:
                    return 0;
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }
    }
}
