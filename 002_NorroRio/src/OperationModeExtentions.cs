/*
 * Converts OperationMode to a display name and a short code, and converts a code back to a mode.
 * GetOperationMode finds the mode by comparing the number against GetCode of each member, so the
 * reverse lookup stays in step with GetCode. An unknown mode throws in the forward direction,
 * while an unknown number yields null in the reverse direction.
 */
using System;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// 運転モードを列挙型です。
    /// </summary>
    public static class OperationModeExtentions
    {
        /// <summary>
        /// 運転モードの表示名を取得します。
        /// </summary>
        /// <returns>運転モードの表示名を返します。</returns>
        public static String GetDisplayName(this OperationMode operationMode)
        {
            switch (operationMode)
            {
                // Local and Remote show the resources named OperationMode_LocalSV and
                // OperationMode_RemoteSV.
                case OperationMode.Local: return Properties.Resources.OperationMode_LocalSV;
                case OperationMode.Remote: return Properties.Resources.OperationMode_RemoteSV;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("operationMode", (int)operationMode, operationMode.GetType());
            }
        }

        /// <summary>
        /// 運転モードに対応する値を取得します。
        /// </summary>
        /// <returns>運転モードに対応する値を返します。</returns>
        public static short GetCode(this OperationMode operationMode)
        {
            switch (operationMode)
            {
                case OperationMode.Local: return 0;
                case OperationMode.Remote: return 1;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("operationMode", (int)operationMode, operationMode.GetType());
            }
        }

        /// <summary>
        /// 指定の整数に対応する運転モードを取得します。
        /// </summary>
        /// <param name="number">運転モードを表す整数。</param>
        /// <returns>指定の数値に対応した運転モードを返します。</returns>
        public static OperationMode? GetOperationMode(short number)
        {
            // The result stays null unless a member's code matches: 1 gives Remote, 0 gives Local
            // and 7 gives null. Callers must check HasValue.
            OperationMode? result = null;

            // Local
            if (OperationMode.Local.GetCode().CompareTo(number) == 0)
            {
                result = OperationMode.Local;
            }
            // Remote
            else if (OperationMode.Remote.GetCode().CompareTo(number) == 0)
            {
                result = OperationMode.Remote;
            }
            return result;
        }
    }
}
