/*
 * Maps each CommunicateType value to a display name taken from the Resources class and to a
 * 1-based type index, throwing for any value outside the three defined members.
 */
using System.ComponentModel;
using NorroRio.Communication.Properties;

namespace NorroRio.Communication
{
    /// <summary>
    /// CommunicateType拡張
    /// </summary>
    public static class CommunicateTypeExtentions
    {
        /// <summary>
        /// 表示名を取得します。
        /// </summary>
        /// <param name="communicateType"></param>
        /// <returns></returns>
        public static string GetDisplayName(this CommunicateType communicateType)
        {
            // Each label comes from the Resources class; an undefined value such as
            // (CommunicateType)7 throws InvalidEnumArgumentException carrying that number and the
            // enum type.
            switch (communicateType)
            {
                case CommunicateType.Serial:
                    return Resources.CommunicateType_Serial;
                case CommunicateType.USB:
                    return Resources.CommunicateType_USB;
                case CommunicateType.Ethernet:
                    return Resources.CommunicateType_Ethernet;
                default:
                    throw new InvalidEnumArgumentException("communicateType", (int)communicateType, communicateType.GetType());
            }
        }

        /// <summary>
        /// CommunicateTypeのインデックスを取得します。
        /// </summary>
        /// <param name="communicateType"></param>
        /// <returns></returns>
        public static int GetTypeIndex(this CommunicateType communicateType)
        {
            // The index is one higher than the enum's underlying value: Serial is 0 but returns 1,
            // USB is 1 but returns 2, and Ethernet is 2 but returns 3.
            switch (communicateType)
            {
                case CommunicateType.Serial:
                    return 1;
                case CommunicateType.USB:
                    return 2;
                case CommunicateType.Ethernet:
                    return 3;
                default:
                    throw new InvalidEnumArgumentException("communicateType", (int)communicateType, communicateType.GetType());
            }
        }
    }
}
