/*
 * Key lock levels: no lock at zero, operation lock at one, all keys locked at two.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum KeyLockMode
    {
        /// <summary>無効</summary>
        Non = 0,
        /// <summary>操作ロック</summary>
        OperateLock,
        /// <summary>全ロック</summary>
        AllLock,
    }
}
