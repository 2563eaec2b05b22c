/*
 * Converts a DriveType into a display name from Properties.Resources and into a short code. The
 * code comes from the switch in GetCode, not from the enum's numeric value. Any unlisted value
 * throws InvalidEnumArgumentException in both methods.
 */
using System;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// 運転状態コマンドの種別を列挙型です。
    /// </summary>
    public static class DriveTypeExtension
    {
        /// <summary>
        /// 運転状態コマンドの種別の表示名を取得します。
        /// </summary>
        /// <returns>運転状態コマンドの種別の表示名を返します。</returns>
        public static String GetDisplayName(this DriveType type)
        {
            switch (type)
            {
                case DriveType.RESET: return Properties.Resources.DriveType_Reset;
                case DriveType.RUN: return Properties.Resources.DriveType_Run;
                case DriveType.STOP: return Properties.Resources.DriveType_Stop;
                case DriveType.END: return Properties.Resources.DriveType_End;
                // ADV reads the resource named DriveType_Advance, the only case here whose
                // resource name differs from the member name.
                case DriveType.ADV: return Properties.Resources.DriveType_Advance;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        public static short GetCode(this DriveType type)
        {
            switch (type)
            {
                // Codes are 1, 2, 4, 5 and 6, so they are not contiguous: no member maps to 0 or
                // 3, and STOP jumps from 2 to 4.
                case DriveType.RESET: return 1;
                case DriveType.RUN: return 2;
                case DriveType.STOP: return 4;
                case DriveType.END: return 5;
                case DriveType.ADV: return 6;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }
    }
}
