/*
 * SV field content: SV at zero, a dashed blank at one, and a switching multi-digit display at two.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum RunSvDisplay
    {
        /// <summary>SV</summary>
        SV_DISPLAY = 0,
        /// <summary>ブランク(--------)</summary>
        BLANK_DISPLAY,
        /// <summary>セグメント4桁CT5桁切替表示</summary>
        MULTI_DISPLAY,
    }
}
