/*
 * Feedback tuning state: End at zero and Start at one.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum FeedbackTuningMode
    {
        /// <summary>FBT終了</summary>
        End = 0,
        /// <summary>FBT開始</summary>
        Start,
    }
}
