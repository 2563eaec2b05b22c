/*
 * Maps each AlarmReleaseMode member to a display name and to a short code. The two methods are
 * separate switches over the same two members, so a new member must be added to both. Any other
 * value throws InvalidEnumArgumentException from whichever switch lacks it.
 */
using System;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// アラーム解除モードの設定項目を列挙型です。
    /// </summary>
    public static class AlarmReleaseModeExtentions
    {
        /// <summary>
        /// アラーム解除モードの設定項目の表示名を取得します。
        /// </summary>
        /// <returns>アラーム解除モードの設定項目の表示名を返します。</returns>
        public static String GetDisplayName(this AlarmReleaseMode alarmReleaseMode)
        {
            switch (alarmReleaseMode)
            {
                // Non returns a literal string; only Reset takes its text from
                // Properties.Resources.
                case AlarmReleaseMode.Non: return "NON";
                case AlarmReleaseMode.Reset: return Properties.Resources.AlarmReleaseMode_Reset;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("alarmReleaseMode", (int)alarmReleaseMode, alarmReleaseMode.GetType());
            }
        }

        public static short GetCode(this AlarmReleaseMode alarmReleaseMode)
        {
            switch (alarmReleaseMode)
            {
                case AlarmReleaseMode.Non: return 0;
                case AlarmReleaseMode.Reset: return 1;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("alarmReleaseMode", (int)alarmReleaseMode, alarmReleaseMode.GetType());
            }
        }
    }
}
