/*
 * Rate time base: per second at zero, per minute at one, per hour at two.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum SVSettingChangeRateType
    {
        /// <summary>秒</summary>
        Second = 0,
        /// <summary>分</summary>
        Minute,
        /// <summary>時</summary>
        Hour,
    }
}
