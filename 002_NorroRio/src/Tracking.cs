/*
 * Tracking switch: Off at zero and On at one.
 */
namespace NorroRio.ProjectARC.DB6Series {
public enum Tracking {
        Off = 0,
        On,
    }
}
