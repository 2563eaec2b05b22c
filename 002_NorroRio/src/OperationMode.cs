/*
 * Local operation is zero and remote operation is one.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum OperationMode
    {
        /// <summary>ローカル</summary>
        Local = 0,
        /// <summary>リモート</summary>
        Remote,
    }
}
