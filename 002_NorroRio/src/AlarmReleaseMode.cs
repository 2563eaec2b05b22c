/*
 * Two alarm release choices: Non at zero and Reset at one.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum AlarmReleaseMode
    {
        /// <summary>No use</summary>
        Non = 0,
        /// <summary>Reset</summary>
        Reset,
    }
}
