/*
 * Supply type: A, marked AC, is zero, and D, marked DC, is one.
 */
namespace NorroRio.ProjectARC.DB6Series {
public enum PowerVoltage {
        /// <summary>AC</summary>
        A = 0,
        /// <summary>DC</summary>
        D,
    }
}
