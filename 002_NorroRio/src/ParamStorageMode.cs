namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// パラメータ書込モードの有効無効
    /// </summary>
    public enum ParamStorageMode
    {
        /// <summary>有効</summary>
        ON = 0,
        /// <summary>無効</summary>
        OFF,
    }
}
