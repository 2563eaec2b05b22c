/*
 * Two choices: OFF at zero and ON at one.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum ReadyModeOutputType
    {
        /// <summary>OFF</summary>
        OFF = 0,
        /// <summary>ON</summary>
        ON,
    }
}
