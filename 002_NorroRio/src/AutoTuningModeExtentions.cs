/*
 * Gives each AutoTuningMode member a display name from Properties.Resources and a short code. Both
 * methods switch over the same three members. Any other value, such as an integer cast to the
 * enum, throws InvalidEnumArgumentException carrying the raw number.
 */
using System;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// 自動チューニング設定の設定項目を列挙型です。
    /// </summary>
    public static class AutoTuningModeExtentions
    {
        /// <summary>
        /// 自動チューニング設定の設定項目の表示名を取得します。
        /// </summary>
        /// <returns>自動チューニング設定の設定項目の表示名を返します。</returns>
        public static String GetDisplayName(this AutoTuningMode autoTuningMode)
        {
            switch (autoTuningMode)
            {
                case AutoTuningMode.End: return Properties.Resources.AutoTuningMode_End;
                // AT1 uses the resource named AutoTuningMode_Start and AT2 the one named
                // AutoTuningMode_Start2, so the resource names do not follow the member names.
                case AutoTuningMode.AT1: return Properties.Resources.AutoTuningMode_Start;
                case AutoTuningMode.AT2: return Properties.Resources.AutoTuningMode_Start2;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("autoTuningMode", (int)autoTuningMode, autoTuningMode.GetType());
            }
        }

        public static short GetCode(this AutoTuningMode autoTuningMode)
        {
            switch (autoTuningMode)
            {
                // Codes run End 0, AT1 1, AT2 2; they are fixed by this switch and not read from
                // the enum's own values.
                case AutoTuningMode.End: return 0;
                case AutoTuningMode.AT1: return 1;
                case AutoTuningMode.AT2: return 2;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("autoTuningMode", (int)autoTuningMode, autoTuningMode.GetType());
            }
        }
    }
}
