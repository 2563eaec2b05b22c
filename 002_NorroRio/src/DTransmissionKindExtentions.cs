/*
 * Maps each DTransmissionKind to a localized display name from the project resources and to a
 * numeric code. Both methods accept only the five named members and throw
 * InvalidEnumArgumentException for anything else, so callers can convert in either direction
 * without a separate range check.
 */
using System.ComponentModel;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// <see cref="DTransmissionKind"/> を操作するユーティリティクラスです。
    /// </summary>
    public static class DTransmissionKindExtentions
    {
        /// <summary>
        /// <see cref="DTransmissionKind"/> を 表示用の名称に変更します。
        /// </summary>
        /// <param name="kind">伝送情報</param>
        /// <returns>表示用の文字列</returns>
        /// <exception cref="InvalidEnumArgumentException"><paramref name="kind"/> が 列挙体の許容値以外でした。</exception>
        public static string GetDisplayName(this DTransmissionKind kind)
        {
            // Only SV, PV, MV1, MV2 and MFB have cases here; a value cast from an unlisted integer
            // reaches default.
            switch(kind)
            {
                case DTransmissionKind.SV:
                    return Properties.Resources.DTransmissionKind_SV;
                case DTransmissionKind.PV:
                    return Properties.Resources.DTransmissionKind_PV;
                case DTransmissionKind.MV1:
                    return Properties.Resources.DTransmissionKind_MV1;
                case DTransmissionKind.MV2:
                    return Properties.Resources.DTransmissionKind_MV2;
                case DTransmissionKind.MFB:
                    return Properties.Resources.DTransmissionKind_MFB;
                default:
                    // The exception records the parameter name, the raw integer value and the enum
                    // type.
                    throw new InvalidEnumArgumentException("kind", (int)kind, kind.GetType());
            }
        }

        /// <summary>
        /// <see cref="DTransmissionKind"/> に対応する <see cref="DTransmitPT"/> のコードを取得します。
        /// </summary>
        /// <param name="type"><see cref="DTransmissionKind"/> の 値</param>
        /// <returns><paramref name="type"/> の値に対応する <see cref="DTransmitPT"/> のコード</returns>
        /// <exception cref="InvalidEnumArgumentException"><paramref name="type"/> が 列挙体の許容値以外でした。</exception>
        public static short GetCode(this DTransmissionKind type)
        {
            // Codes run 0 to 4 in the order SV, PV, MV1, MV2, MFB, so MV2 gives 3. Each code is
            // written out per case rather than cast from the enum, so reordering the enum members
            // leaves the codes unchanged.
            switch (type)
            {
                case DTransmissionKind.SV:
                    return 0;
                case DTransmissionKind.PV:
                    return 1;
                case DTransmissionKind.MV1:
                    return 2;
                case DTransmissionKind.MV2:
                    return 3;
                case DTransmissionKind.MFB:
                    return 4;
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }
    }
}
