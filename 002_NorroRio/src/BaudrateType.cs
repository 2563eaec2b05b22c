/*
 * Serial speeds from 2400 to 38400 bps. Each value is the list position, not the speed, so Bps9600
 * is 2.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum BaudrateType
    {
        /// <summary>2400bps</summary>
        Bps2400 = 0,
        /// <summary>4800bps</summary>
        Bps4800,
        /// <summary>9600bps</summary>
        Bps9600,
        /// <summary>19200bps</summary>
        Bps19200,
        /// <summary>38400bps</summary>
        Bps38400,
    }
}
