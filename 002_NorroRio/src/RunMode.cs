/*
 * Two modes: RUN at zero and READY at one.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum RunMode
    {
        /// <summary>RUN</summary>
        RUN = 0,
        /// <summary>READY</summary>
        READY,
    }
}
