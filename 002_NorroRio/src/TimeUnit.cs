/*
 * Time format: hours.minutes at zero and minutes.seconds at one.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum TimeUnit
    {
        /// <summary>時.分</summary>
        HM = 0,
        /// <summary>分.秒</summary>
        MS,
    }
}
