/*
 * A two-state switch: OFF at zero and ON at one.
 */
namespace NorroRio.ProjectARC.DB6Series {
public enum FFControlMode {
        /// <summary>無効</summary>
        OFF = 0,
        /// <summary>有効</summary>
        ON,
    }
}
