/*
 * Maps each AdjustmentOutputType member to two strings: a one-character code string and a
 * localized display name taken from Resources. Both methods switch over the same six members. Both
 * throw InvalidEnumArgumentException for any other value, including an integer cast to the enum
 * that matches no member.
 */
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// AdjustmentOutputType クラスの機能を提供します。
    /// </summary>
    public static class AdjustmentOutputTypeExtension
    {
        #region Normal

        /// <summary>
        /// AdjustmentOutputTypeのコード値へ変換します。
        /// </summary>
        /// <param name="type">AdjustmentOutputTypeの値</param>
        /// <returns>状態値</returns>
        public static string GetCode(this AdjustmentOutputType type)
        {
            // Codes are not consecutive. They run from 0 to 3 and then skip to 5 and 6, so no
            // member produces "4", and a caller must not treat the code as a running index.
            switch (type)
            {
                case AdjustmentOutputType.Non:
                    return "0";
                case AdjustmentOutputType.OnOffPulse:
                    return "1";
                case AdjustmentOutputType.OnOffServo:
                    return "2";
                case AdjustmentOutputType.AC:
                    return "3";
                case AdjustmentOutputType.SSR:
                    return "5";
                case AdjustmentOutputType.DC:
                    return "6";
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// AdjustmentOutputType の表示名へ変換します。
        /// </summary>
        /// <param name="type">AdjustmentOutputType の値</param>
        /// <returns>表示名</returns>
        public static string GetDisplayName(this AdjustmentOutputType type)
        {
            // Resource names do not always match the member name: AC reads
            // AdjustmentOutputType_Ampere, DC reads AdjustmentOutputType_Bolt and Non reads
            // AdjustmentOutputType_None.
            switch (type)
            {
                case AdjustmentOutputType.Non:
                    return Resources.AdjustmentOutputType_None;
                case AdjustmentOutputType.OnOffPulse:
                    return Resources.AdjustmentOutputType_OnOffPulse;
                case AdjustmentOutputType.OnOffServo:
                    return Resources.AdjustmentOutputType_OnOffServo;
                case AdjustmentOutputType.AC:
                    return Resources.AdjustmentOutputType_Ampere;
                case AdjustmentOutputType.SSR:
                    return Resources.AdjustmentOutputType_SSRPulse;
                case AdjustmentOutputType.DC:
                    return Resources.AdjustmentOutputType_Bolt;
                // The exception carries the parameter name, the raw integer value and the enum
                // type, so a stray value can be identified.
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        #endregion
    }
}
