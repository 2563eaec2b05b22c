/*
 * Two choices, None at zero and Disp at one, which CommDisplayModeExtentions names and encodes.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum CommDisplayMode
    {
        /// <summary>無効</summary>
        None = 0,
        /// <summary>表示1数値加算</summary>
        Disp,
    }
}
