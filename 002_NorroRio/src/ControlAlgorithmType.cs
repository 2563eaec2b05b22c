/*
 * Four control algorithm choices numbered from zero: PID, ZPID, PID2 and ZPID2, in that order.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum ControlAlgorithmType
    {
        /// <summary>位置</summary>
        PID = 0,
        /// <summary>速度</summary>
        ZPID,
        /// <summary>2転送</summary>
        PID2,
        /// <summary>2動作</summary>
        ZPID2,
    }
}
