/*
 * Two choices: Continuation at zero and Reset at one.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum CalcResetType
    {
        /// <summary>継続</summary>
        Continuation = 0,
        /// <summary>リセット</summary>
        Reset,
    }
}
