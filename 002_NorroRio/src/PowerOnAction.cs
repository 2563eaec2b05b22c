namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// パワーON後の動作
    /// </summary>
    public enum PowerOnAction
    {
        /// <summary>前状態</summary>
        CONTINUE = 0,
        /// <summary>運転準備</summary>
        READY,
    }
}
