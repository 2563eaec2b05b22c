/*
 * Time shown: elapsed time at zero and remaining time at one.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum RunTimeDisplay
    {
        /// <summary>経過時間</summary>
        PASS_STEP = 0,
        /// <summary>残り時間</summary>
        REMAIN_STEP,
    }
}
