namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// PV<=0で演算かける
    /// </summary>
    public enum PVStartType
    {
        /// <summary>無効</summary>
        OFF = 0,
        /// <summary>有効</summary>
        ON,
    }
}
