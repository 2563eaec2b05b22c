/*
 * Maps each MultiOutputType member to a resource display name and to a short code. Both switches
 * list the same four members, and any other value throws InvalidEnumArgumentException with the
 * offending integer.
 */
using System;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// 多段制御出力テストコマンドの出力設定を列挙型です。
    /// </summary>
    public static class MultiOutputTypeExtentions
    {
        /// <summary>
        /// 出力ステート設定の表示名を取得します。
        /// </summary>
        /// <returns>出力ステート設定の表示名を返します。</returns>
        public static String GetDisplayName(this MultiOutputType type)
        {
            switch (type)
            {
                // Each display name comes from a resource named after the member, for example
                // SSRPulse reads MultiOutputType_SSRPulse.
                case MultiOutputType.Normal: return Properties.Resources.MultiOutputType_Normal;
                case MultiOutputType.OnOffPulse: return Properties.Resources.MultiOutputType_OnOffPulse;
                case MultiOutputType.Analog: return Properties.Resources.MultiOutputType_Analog;
                case MultiOutputType.SSRPulse: return Properties.Resources.MultiOutputType_SSRPulse;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        public static short GetCode(this MultiOutputType type)
        {
            switch (type)
            {
                // Codes run 0 to 3 in the order Normal, OnOffPulse, Analog, SSRPulse; they are set
                // here, independent of the enum's own numbers.
                case MultiOutputType.Normal: return 0;
                case MultiOutputType.OnOffPulse: return 1;
                case MultiOutputType.Analog: return 2;
                case MultiOutputType.SSRPulse: return 3;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }
    }
}
