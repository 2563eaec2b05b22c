/*
 * Output display choice: automatic at zero and manual at one.
 */
namespace NorroRio.ProjectARC.DB6Series {
public enum OutputDisplayMode {
        /// <summary>自動</summary>
        Auto = 0,
        /// <summary>手動</summary>
        Manual,
    }
}
