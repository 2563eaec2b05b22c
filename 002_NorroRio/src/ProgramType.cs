/*
 * Program function switch: Disable at zero and Enable at one.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum ProgramType
    {
        /// <summary>無効</summary>
        Disable = 0,
        /// <summary>有効</summary>
        Enable,
    }
}
