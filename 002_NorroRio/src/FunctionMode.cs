/*
 * Three function choices: Comm at zero, Transmission at one and Remote at two.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum FunctionMode
    {
        Comm = 0,
        Transmission,
        Remote
    }
}
