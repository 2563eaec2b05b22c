/*
 * Maps ReadyModeOutputType to a display name and a short code through two matching switches. Any
 * value other than OFF or ON throws InvalidEnumArgumentException, including integers cast to the
 * enum.
 */
using System;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// 制御Readyモード時の出力状態を列挙型です。
    /// </summary>
    public static class ReadyModeOutputTypeExtension
    {
        /// <summary>
        /// 制御Readyモード時の出力状態の表示名を取得します。
        /// </summary>
        /// <returns>制御Readyモード時の出力状態の表示名を返します。</returns>
        public static String GetDisplayName(this ReadyModeOutputType type)
        {
            switch (type)
            {
                // Both names come from Properties.Resources entries named after the member.
                case ReadyModeOutputType.OFF: return Properties.Resources.ReadyModeOutputType_Off;
                case ReadyModeOutputType.ON: return Properties.Resources.ReadyModeOutputType_On;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// 制御Readyモード時の出力状態のコードを取得します。
        /// </summary>
        /// <returns>制御Readyモード時の出力状態のコードを返します。</returns>
        public static short GetCode(this ReadyModeOutputType type)
        {
            switch (type)
            {
                // OFF is 0 and ON is 1, the opposite order to ParamStorageMode, so the two must
                // not be interchanged when building codes.
                case ReadyModeOutputType.OFF: return 0;
                case ReadyModeOutputType.ON: return 1;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }
    }
}
