/*
 * Three cycle choices. The values are positions, so Cycle1000 equals 2, not 1000.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum CycleType
    {
        Cycle100 = 0,
        Cycle200,
        Cycle1000,
    }
}
