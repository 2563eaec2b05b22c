/*
 * Control form choices: PID control at zero and split control at one.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum ControlForm
    {
        /// <summary>PID制御</summary>
        Pid = 0,
        /// <summary>スプリット制御</summary>
        Split,
    }
}
