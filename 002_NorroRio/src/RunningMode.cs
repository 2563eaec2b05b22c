/*
 * Program operation is zero and fixed-value operation is one.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum RunningMode
    {
        /// <summary>プログラム運転中</summary>
        Program = 0,
        /// <summary>定値運転中</summary>
        Fix,
    }
}
