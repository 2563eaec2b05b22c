namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// 位置比例第1出力位相
    /// </summary>
    public enum OutputPhaseType : short
    {
        /// <summary>正動作</summary>
        NORMAL = 0,
        /// <summary>逆動作</summary>
        REVERSE,
    }
}
