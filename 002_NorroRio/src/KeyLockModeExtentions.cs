/*
 * Translates KeyLockMode into a localized label and a short code: Non is 0, OperateLock 1 and
 * AllLock 2. Any undefined value throws InvalidEnumArgumentException from either method.
 */
using System.ComponentModel;
using DB6Properties = NorroRio.ProjectARC.DB6Series.Properties.Resources;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class KeyLockModeExtentions
    {
        /// <summary>
        /// Labels are read from the DB6 resource table on each call, so a localized resource set
        /// changes what is shown.
        /// </summary>
        public static string GetDisplayName(this KeyLockMode mode)
        {
            switch (mode)
            {
                case KeyLockMode.Non:
                    return DB6Properties.KeyLockMode_None;
                case KeyLockMode.OperateLock:
                    return DB6Properties.KeyLockMode_OperationParameterLock;
                case KeyLockMode.AllLock:
                    return DB6Properties.KeyLockMode_AllParameterLock;
                default:
                    throw new InvalidEnumArgumentException(
                        "mode",
                        (int)mode,
                        mode.GetType());
            }
        }

        /// <summary>
        /// The code comes from this switch, not from casting the enum, so a value such as
        /// (KeyLockMode)5 throws rather than returning 5.
        /// </summary>
        public static short GetCode(this KeyLockMode mode)
        {
            switch (mode)
            {
                case KeyLockMode.Non:
                    return 0;
                case KeyLockMode.OperateLock:
                    return 1;
                case KeyLockMode.AllLock:
                    return 2;
                default:
                    throw new InvalidEnumArgumentException(
                        "mode",
                        (int)mode,
                        mode.GetType());
            }
        }
    }
}
