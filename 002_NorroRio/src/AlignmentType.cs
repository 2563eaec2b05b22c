/*
 * Two alignment choices: Direct at zero and Reverse at one.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum AlignmentType
    {
        Direct = 0,
        Reverse,
    }
}
