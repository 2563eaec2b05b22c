/*
 * Maps PortType to a resource display name and a short code, with Engineer as 0 and Infrared as 1.
 * Any other value throws InvalidEnumArgumentException from either method.
 */
using System;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// ポート接続の接続先を列挙型です。
    /// </summary>
    public static class PortTypeExtentions
    {
        /// <summary>
        /// ポート接続の接続先の表示名を取得します。
        /// </summary>
        /// <returns>ポート接続の接続先の表示名を返します。</returns>
        public static String GetDisplayName(this PortType type)
        {
            switch (type)
            {
                case PortType.Engineer: return Properties.Resources.PortType_Engineer;
                case PortType.Infrared: return Properties.Resources.PortType_Infrared;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// The code is fixed by this switch, so adding a PortType member needs a matching case here
        /// and in GetDisplayName.
        /// </summary>
        public static short GetCode(this PortType type)
        {
            switch (type)
            {
                case PortType.Engineer: return 0;
                case PortType.Infrared: return 1;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }
    }
}
