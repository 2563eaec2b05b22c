namespace NorroRio.Communication
{
    /// <summary>
    /// Values are set explicitly, so changing one changes every stored or compared integer.
    /// </summary>
    public enum CommErrorType
    {
        /// <summary>
        /// NAK
        /// </summary>
        NAK = 0,

        /// <summary>
        /// CheckSum異常
        /// </summary>
        CheckSum = 1,

        /// <summary>
        /// Timeout
        /// </summary>
        Timeout = 2,

        /// <summary>
        /// コマンド読み取り異常
        /// </summary>
        ReadCommandError = 3
    }
}
