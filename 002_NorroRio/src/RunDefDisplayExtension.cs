/*
 * Converts RunDefDisplay to a display name and a byte code, and reads a value back from a byte
 * array. GetCode returns byte here rather than short. GetValue does not go through GetCode: it
 * casts the 16-bit number from the buffer straight to the enum.
 */
using System;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// スタート時の表示を列挙型です。
    /// </summary>
    public static class RunDefDisplayExtension
    {
        /// <summary>
        /// スタート時の表示項目の表示名を取得します。
        /// </summary>
        /// <returns>表示名を返します。</returns>
        public static String GetDisplayName(this RunDefDisplay type)
        {
            switch (type)
            {
                case RunDefDisplay.PV_SV: return Properties.Resources.RunDefDisplay_PV_SV;
                case RunDefDisplay.PV_STEPDISPLAY: return Properties.Resources.RunDefDisplay_PV_StepTime;
                case RunDefDisplay.PV_OUTPUT: return Properties.Resources.RunDefDisplay_PV_Output;
                case RunDefDisplay.PV_SECONDOUTPUT: return Properties.Resources.RunDefDisplay_PV_Output2;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// スタート時の表示のコードを取得します。
        /// </summary>
        /// <returns>パラメータ値を返します。</returns>
        public static byte GetCode(this RunDefDisplay type)
        {
            switch (type)
            {
                // Codes run 0 to 3: PV_SV 0, PV_STEPDISPLAY 1, PV_OUTPUT 2, PV_SECONDOUTPUT 3.
                case RunDefDisplay.PV_SV: return 0;
                case RunDefDisplay.PV_STEPDISPLAY: return 1;
                case RunDefDisplay.PV_OUTPUT: return 2;
                case RunDefDisplay.PV_SECONDOUTPUT: return 3;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// [2バイト]スタート時の表示を取得します。
        /// </summary>
        /// <param name="command">値</param>
        /// <returns>スタート時の表示を返します。</returns>
        public static RunDefDisplay GetValue(byte[] command)
        {
            // Reads the first two bytes in the machine's byte order, so {1, 0} gives 1 on
            // little-endian. The cast accepts any number, and one with no named member makes
            // GetDisplayName and GetCode throw. A null or shorter array throws from BitConverter.
            return (RunDefDisplay)BitConverter.ToInt16(command, 0);
        }
    }
}
