/*
 * Event option choices numbered 0 to 3. WAIT_KEEP, at 3, is marked as combining the wait and keep
 * actions.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum EventExType
    {
        /// <summary>強制</summary>
        NON = 0,
        /// <summary>ウエイト動作</summary>
        WAIT,
        /// <summary>キープ動作</summary>
        KEEP,
        /// <summary>ウエイト、キープ動作</summary>
        WAIT_KEEP,
    }
}
