/*
 * Drive states numbered from zero in declared order: RESET, RUN, STOP, END, then ADV at four.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum DriveType
    {
        /// <summary>RESET</summary>
        RESET = 0,
        /// <summary>RUN</summary>
        RUN,
        /// <summary>STOP</summary>
        STOP,
        /// <summary>END</summary>
        END,
        /// <summary>ADVANCE</summary>
        ADV,
    }
}
