/*
 * Converts BaudrateType members to a localized display name from Resources and to a numeric code
 * of type short. Both switches cover the same five rates, from 2400 to 38400 bps, and throw
 * InvalidEnumArgumentException for any other value.
 */
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// BaudrateType クラスの機能を提供します。
    /// </summary>
    public static class BaudrateTypeExtentions
    {
        #region Normal

        /// <summary>
        /// BaudrateTypeの表示名へ変換します。
        /// </summary>
        /// <param name="type">BaudrateTypeの値</param>
        /// <returns>表示名</returns>
        public static string GetDisplayName(this BaudrateType type)
        {
            // Each display name comes from its own resource entry, so the wording can change
            // without touching this switch.
            switch (type)
            {
                case BaudrateType.Bps2400:
                    return Resources.BaudrateType_Bps2400;
                case BaudrateType.Bps4800:
                    return Resources.BaudrateType_Bps4800;
                case BaudrateType.Bps9600:
                    return Resources.BaudrateType_Bps9600;
                case BaudrateType.Bps19200:
                    return Resources.BaudrateType_Bps19200;
                case BaudrateType.Bps38400:
                    return Resources.BaudrateType_Bps38400;
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// BaudrateTypeのコード値へ変換します。
        /// </summary>
        /// <param name="type">BaudrateTypeの値</param>
        /// <returns>状態値</returns>
        public static short GetCode(this BaudrateType type)
        {
            // Codes are a running index in ascending rate order: 2400 gives 0, 9600 gives 2 and
            // 38400 gives 4, and each step up in code doubles the rate. Unlike the adjustment
            // output codes, the result is a short and not a string.
            switch (type)
            {
                case BaudrateType.Bps2400:
                    return 0;
                case BaudrateType.Bps4800:
                    return 1;
                case BaudrateType.Bps9600:
                    return 2;
                case BaudrateType.Bps19200:
                    return 3;
                case BaudrateType.Bps38400:
                    return 4;
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        #endregion
    }
}
