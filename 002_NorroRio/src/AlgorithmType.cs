/*
 * Two algorithm choices: POSITION at zero and VELOCITY at one.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum AlgorithmType
    {
        POSITION = 0,
        VELOCITY,
    }
}
