/*
 * Auto-tuning states: End at zero, then AT1 at one and AT2 at two.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum AutoTuningMode
    {
        /// <summary>AT終了</summary>
        End = 0,
        /// <summary>AT1</summary>
        AT1,
        /// <summary>AT2</summary>
        AT2,
    }
}
